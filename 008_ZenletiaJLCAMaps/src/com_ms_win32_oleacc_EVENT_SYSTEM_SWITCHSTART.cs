/*
 * Defines a callable closure that checks its argument against a two-argument form headed by the
 * m18176 functor, and on a match runs two calls for their effects and returns the value of a
 * third. apply binds the incoming args under z118155, and z122965 reads the head of that binding.
 * z122965 then tries the matcher z122967/m22966 and passes the resulting bindings to m22968
 * through the adjoined environment. If nothing matches, the fallback m22970 decides between
 * Compound.nil and sY.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using rT = System.Type;
using System.Runtime.CompilerServices;
using sY = Zenletia.Kablok.Runtime.evaluator.Globals;


namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_oleacc_EVENT_SYSTEM_SWITCHSTART : ClosureAtom {
		public com_ms_win32_oleacc_EVENT_SYSTEM_SWITCHSTART(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment boundEnv = null;
			// mmpat gives back the environment z122965 works in, with the whole args compound
			// bound under the z118155 pattern variable.
			boundEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z122965(boundEnv, globals);
		}
		public Flowable z122965(Environment env, Globals globals) {
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// Only the first solution is used: its head is the frame of bindings. That frame is
			// adjoined to env so m22968 can look up m18172.
			if ((result = z122967(head, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return m22968(env, globals);
			} else if ((result = m22970(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			} else return sY.FALSE;
		}
		public Flowable m22970(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable m22968(Environment env, Globals globals) {
			// Both calls run only for their effects. forceAllSolutions drains each result stream
			// and the value is dropped. The effects happen in this order: first m18160 with
			// m22328's value, then m21538 with the matched first argument m18172.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m18164 is called with no arguments, and its value alone is passed to z118163. That
			// result, followed by the constant z122969, forms the argument list for m18162, whose
			// result is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122969.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z122967(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null from wfeFunctorCheckExpression against m18176 yields the empty stream.
			// Otherwise the checked expression's cdr, its argument list, goes to m22966.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m22966(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable m22966(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly two arguments are accepted: for (f a b) the frame gets m18172 = a and
			// z118173 = b. Any other count, including zero, returns the empty stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
