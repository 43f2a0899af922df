/*
 * Matches one input expression against a fixed pattern and, on a match, runs a fixed series of
 * closure calls. apply binds the arguments into an environment through MUtils.mmpat. z122635 takes
 * the expression from that environment, and z122637 and m22636 test it and build a frame of
 * bindings. m22638 then runs the calls in the environment extended by that frame.
 * KStream.theEmptyStream, compared by reference, is the "no match" result; when both clauses yield
 * it, the answer is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class com_ms_win32_oleacc_EVENT_OBJECT_LOCATIONCHANGE : ClosureAtom
	{

		/// <summary>Analogous to the <c>(dpn_nt_xjo3204-nmtq nil env)</c>
		///  constructor in <c>*.scm</c> files.</summary>
		public com_ms_win32_oleacc_EVENT_OBJECT_LOCATIONCHANGE(Environment env) : base(env)
		{
			return ;
		}
		
		/// <summary>Default "apply" method.  Executes 
		/// the scheme procedure body with the supplied <c>args</c>.</summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment appArgs = null;
			// The argument list is matched against z118155, building on the env this closure was
			// constructed with.
			appArgs = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return  z122635(appArgs, globals);
		}
		
		/// <summary>Special-purpose "apply" method for procedures 
		/// that are a result of defmacro.</summary>
		public  Flowable z122635(Environment env, Globals globals)
		{
			// The head of the value bound to z118155 is the expression that both clauses inspect.
			Sexp inExpr = ((Sexp) (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead()));
			Flowable results = null;
			Frame frame = PairFrame.nil;
			// Any result other than the empty stream is a match; its head is the frame that m22636
			// filled.
			if ((results = this.z122637(inExpr, frame, env, globals)) != (Flowable) (KStream.theEmptyStream))
			{
				// Adjoining the frame makes m18172 and z118173 visible to the lookups in m22638.
				env = env.adjoin((Frame) (results.getHead()));
				return  this.m22638(env, globals);
			}
			else if ((results = this.m22640(inExpr, PairFrame.nil, env, globals)) != (Flowable) (KStream.theEmptyStream))
			{
				// Second clause: m22640 returns the frame it is given, so whether this branch runs
				// turns only on PairFrame.nil not being the empty stream.
				env = env.adjoin((Frame) (results.getHead()));
				return  Compound.nil;
			}
			else
				return  Globals.FALSE;
		}
		
		public  Flowable m22640(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return  cframe;
		}
		
		public  Flowable m22638(Environment env, Globals globals)
		{
			Flowable result_sequence = null;
			// The stream from m18160 applied to the value of m22328 is forced and discarded, so
			// only the call's effects matter, and they happen before the final call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Same for m21538, given the first matched argument bound to m18172.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			 // m18164 is called with no arguments, and its result is passed to z118163. m18162 is
			 // then applied to that value followed by the constant z122639. Each argument list is
			 // built with cross and Compound.consFunc onto Compound.nil.
			 result_sequence = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122639.cross(Compound.consFunc, Compound.nil)), null, globals);
			return result_sequence;
		}
		
		
		public  Flowable z122637(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only the tail after the functor m18176 goes on; any other functor gives the empty
			// stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return  this.m22636(((Compound) (exp)).cdr, cframe, env, globals);
			else
				return  KStream.theEmptyStream;
		}
		
		public  Flowable m22636(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (m18176 a b), the tail (a b) has length 2, binding m18172 to a and z118173 to b.
			// (m18176 a) or (m18176 a b c) fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
				exp = exp.cdr;
				return  cframe;
			}
			else
				return  KStream.theEmptyStream;
		}
	}
}
