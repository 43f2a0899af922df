/*
 * Defines a callable closure that tests its argument's head against a two-argument m18176 form,
 * and on success performs two effectful calls before returning the value of a third. The flow runs
 * from apply, which binds args under z118155, to z122985, which takes the head and tries the
 * matcher z122987/m22986. The matcher's frame is adjoined to the environment so that m22988 can
 * read the first argument as m18172. Without a match, m22990 decides whether Compound.nil or
 * sY.FALSE is returned.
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
	public class com_ms_win32_oleacc_INDEXID_OBJECT : ClosureAtom {
		public com_ms_win32_oleacc_INDEXID_OBJECT(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment boundEnv = null;
			// Binds the incoming args under z118155. The returned environment is the one every
			// later lookup uses.
			boundEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return z122985(boundEnv, globals);
		}
		public Flowable z122985(Environment env, Globals globals) {
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// Just the first solution's frame is adjoined to env. m22988 depends on its m18172
			// binding.
			if ((result = z122987(head, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return m22988(env, globals);
			} else if ((result = m22990(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			} else return sY.FALSE;
		}
		public Flowable m22990(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable m22988(Environment env, Globals globals) {
			// forceAllSolutions makes each call run to completion and its result is thrown away.
			// m18160 runs with m22328's value first, then m21538 with the matched argument m18172.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Innermost first: m18164 takes no arguments, z118163 takes its value, and m18162
			// receives that result together with the constant z122989. m18162's result is what the
			// closure returns.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122989.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z122987(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null from the functor check against m18176 ends the match with the empty stream. A
			// non-null result passes the expression's cdr, its arguments, to m22986.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return m22986(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable m22986(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Only a two-element argument list matches. For (f a b), the frame binds m18172 to a
			// and z118173 to b, and any other length returns the empty stream.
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
