/*
 * Rewrites one argument expression: apply binds args under m8 on top of this.env, and SelectRule
 * tests the head of that binding. A compound with functor m30 and exactly two arguments has them
 * bound as m26 and z127, and RewriteFieldAccess builds the result from m26 and the constant
 * z15159. Any other expression falls through to MatchAnyPattern and yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_SHFILEOPSTRUCT_hNameMappings : ClosureAtom
	{
 
		public com_ms_win32_SHFILEOPSTRUCT_hNameMappings(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
 
			
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return SelectRule(env, globals);
		}
		public Flowable SelectRule(Environment env, Globals globals)
		{
 
			
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// Rules are tried in order and the first result other than the empty stream wins;
			// MatchAnyPattern accepts anything, so it has to stay last.
			if ((res = MatchFieldAccessPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return RewriteFieldAccess(env, globals);
			}
			if ((res = MatchAnyPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable MatchAnyPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			
			// Matches every expression by handing back the frame it was given, adding no bindings.
			return cframe;
		}
		public Flowable RewriteFieldAccess(Environment env, Globals globals)
		{
 
			
			// Applies z113's value to z14647's value combined with Compound.nil through consFunc,
			// and forces all solutions so its effects run before the result is built; the stream
			// it returns is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The result is m16 applied to two parts joined through consFunc: m32's result on m26
			// (the first matched argument), and the constant z15159 combined with Compound.nil.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (Flowable) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z15159.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable MatchFieldAccessPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
 
			
			 
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
				 
				return BindFieldAccessArguments(((Compound) exp).cdr, cframe, env, globals) ;
			return KStream.theEmptyStream;
		}
		public Flowable BindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
 
			
			// With arguments (a b), m26 is bound to a and z127 to b; with (a) or (a b c) the empty
			// stream comes back and SelectRule tries MatchAnyPattern.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
