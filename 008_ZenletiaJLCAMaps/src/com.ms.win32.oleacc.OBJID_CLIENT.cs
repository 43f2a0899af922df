/*
 * Checks its argument against a pattern and, when it fits, runs a fixed chain of calls through
 * functions found in the closure's environment. apply binds the arguments to z118155 and hands the
 * extended environment to z123115, which tests the head of that binding with z123117. A match
 * builds a frame binding m18172 and z118173, and that frame is adjoined to the environment before
 * the body m23118 runs. Otherwise the default pattern m23120, which returns the frame it is given,
 * is tried and leads to Compound.nil. Globals.FALSE is returned only if that also yields the empty
 * stream.
 */
using System;

namespace Zenletia.JLCA.Maps
{
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.matcher;
	/** CompiledFunctionToClass import categories */
	/** CompiledFunction definition category -> environment | composed */
	public class com_ms_win32_oleacc_OBJID_CLIENT:ClosureAtom
	{ 
		public com_ms_win32_oleacc_OBJID_CLIENT(Environment env): base(env)
		{
		}
		/** CompiledFunctionToClass environment composed definition */
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat binds args to the symbol z118155 on top of this.env, and z123115 reads that
			// binding back.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z123115(env, globals);
		}
		/** CompiledFunctionToClass new composed definition environment */
		public Flowable z123115(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable s = null;
			Frame cframe = PairFrame.nil;
			// Patterns are tried in order: the empty stream marks a failed match, and otherwise
			// the head of the result is the frame of bindings.
			if ((s=z123117(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				// The frame must be adjoined first, because m23118 looks up m18172 in this
				// environment.
				env = env.adjoin(((Frame)(s.getHead())));
				return m23118(env, globals);
			}
			else
			if ((s=m23120(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(s.getHead())));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}/** DefaultPatternToClass empty pattern method */ public Flowable m23120(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }/** CompilePatternToClass body method */
		/// <summary>
		/// The first two calls are driven with forceAllSolutions and their results are dropped;
		/// only the third call's result is returned.
		/// </summary>
		public Flowable m23118(Environment env, Globals globals)
		{
			env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).
			apply(env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).
			cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).
			apply(env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).
			cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m18162 receives two items: z118163 applied to the result of calling m18164 with no
			// arguments, followed by the constant z123119.
			return env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).
			apply(env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).
			apply(env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).
			apply(Compound.nil, null, globals).
			cross(Compound.consFunc, Compound.nil), null, globals).
			cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123119.
			cross(Compound.consFunc, Compound.nil)), null, globals);
		}/** CompilePatternToClass new method */
		public Flowable z123117(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means exp does not have functor m18176;
			// otherwise only the arguments after the functor are passed on.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m23116(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
		}/** CompilePatternToClass equations method */
		public Flowable m23116(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: functor m18176 with arguments a and b gives length 2, so m18172 is bound to
			// a and z118173 to b; any other argument count returns the empty stream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	} // _composedreferences
}
