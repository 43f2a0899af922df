/*
 * A closure atom that binds its arguments under m8 with MUtils.mmpat and inspects the head of that
 * binding. m2938 first tries m2940, which goes on to z12939 only if
 * WfeHelper.wfeFunctorCheckExpression accepts the expression against m232. z12939 then adds a
 * binding of z127 to a fresh frame. When that match succeeds, its frame is adjoined to the
 * environment and z12941 builds the result. Otherwise the m2942 branch gives Compound.nil, and
 * Globals.FALSE is returned only if both branches yield KStream.theEmptyStream.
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
	// lambda (tipo) (PRINTER_INFO com.ms.win32.PRINTER_INFO)
	public  class  com_ms_win32_PRINTER_INFO_PRINTER_INFO : ClosureAtom {
		public com_ms_win32_PRINTER_INFO_PRINTER_INFO(Environment env)
			: base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, base.env);
			return m2938(env, globals);
		}
		public Flowable m2938(Environment env, Globals globals) {
			sex.Sexp typeExp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable nFrame = null;
			Frame cframe = PairFrame.nil;
			// A failed match in m2940 or z12939 returns KStream.theEmptyStream, which sends
			// control on to the m2942 branch.
			if ((nFrame = m2940(typeExp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) nFrame.getHead());
				return z12941(env, globals);
			}
			else if ((nFrame = m2942(typeExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) nFrame.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable m2942(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable z12941(Environment env, Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12931)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// After the forced z113 call, the value is built from the inside out. First m16 is
			// applied to the result of z117 on m18() together with xxxxx.m2932. That result and
			// the value of m236() go to z1235, and z1235's result alone goes to m234.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235)
				.apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18)
				.apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m2932.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236)
				.apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable m2940(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The check yields null when it does not accept exp. Otherwise its cdr, the part after
			// the head, is passed on to z12939.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
				return z12939(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable z12939(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one element is accepted. For example, with a cdr of (A), exp.cdr is
			// Compound.nil and z127 is bound to A. With an empty cdr or with (A B), the empty
			// stream is returned.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)
					exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
