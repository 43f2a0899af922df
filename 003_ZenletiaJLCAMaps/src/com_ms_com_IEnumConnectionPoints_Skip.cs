/*
 * Rewrites a matched expression the same way as the Reset rule, but with an extra count operand.
 * apply binds the arguments to m13096, and rewrite then tries three shapes in order: an m13122
 * invocation of a z113161 target followed by exactly one count, a z113167 call with exactly one
 * argument, and a catch-all. The invocation path matches the target first and then resumes through
 * flatmap and call, which run bindCount on the remaining arguments for each frame the target match
 * yields. Each failed step returns KStream.theEmptyStream, and the first frame that succeeds is
 * adjoined to the environment and drives the rewrite.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps {
	public class com_ms_com_IEnumConnectionPoints_Skip : ClosureAtom {
		public com_ms_com_IEnumConnectionPoints_Skip(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
			return rewrite(matchEnv, globals);
		}
		public Flowable rewrite(Environment env, Globals globals) {
			Sexp var = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable res = null;
			Frame initframe = PairFrame.nil;
			if ((res = matchInvocation(var, initframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) res.getHead());
				// As in the target branch of Reset, m13158 goes through z113129 and is paired with
				// the constant z115595 for m13164. The count m13132 also goes through z113129 and
				// then alone to m13126, and the two results form the argument list for m13124.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z115595).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((res = matchPlainCall(var, initframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) res.getHead());
				// A plain call accepted by bindPlainCount is replaced by the result of calling
				// z113205 with no arguments.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113205).apply((Compound) Compound.nil, (Flowable) null, globals);
			}
			else if ((res = matchAny(var, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) res.getHead());
				// Any other expression becomes the empty list, and because matchAny accepts
				// everything, this branch must stay last.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable matchPlainCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The functor must be z113167 followed by exactly one argument, which bindPlainCount
			// checks.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return bindPlainCount(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable bindPlainCount(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				// The single argument is bound as the count m13132 in the frame passed in.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable matchInvocation(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return matchInvocationArgs(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable matchInvocationArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// At least one argument is required. The first is matched as the target, and the rest
			// are packed into state together with env and globals so that bindCount can check them
			// later.
			if (exp != Compound.nil) {
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				// flatmap hands each frame that matchTarget produces to the label-0 callback,
				// which passes that frame to call as arg along with this state array.
				return matchTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, args));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable bindCount(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one argument must remain after the target, so a full invocation has the
			// shape (m13122 target count).
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable matchTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return bindTarget(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable bindTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The target form needs exactly two parts: the first is bound to m13158 and the second
			// to m13108.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Serves as the callback entry for GenericInternalFunction. Label 0 resumes
		/// matchInvocationArgs by unpacking state in the order it was filled (remaining arguments,
		/// env, globals), and arg is the frame from matchTarget. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch(label) {
				case 0:
				{
					result = bindCount((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}
				break;
			}
			return result;
		}
	}
}
