/*
 * Implements a closure atom that dispatches on the head of its pattern-bound argument. A head with
 * functor m18176 and two arguments binds m18172 and z118173, then goes to m21396. That method
 * passes m18178 of the first argument, together with the constant z121397, to m18162. Other heads
 * are tried against m21398, which yields Compound.nil when it succeeds. Globals.FALSE comes back
 * only if both matchers return the empty stream.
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
	public class com_ms_win32_OFNOTIFY_hdr_hwndFrom : ClosureAtom {

		public com_ms_win32_OFNOTIFY_hdr_hwndFrom(Environment env) : base(env){		
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
		Environment matched = null;
		// The environment returned by MUtils.mmpat for pattern z118155 replaces the captured one
		// for the rest of the call.
		matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
		return z121393(matched, globals);
		}
		
		public  Flowable z121393(Environment env, Globals globals){
		Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
		Flowable vars = null;
		Frame sframe = PairFrame.nil;
		if ((vars = z121395(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) vars.getHead());
			return m21396(env, globals);
		}
		else if ((vars = m21398(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin((Frame) vars.getHead());
			return Compound.nil;
		}
		return Globals.FALSE;
		}
		
		public  Flowable m21398(Sexp expr, Frame cframe, Environment env, Globals globals){
		return cframe;
		}
		
		public  Flowable m21396(Environment env, Globals globals){
		// forceAllSolutions drains the stream from m18160, so its effects occur before the return
		// expression is evaluated.
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21376).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121397).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		public  Flowable z121395(Sexp exp, Frame cframe, Environment env, Globals globals){
		// A null from wfeFunctorCheckExpression means the functor is not m18176. Otherwise only
		// the arguments after the functor are passed on.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m21394(((Compound)exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
		}
		
		public  Flowable m21394(Compound exp, Frame cframe, Environment env, Globals globals){
		// Example: three arguments fail this test and yield the empty stream. With two, the first
		// is bound to m18172 and the second to z118173.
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
