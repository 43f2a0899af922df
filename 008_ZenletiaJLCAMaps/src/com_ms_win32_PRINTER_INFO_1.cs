/*
 * A closure atom that binds its arguments with MUtils.mmpat under m8 and then branches on the head
 * of that binding. apply hands the environment to z12947, which tries m2948 and then m2952. The
 * first result that is not KStream.theEmptyStream has its first frame adjoined to the environment.
 * The first match runs z12949, the second returns Compound.nil, and no match gives Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using sex = Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.JLCA.Maps {
	// lambda (tipo) (com.ms.win32.PRINTER_INFO$1)
	public  class  com_ms_win32_PRINTER_INFO_1 : ClosureAtom {
		public com_ms_win32_PRINTER_INFO_1(Environment env)
			: base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, base.env);
			return z12947(env, globals);
		}
		public Flowable z12947(Environment env, Globals globals) {
			sex.Sexp typeExp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable nFrame = null;
			Frame cframe = PairFrame.nil;
			// m2948 returns the PairFrame.nil it receives, so the z12949 branch is taken whenever
			// that frame differs from KStream.theEmptyStream.
			if ((nFrame = m2948(typeExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) nFrame.getHead());
				return z12949(env, globals);
			}
			else if ((nFrame = m2952(typeExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) nFrame.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable m2952(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable z12949(Environment env, Globals globals) {
			// z113 runs twice in a row, first on the value of m2950 and then on the value of
			// z12931. Each result is forced with forceAllSolutions and discarded, so only the
			// effects and their order matter.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2950)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m18 is called with no arguments, its value goes to z117, and that result is paired
			// by cross with the constant xxxxx.z12951 as the arguments to m16. m16's result is
			// what this method returns.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z12951.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m2948(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
	}
}
