/*
 * Rewrites one call form into another. apply binds the incoming arguments to the m8 pattern, and
 * evaluate matches the head of that binding. matchPattern accepts only a target whose functor is
 * m30 and whose arguments bindArguments can bind to m26 and z127; the resulting frame is joined
 * onto the environment before rewrite runs. When the pattern fails, the matchDefault fallback
 * chooses between Compound.nil and Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
	public  class com_ms_win32_REBARBANDINFO_IE4_cyChild : ClosureAtom {
		public com_ms_win32_REBARBANDINFO_IE4_cyChild (Environment env) : base(env) {}
		public override Flowable apply (Compound args, Flowable exp, Globals globals) {
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
			return evaluate(matchEnv, globals);
		}
		public Flowable evaluate (Environment env, Globals globals) {
			Sexp target = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// Only the first frame of the match stream is used, so any later solutions are
			// ignored.
			if ((match = matchPattern(target, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) match.getHead());
				return rewrite(env, globals);
			} else if ((match = matchDefault(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) match.getHead());
				return Compound.nil;
			} else return Globals.FALSE;
		}
		/// <summary>
		/// Hands back the given frame unchanged, so the fallback never adds a binding of its own.
		/// </summary>
		public Flowable matchDefault (Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable rewrite (Environment env, Globals globals) {
			// Forces every solution of z113 on a one-element list of the z13885 value, then does
			// the same for z13727 on the next line. Both results are discarded, and the two calls
			// finish in this order before the returned value is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13885).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13727).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The m32 result on a one-element list of the m26 binding is consed in front of the
			// constant m3916, and that list is passed to m16.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3916).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable matchPattern (Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return bindArguments(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable bindArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
			// Needs exactly two arguments. For (F a b) the cdr (a b) binds m26 to a and z127 to b,
			// while (F a) or (F a b c) yields the empty stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				exp = exp.cdr;
				return cframe;
			} else return KStream.theEmptyStream;
		}
	}
}
