/*
 * Rewrites one kind of matched expression by trying three shapes in order. apply binds the
 * incoming arguments to the pattern variable m13096 and passes the resulting environment to
 * rewrite. rewrite tests the head of the bound expression first as an m13122 invocation wrapping a
 * two-part z113161 target, then as a z113167 call with no arguments, and finally with a catch-all.
 * Each matcher either extends a Frame that starts as PairFrame.nil or returns
 * KStream.theEmptyStream to signal no match. The first frame that succeeds is adjoined to the
 * environment, and the replacement is built from its bindings.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.JLCA.Maps {
	public class com_ms_com_IEnumConnectionPoints_Reset : ClosureAtom {
		public com_ms_com_IEnumConnectionPoints_Reset(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv = null;
			// mmpat binds args against m13096 in the closure's environment, and rewrite reads the
			// expression back from that same variable.
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
			return rewrite(matchEnv, globals);
		}
		public Flowable rewrite(Environment env, Globals globals) {
			// Only the head of the bound value is matched, and the order of the tests matters
			// because matchAny accepts anything and would shadow the specific shapes if tried
			// earlier.
			Sexp var = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable res = null;
			Frame initframe = PairFrame.nil;
			if ((res = matchInvocation(var, initframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) res.getHead());
				// Builds nested calls from the inside out: the target m13158 is passed alone to
				// z113129, that result and the constant z115581 form a two-element list for
				// m13164, and that result plus the no-argument result of m13126 form the argument
				// list for m13124. cross(consFunc, nil) makes a one-element list, and
				// cross(consFunc, list) prepends to it.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z115581).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((res = matchPlainCall(var, initframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) res.getHead());
				// A call with no arguments is replaced by the result of calling z113205 with an
				// empty argument list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113205).apply((Compound) Compound.nil, (Flowable) null, globals);
			}
			else if ((res = matchAny(var, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) res.getHead());
				// Any other expression rewrites to the empty list.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
			// Accepts any input by returning the frame unchanged and adding no bindings.
			return cframe;
		}
		public Flowable matchPlainCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The functor must be z113167, and the list of remaining arguments must then be empty.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return matchNoArgs(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable matchNoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) return cframe; else return KStream.theEmptyStream;
		}
		public Flowable matchInvocation(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The functor must be m13122 with exactly one argument, and that argument must itself
			// be a z113161 form.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return matchSingleArg(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable matchSingleArg(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one element means a nonempty list with a nil tail; for example (x) passes,
			// while () and (x y) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return matchTarget(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable matchTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return bindTarget(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable bindTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The z113161 form must carry exactly two parts. The first is bound to m13158 and the
			// second to m13108, and both are added to the frame passed in.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
}
