/*
 * Tests one expression against a pattern and, when it matches, evaluates a fixed series of calls
 * on functions bound in the closure's environment. apply places the arguments under z118155 and
 * calls z123135, which takes the head of that binding and tries z123137 first. The frame from a
 * successful match binds m18172 and z118173, and it is adjoined so that the body m23138 can use
 * them. When the pattern fails, m23140 returns its incoming frame and the result is Compound.nil.
 * The result is Globals.FALSE only if both attempts yield the empty stream.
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
	public class com_ms_win32_oleacc_OBJID_HSCROLL:ClosureAtom
	{ 
		public com_ms_win32_oleacc_OBJID_HSCROLL(Environment env): base(env)
		{
		}
		/** CompiledFunctionToClass environment composed definition */
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// this.env is extended rather than replaced: mmpat adds the z118155 binding for args
			// on top of it.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
			return z123135(env, globals);
		}
		/** CompiledFunctionToClass new composed definition environment */
		public Flowable z123135(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable s = null;
			Frame cframe = PairFrame.nil;
			// The empty stream signals no match; any other result supplies the Frame of bindings
			// as its head.
			if ((s=z123137(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				// m23138 depends on this adjoin, because it looks up m18172 in the resulting
				// environment.
				env = env.adjoin(((Frame)(s.getHead())));
				return m23138(env, globals);
			}
			else
			if ((s=m23140(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(s.getHead())));
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}/** DefaultPatternToClass empty pattern method */ public Flowable m23140(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }/** CompilePatternToClass body method */
		/// <summary>
		/// The calls run in order: m18160 on m22328's value, then m21538 on the value bound to
		/// m18172. Each is forced with forceAllSolutions and its stream is ignored, and only the
		/// last call is returned.
		/// </summary>
		public Flowable m23138(Environment env, Globals globals)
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
			// m18162 gets a two-item argument list: z118163 applied to what m18164 returns for no
			// arguments, then the constant z123139.
			return env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).
			apply(env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).
			apply(env.
			lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).
			apply(Compound.nil, null, globals).
			cross(Compound.consFunc, Compound.nil), null, globals).
			cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123139.
			cross(Compound.consFunc, Compound.nil)), null, globals);
		}/** CompilePatternToClass new method */
		public Flowable z123137(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When wfeFunctorCheckExpression finds functor m18176 it returns a non-null
			// expression, and m23136 receives only its argument tail.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m23136(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
		}/** CompilePatternToClass equations method */
		public Flowable m23136(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: for arguments a and b, m18172 is bound to a and z118173 to b, then the
			// frame is returned; with one or three arguments, the empty stream sends z123135 to
			// the default pattern.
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
