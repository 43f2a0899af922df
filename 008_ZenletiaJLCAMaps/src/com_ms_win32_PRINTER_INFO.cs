/*
 * A closure atom that binds its argument list with MUtils.mmpat under m8 and then picks a result
 * by matching on the head of that binding. apply does the binding and passes the new environment
 * to m2928. m2928 tries z12929 and then z12933, and adjoins the first frame of the first result
 * that is not KStream.theEmptyStream. The first match runs m2930, the second yields Compound.nil,
 * and if neither matches the result is Globals.FALSE.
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
	// lambda (tipo) (com.ms.win32.PRINTER_INFO)
	public  class  com_ms_win32_PRINTER_INFO : ClosureAtom {
		public com_ms_win32_PRINTER_INFO(Environment env)
			: base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			// mmpat starts from base.env, the environment passed to the constructor, and not from
			// any environment of the caller.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, base.env);
			return m2928(env, globals);
		}
		public Flowable m2928(Environment env, Globals globals) {
			sex.Sexp typeExp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable nFrame = null;
			Frame cframe = PairFrame.nil;
			// z12929 hands back the frame it is given unchanged, so this branch wins whenever that
			// frame is not KStream.theEmptyStream. The z12933 branch is reached only otherwise.
			if ((nFrame =z12929(typeExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) nFrame.getHead());
				return m2930(env, globals);
			}
			else if ((nFrame = z12933(typeExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) nFrame.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable z12933(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable m2930(Environment env, Globals globals) {
			// The result of applying z113 to the value of z12931 is forced with forceAllSolutions
			// and then thrown away, so this call runs only for its effects.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The call is built inside out: m18 is called with Compound.nil, z117 gets that
			// result, and m16 gets z117's result joined by cross with the constant xxxxx.m2932.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2932.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z12929(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
	}
}
