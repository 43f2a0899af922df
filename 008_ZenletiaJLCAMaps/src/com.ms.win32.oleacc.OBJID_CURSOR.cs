/*
 * Matches the head of its argument list against a two-argument pattern and, on success, performs
 * three chained calls through functions looked up in its environment. apply binds the arguments to
 * z118155 over the captured environment and passes control to z123125. There, z123127 builds a
 * frame holding m18172 and z118173, which is adjoined before the body m23128 reads them. When that
 * pattern fails, m23130 accepts the expression unchanged and the call returns Compound.nil. If
 * that also gives the empty stream, the result is Globals.FALSE.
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
	public class com_ms_win32_oleacc_OBJID_CURSOR:ClosureAtom
	{ 
		public com_ms_win32_oleacc_OBJID_CURSOR(Environment env): base(env)
		{
		}
		/** CompiledFunctionToClass environment composed definition */
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The argument list becomes visible under z118155, which is the only name z123125
			// reads before matching.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z123125(env, globals);
		}
		/** CompiledFunctionToClass new composed definition environment */
		public Flowable z123125(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable s = null;
			Frame cframe = PairFrame.nil;
			// A result other than KStream.theEmptyStream is a match; its head is cast to the Frame
			// that carries the new bindings.
			if ((s=z123127(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				// Adjoining here, before m23128, is what lets the body find m18172.
				env = env.adjoin(((Frame)(s.getHead())));
				return m23128(env, globals);
			}
			else
			if ((s=m23130(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(s.getHead())));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}/** DefaultPatternToClass empty pattern method */ public Flowable m23130(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }/** CompilePatternToClass body method */
		/// <summary>
		/// The two leading calls exist for their effects: each stream is forced with
		/// forceAllSolutions and then discarded, and the second passes the value that was matched
		/// into m18172.
		/// </summary>
		public Flowable m23128(Environment env, Globals globals)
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
			// The returned value comes from m18162, called with the result of z118163 on m18164's
			// no-argument result, followed by the constant z123129.
			return env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).
			apply(env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).
			apply(env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).
			apply(Compound.nil, null, globals).
			cross(Compound.consFunc, Compound.nil), null, globals).
			cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123129.
			cross(Compound.consFunc, Compound.nil)), null, globals);
		}/** CompilePatternToClass new method */
		public Flowable z123127(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The functor check must pass before any binding is made; on failure the empty stream
			// sends z123125 on to the default pattern.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m23126(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
		}/** CompilePatternToClass equations method */
		public Flowable m23126(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length counts only the arguments after functor m18176, so exactly two are required:
			// the first goes to m18172 and the second to z118173.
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
