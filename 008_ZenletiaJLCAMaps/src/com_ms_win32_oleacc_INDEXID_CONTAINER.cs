/*
 * Defines a callable closure that matches the head of its argument against a two-argument form
 * with the m18176 functor, then runs two calls for their effects and returns a third call's value.
 * apply binds args under z118155, and z122975 takes the head of that binding and tries
 * z122977/m22976. A successful match adjoins its frame to the environment, which is how m22978
 * reads the matched argument. If there is no match, m22980 chooses between Compound.nil and
 * sY.FALSE.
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
	public class com_ms_win32_oleacc_INDEXID_CONTAINER : ClosureAtom {
		public com_ms_win32_oleacc_INDEXID_CONTAINER(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment boundEnv = null;
			// The returned environment holds the full args compound under z118155. z122975 reads
			// only that environment.
			boundEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z122975(boundEnv, globals);
		}
		public Flowable z122975(Environment env, Globals globals) {
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// Only the head of the match stream, the binding frame, is adjoined. Any further
			// solutions are not examined.
			if ((result = z122977(head, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return m22978(env, globals);
			} else if ((result = m22980(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			} else return sY.FALSE;
		}
		public Flowable m22980(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable m22978(Environment env, Globals globals) {
			// The results of these two calls are forced and discarded, so only their effects
			// matter. m18160 receives m22328's value, then m21538 receives the first matched
			// argument m18172.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Evaluated inside out: m18164 with no arguments, then z118163 on that value, then
			// m18162 on that result followed by the constant z122979.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122979.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z122977(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The match fails with the empty stream when the functor check against m18176 returns
			// null. On success, the argument list after the functor is passed to m22976.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m22976(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable m22976(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The match requires exactly two arguments. Given (f a b), m18172 is bound to a and
			// z118173 to b, while zero, one or three arguments give the empty stream.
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
