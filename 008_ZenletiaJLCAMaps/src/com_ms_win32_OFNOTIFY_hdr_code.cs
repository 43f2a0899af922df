/*
 * Implements a closure atom that pattern-matches on the head of its bound argument. When that head
 * has functor m18176 with exactly two arguments, the first is bound to m18172 and the second to
 * z118173, and m21386 builds the result from m18172. Other shapes are tried against m21388, which
 * yields Compound.nil when it succeeds. Globals.FALSE is returned only when both matchers give the
 * empty stream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_OFNOTIFY_hdr_code : ClosureAtom {

		public com_ms_win32_OFNOTIFY_hdr_code(Environment env) : base(env){		
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
		Environment matched = null;
		matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
		return z121383(matched, globals);
		}
		
		public  Flowable z121383(Environment env, Globals globals){
		Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable vars = null;
		Frame sframe = PairFrame.nil;
		// Example: a head of m18176 applied to a and b gives a frame binding m18172 to a and
		// z118173 to b. That frame is adjoined to env before m21386 reads m18172.
		if ((vars = z121385(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) vars.getHead());
			return m21386(env, globals);
		}
		else if ((vars = m21388(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) vars.getHead());
			return Compound.nil;
		}
		return Globals.FALSE;
		}
		
		public  Flowable m21388(Sexp expr, Frame cframe, Environment env, Globals globals){
		return cframe;
		}
		
		public  Flowable m21386(Environment env, Globals globals){
		// The m18160 call on m21376's value is forced to completion for its effects before the
		// return value is assembled.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21376).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
		// m18162 receives two arguments: the result of m18178 applied to the first matched
		// argument, and the constant z121387.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121387).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		public  Flowable z121385(Sexp exp, Frame cframe, Environment env, Globals globals){
		// wfeFunctorCheckExpression returns null when the functor is not m18176. Otherwise only
		// the cdr, which is the argument list, goes on to m21384.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m21384(((Compound)exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
		}
		
		public  Flowable m21384(Compound exp, Frame cframe, Environment env, Globals globals){
		// Arity check: one or three arguments give the empty stream, so z121385 fails and the
		// fallback branch is tried.
		if (exp.Length() == 2) {
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
		exp = exp.cdr;
		return cframe;
		}
		else return KStream.theEmptyStream;
		}
		
		}
}
