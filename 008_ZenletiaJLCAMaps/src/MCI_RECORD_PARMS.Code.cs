/*
 * A closure binds its args under m12756 and runs the same ordered two-clause dispatch used by
 * com_ms_win32_MCI_PLAY_PARMS_dwTo. Neither clause inspects the expression: z115681 and z115685
 * both return the frame they receive. When the first clause succeeds, m15682 forces a z112761 call
 * on z115683 and then returns a z112763 call built from m12764 and the constant m15684.
 */
namespace Zenletia.JLCA.Maps {
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


	public class com_ms_win32_MCI_RECORD_PARMS : ClosureAtom {
		public com_ms_win32_MCI_RECORD_PARMS(Environment env) : base(env) { }
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
			return m15680(env, globals);
		}
		public Flowable m15680(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// No functor is checked here, so the shape of p1 does not affect which branch runs.
			Sexp p1 = ((Environment)env).lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable match = null;
			// Success depends only on PairFrame.nil not being KStream.theEmptyStream. The frame
			// adds no bindings, so m15682 reads only variables already present in env.
			if ((object)(match = z115681(p1, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return m15682(env, globals);
			}
			if ((object)(match = z115685(p1, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Flowable z115681(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		public Flowable m15682(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Forced to completion with its result dropped, so its effects happen before the
			// return value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115683).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
			// z112765 is called with no arguments and its result is passed to m12764, and z112763
			// receives that result plus the constant m15684. This matches the inner z112763 call
			// in com_ms_win32_MCI_PLAY_PARMS_MCI_PLAY_PARMS.m15674, but here the result is
			// returned directly.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m15684).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}
		public Flowable z115685(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
	}
}
