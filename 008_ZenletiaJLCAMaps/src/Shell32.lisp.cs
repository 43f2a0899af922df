/*
 * Rewrites one call form held under m8. The form must be headed by the m232 functor, its first
 * argument must be an m30 form with exactly two arguments, and exactly one more argument must
 * follow; the captured parts are then bound into a frame, and EmitMapping builds a replacement
 * expression from them. Matching is layered: MatchMappingCall checks the outer functor, and
 * MatchMappingArgs matches the first argument. It then checks the remainder with BindMappingTail,
 * through flatmap and the label-0 continuation in call. Any other form falls through to a branch
 * that returns nil, and FALSE is returned only when both matches yield the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_Shell32_SHFreeNameMappings : ClosureAtom {
		public com_ms_win32_Shell32_SHFreeNameMappings(Environment env) : base(env) { }

		/// <summary>
		/// Binds the incoming argument list against the m8 pattern over the closure's own
		/// environment, then evaluates the body in the resulting environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
			return EvaluateBody(env, globals);
		}

		public Flowable EvaluateBody(Environment env, Globals globals) {
			// Only the first solution bound to m8 is examined, because getHead takes the head of
			// that flowable.
			Sexp call = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
			Flowable matched = null;
			Frame frame = PairFrame.nil;

			// Only the first frame of the match stream is adjoined, so any further solutions the
			// matcher produces are ignored.
			if ((matched = MatchMappingCall(call, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)matched.getHead());
				return EmitMapping(env, globals);
			}
			else if ((matched = MatchAnyCall(call, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)matched.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// Places no condition on the expression and hands back the frame it receives, which makes
		/// it the fallback branch in EvaluateBody.
		/// </summary>
		public Flowable MatchAnyCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		public Flowable EmitMapping(Environment env, Globals globals) {
			Sexp addImport = pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113;

			// Each of these calls passes a one-element list to the procedure bound to z113 and
			// forces every solution. The results are discarded, so the calls matter only for their
			// effects, which happen before the return expression is built.
			env.lookupVariable(addImport).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14643).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(addImport).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(addImport).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14645).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(addImport).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(addImport).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(addImport).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(addImport).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4648).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// m26 holds the first argument of the m30 form, as captured by BindMappingHeadArgs.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

			Flowable innerCall = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil),
				null, globals);
			// target is m16 applied to two arguments: the result of z117 on m18's value, followed
			// by the constant z14873.
			Flowable target = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
				innerCall.cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14873).cross(Compound.consFunc, Compound.nil)),
				null, globals);
			// z11913 is the trailing argument captured by BindMappingTail; it reaches the result
			// after passing through m32 and then m236.
			Flowable mappingArgument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(
				env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913).cross(Compound.consFunc, Compound.nil),
					null, globals).cross(Compound.consFunc, Compound.nil),
				null, globals);

			// The returned expression is z1235 applied to the two-element list (target
			// mappingArgument).
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(
				target.cross(Compound.consFunc, mappingArgument.cross(Compound.consFunc, Compound.nil)),
				null, globals);
		}

		public Flowable MatchMappingCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null) return MatchMappingArgs(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable MatchMappingArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable headMatches = MatchMappingHead(exp.car, cframe, env, globals);
				// The rest of the argument list travels in state together with env and globals,
				// because the continuation receives only each head-match frame as its argument.
				object[] state = new object[] { exp.cdr, env, globals };
				// Each frame produced by the head match is passed to call with label 0, and
				// flatmap joins the resulting streams.
				return headMatches.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, state));
			}
			else return KStream.theEmptyStream;
		}

		public Flowable BindMappingTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one element must remain. For (m232 (m30 a b) c) the tail is (c), and c is
			// bound to z11913; for (m232 (m30 a b) c d) the tail is (c d), and the result is the
			// empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchMappingHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return BindMappingHeadArgs(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}

		public Flowable BindMappingHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly two arguments are required. For (m30 a b), a is bound to m26 and b to z127;
			// one or three arguments give the empty stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry point used by flatmap. Label 0 is the only label handled, and any
		/// other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			if (label == 0) result = BindMappingTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			return result;
		}
	}
}
