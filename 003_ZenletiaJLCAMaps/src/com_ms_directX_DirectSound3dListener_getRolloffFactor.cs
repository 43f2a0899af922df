/*
 * Serves as a callable closure that binds its arguments under z138399, takes the head of that
 * bound value and rewrites it according to which of three shapes it has. The matchers build a
 * Frame of bindings: matchFirstForm accepts an m38418 term whose first argument is a two-argument
 * z138415 term followed by exactly one more element, matchSecondForm accepts a one-argument m38426
 * term, and matchAny accepts anything. body adjoins the winning frame to the environment and
 * builds the result by applying functions looked up there. The first form's trailing element is
 * bound through the call label 0 continuation, and its result continues through ifmethod labels 75
 * and 76.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// Declares no fields; every binding lives in the Environment captured by the base closure or
	/// in the frames the matchers build.
	/// </summary>
	public  class com_ms_directX_DirectSound3dListener_getRolloffFactor : ClosureAtom {
		public com_ms_directX_DirectSound3dListener_getRolloffFactor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment lenv = null;
			// mmpat binds the incoming argument list against the pattern z138399 in the captured
			// env; body reads that same name back, so both keys must stay identical.
			lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399, args, env);
			return body(lenv, globals);
		}
		public Flowable body(Environment env, Globals globals) {
			// getHead takes the first value bound to z138399; that term is tested against the
			// three matchers in order, each starting from the empty frame PairFrame.nil.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
			Flowable nextFlowable = null;
			Frame cframe = PairFrame.nil;
			// Tried first, so a term that fits both this shape and a later one is handled here;
			// the match yields a stream of frames and only its head is used.
			if((nextFlowable = matchFirstForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				// Adjoining the frame makes z138411, m38412 and m38530 visible as variables to the
				// calls below and to ifmethod, which is handed this env.
				env = env.adjoin((Frame) nextFlowable.getHead());
				// m38464 is applied to the z138411 value and the result of z138465 called with no
				// arguments; its result stream is flat-mapped through ifinternalfunction carrying
				// labels 76 and 75, the two labels ifmethod handles.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38464).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138465).apply(Compound.nil, null, globals).cons(Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new ifinternalfunction(76, 75, this, env, globals));
			} else if((nextFlowable = matchSecondForm(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) nextFlowable.getHead());
				// Calls z138427 with five arguments in this order: FALSE, m38428 of z138429() and
				// m38430(), the atom z139123, z138431 of a z138477 result, and z138403 of m7352.
				// That z138477 call receives m38478(), z138479 of MUtils.theexecuting on the
				// one-element list (m38480) and the m38530 value, and z138795().
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Globals.FALSE).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply(Compound.nil, null, globals).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply(Compound.nil, null, globals).cons(Compound.nil)), null, globals).cons(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z139123).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38478).apply(Compound.nil, null, globals).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480, Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530)).cons(Compound.nil), null, globals).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138795).apply(Compound.nil, null, globals).cons(Compound.nil))), null, globals).cons(Compound.nil), null, globals).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m7352).cons(Compound.nil), null, globals).cons(Compound.nil))))), null, globals);
			} else  if(((nextFlowable = matchAny(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
				env = env.adjoin((Frame)nextFlowable.getHead());
				// Reached when neither specific shape fits; the result is the empty list, not
				// FALSE.
				return Compound.nil;
			}
			// Returned only if matchAny yields theEmptyStream.
			return Globals.FALSE;
		}
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
			// Accepts any expression without adding bindings by handing back the frame it was
			// given.
			return cframe;
		}
		public Flowable matchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression gives null unless exp has functor m38426; a non-null value
			// is treated as a Compound whose cdr is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null) {
				return bindSecondFormArgument(((Compound) exp).cdr, (Frame)cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable bindSecondFormArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly one argument: for (m38426 x) the cdr is (x), so m38530 is bound to
			// x; zero, two or more arguments give the empty stream.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable matchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null) {
				return matchFirstFormArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable matchFirstFormArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty argument list cannot match, because the inner z138415 term must be present
			// as the first argument.
			if(exp != Compound.nil) {
				Flowable nextFlowable = matchInnerForm(exp.car, cframe, env, globals);
			    com_ms_directX_DirectSound3dListener_getRolloffFactor crrefInst = this;
				// Each frame from the inner match goes through GenericInternalFunction back into
				// call with label 0; the state array must keep the order tail, env, globals,
				// because call reads those slots by index.
				return nextFlowable.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction((DelayedCallInterface)crrefInst, 0,new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable bindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Same one-element rule as bindSecondFormArgument, applied to the arguments after the
			// inner term: in (m38418 (z138415 a b) c), m38530 is bound to c on top of the inner
			// frame.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable matchInnerForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null) {
				return bindInnerFormArguments(((Compound) exp).cdr, (Frame) cframe, env, globals); 
			}
			return KStream.theEmptyStream;
		}
		public Flowable bindInnerFormArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exact length check: for (z138415 a b) the cdr (a b) has length 2, binding z138411 to
			// a and m38412 to b; (z138415 a) or (z138415 a b d) fail.
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry reached from the flatmap in matchFirstFormArguments; arg is one frame
		/// produced by the inner match. Labels other than 0 return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable nextFlowable = null;
			switch(label) {
				case 0:
					nextFlowable = bindRemainingArgument((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return nextFlowable;
		}
		/// <summary>
		/// Both labels call z138419 with two arguments, the first being m38420 of some operand and
		/// the atom z139123. They evaluate against the env adjoined in body, so z138411 and m38530
		/// resolve to the first form's bindings. Unknown labels return null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals) {
			Flowable nextFlowable = null;
			switch(label) {
				case 75:
					// Label 75 uses z138421 of the z138411 value as the m38420 operand. Its second
					// argument is m38564 of z138459, with operands z138403(z11989) and z138463 of
					// z138421(m38530 value) and z138423(m5032).
					nextFlowable = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cons(Compound.nil), null, globals).cons(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z139123).cons(Compound.nil)), null, globals).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z11989).cons(Compound.nil), null, globals).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138463).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cons(Compound.nil), null, globals).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m5032).cons(Compound.nil), null, globals).cons(Compound.nil)), null, globals).cons(Compound.nil)), null, globals).cons(Compound.nil), null, globals).cons(Compound.nil)), null, globals);
					break;
				case 76:
					// Label 76 uses z138403 of the constant z126659 as the m38420 operand instead,
					// so z138411 is not read. Its second argument is z138423 of m38564 of z138459,
					// with operands z138403(m38792) and z138421 of the m38530 value.
					nextFlowable = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z126659).cons(Compound.nil), null, globals).cons(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z139123).cons(Compound.nil)), null, globals).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m38792).cons(Compound.nil), null, globals).cons(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38530).cons(Compound.nil), null, globals).cons(Compound.nil)), null, globals).cons(Compound.nil), null, globals).cons(Compound.nil), null, globals).cons(Compound.nil)), null, globals);
					break;
			}
			return nextFlowable;
		}
	}
}
