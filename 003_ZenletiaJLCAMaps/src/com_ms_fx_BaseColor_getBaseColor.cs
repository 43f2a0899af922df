/*
 * Dispatches one call over four guarded pattern cases and a default, and returns the result of the
 * first case that matches as a Flowable. apply binds the call arguments against m79940 with
 * MUtils.mmpat. applyCases then tries matchCase1 to matchCase4 in order on the head of that bound
 * value, each starting from the empty frame PairFrame.nil. A successful match yields a stream of
 * frames; its first frame is adjoined to the environment so the case body can see the bindings
 * m80008, z180033 and m79970. Steps that must run over a stream are passed to flatmap as
 * GenericInternalFunction objects carrying a label and a state array, and call dispatches on that
 * label.
 */
namespace Zenletia.JLCA.Maps {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// A ClosureAtom; the env handed to the constructor goes to the base class and is the
	/// environment apply matches against.
	/// </summary>
	public class com_ms_fx_BaseColor_getBaseColor: ClosureAtom {
		public com_ms_fx_BaseColor_getBaseColor(Environment env) : base(env) {
		}

		/// <summary>
		/// exp is not read. The environment returned by mmpat, not the inherited env, is the one
		/// every case sees.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matched = null; 
			matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);
			return applyCases(matched, globals);
		} 

		/// <summary>
		/// Cases run in fixed order: 1, 2, 3, 4, then default. The first whose match is not
		/// KStream.theEmptyStream wins, and no later case is tried. Only the head of the winning
		/// stream is used, so other solutions from the head match or the guard are dropped.
		/// Globals.FALSE comes back only when even the default fails.
		/// </summary>
		public Flowable applyCases(Environment env, Globals globals) {
			// The cases inspect only the head of the value bound to m79940, not the whole value.
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Flowable match = null;
			// Every case starts from this empty frame and adds its own bindings to it.
			Frame frame = PairFrame.nil;
			if((match = matchCase1(head, frame, env, globals)) != KStream.theEmptyStream) {
					// Adjoining the first matching frame makes the case's bindings visible to the
					// body.
					env = env.adjoin((Frame)(object) match.getHead());
			return applyCase1(env, globals);
				}
			if((match = matchCase2(head, frame, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin((Frame)(object) match.getHead());
			// Case 2 calls m80052 with an empty argument list and reads none of its bindings; case
			// 4 below does the same.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply(Compound.nil, null, globals);
				}
			if((match = matchCase3(head, frame, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin((Frame)(object) match.getHead());
			return applyCase3(env, globals);
				}
			if((match = matchCase4(head, frame, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin((Frame)(object) match.getHead());
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply(Compound.nil, null, globals);
				}
			// matchDefault returns the frame it is given, so this branch succeeds unless
			// PairFrame.nil is the empty stream, and the result is then Compound.nil.
			if((match = matchDefault(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin((Frame)(object) match.getHead());
			return Compound.nil;
				}
			return Globals.FALSE;
		}

		/// <summary>
		/// Accepts any expression and binds nothing; expr, env and globals are not read.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		/// <summary>
		/// Accepts only an expression with functor z180051 and passes its argument list (the cdr
		/// after the functor) on; anything else gives the empty stream. Case 2 has the same shape.
		/// </summary>
		public Flowable matchCase4(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null)
				return matchCase4Args(((Compound)(object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument. For (z180051 a) the list is (a), so exp.cdr is nil and a
		/// is bound before the guard runs. Zero arguments, or two or more, fail.
		/// </summary>
		public Flowable matchCase4Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return checkCase4Guard(bindCase4Value(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Turns a guard result into a stream of frames. An empty guard result fails. A single
		/// value passes the frame unchanged unless it is Globals.FALSE. A stream of several values
		/// is flatmapped through label 5, so guard values FALSE, X, Y keep the frame for X and for
		/// Y. Cases 1 to 3 repeat this with labels 0, 2 and 3.
		/// </summary>
		public Flowable checkCase4Guard(Flowable matchresult, Environment env, Globals globals) {
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			// The guard must see the case bindings, so the match frame is adjoined first. The cast
			// holds because the bind step returned a Frame.
			result = evalCase4Guard(env.adjoin((Frame)(object) matchresult), globals);
			if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else 
				if(result.isSingletonStream())
				if(result != Globals.FALSE)
					result = matchresult;
				else 
					result = KStream.theEmptyStream;
			else {
				Flowable stream = result;
				com_ms_fx_BaseColor_getBaseColor self = this;
				int label = 5;
				object[] state = {
					matchresult
				};
				result = stream.flatmap(new GenericInternalFunction(self, label, state));
			}
			return result;
		}

		/// <summary>
		/// Applies z179953 to a list built with Compound.consFunc. The list holds the value bound
		/// to m80008 and the result of applying z180015 to a list holding z1105. Case 3 builds the
		/// same call, while cases 1 and 2 use z1121 instead.
		/// </summary>
		public Flowable evalCase4Guard(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)(object) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z1105).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		} 

		/// <summary>
		/// Binds the whole single argument to m80008 without further matching, so any value passes
		/// this step.
		/// </summary>
		public Flowable bindCase4Value(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, exp));
			return cframe;
		}

		/// <summary>
		/// Runs two steps only for effect, and forces all their solutions so the lazy streams are
		/// fully evaluated before the result is built. The first passes the z180033 binding from
		/// the m80036 head to m80044; the second calls z180023 with no arguments. Returns z179987
		/// applied to the value bound to m80008.
		/// </summary>
		public Flowable applyCase3(Environment env, Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80044).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180023).apply(Compound.nil, null, globals).forceAllSolutions(); 
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Uses functor z179973, like case 1. Case 1 is tried first and differs only in its guard
		/// constant, so case 3 is reached only when case 1's guard fails.
		/// </summary>
		public Flowable matchCase3(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
				return matchCase3Args(((Compound)(object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first argument against the m80036 head pattern, which can give several
		/// frames. Each frame goes through label 4 to matchCase3Rest with the remaining arguments.
		/// The state order (rest list, environment, globals) must match the casts in call. An empty
		/// argument list fails at once.
		/// </summary>
		public Flowable matchCase3Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) {
				Flowable heads = matchCase3Head(exp.car, cframe, env, globals);
				com_ms_fx_BaseColor_getBaseColor self = this;
				int label = 4;
				object[] state = {
					exp.cdr,
					env,
					globals
				};
				// The env captured here is the one before any head bindings; the head frame
				// arrives separately as call's arg.
				return heads.flatmap(new GenericInternalFunction(self, label, state));
			}  
			return KStream.theEmptyStream;
		} 

		/// <summary>
		/// Exactly one argument must follow the head. (z179973 (m80036 p q) v) leaves (v), and v is
		/// bound to m80008 in the frame that already holds the head bindings.
		/// </summary>
		public Flowable matchCase3Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return checkCase3Guard(bindCase3Value(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filtering as checkCase4Guard, continuing through label 3.
		/// </summary>
		public Flowable checkCase3Guard(Flowable matchresult, Environment env, Globals globals) {
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			result = evalCase3Guard(env.adjoin((Frame)(object) matchresult), globals);
			if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else 
				if(result.isSingletonStream())
				if(result != Globals.FALSE)
					result = matchresult;
				else 
					result = KStream.theEmptyStream;
			else {
				Flowable stream = result;
				com_ms_fx_BaseColor_getBaseColor self = this;
				int label = 3;
				object[] state = {
					matchresult
				};
				result = stream.flatmap(new GenericInternalFunction(self, label, state));
			}
			return result;
		}

		/// <summary>
		/// Same call as evalCase4Guard, again with z1105.
		/// </summary>
		public Flowable evalCase3Guard(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)(object) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z1105).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		} 

		public Flowable bindCase3Value(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, exp));
			return cframe;
		}

		/// <summary>
		/// The first argument must itself have functor m80036.
		/// </summary>
		public Flowable matchCase3Head(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null)
				return bindCase3HeadArgs(((Compound)(object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly two arguments. In (m80036 p q), p is bound to z180033 and q to m79970; any
		/// other count gives the empty stream.
		/// </summary>
		public Flowable bindCase3HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same functor and one-argument shape as case 4, but case 2 is tried earlier and its guard
		/// uses z1121.
		/// </summary>
		public Flowable matchCase2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null)
				return matchCase2Args(((Compound)(object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable matchCase2Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return checkCase2Guard(bindCase2Value(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filtering as checkCase4Guard, continuing through label 2.
		/// </summary>
		public Flowable checkCase2Guard(Flowable matchresult, Environment env, Globals globals) {
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			result = evalCase2Guard(env.adjoin((Frame)(object) matchresult), globals);
			if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else 
				if(result.isSingletonStream())
				if(result != Globals.FALSE)
					result = matchresult;
				else 
					result = KStream.theEmptyStream;
			else {
				Flowable stream = result;
				com_ms_fx_BaseColor_getBaseColor self = this;
				int label = 2;
				object[] state = {
					matchresult
				};
				result = stream.flatmap(new GenericInternalFunction(self, label, state));
			}
			return result;
		}

		public Flowable evalCase2Guard(Environment env, Globals globals) {
			// Same call as evalCase4Guard, but with z1121.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)(object) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		} 

		public Flowable bindCase2Value(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, exp));
			return cframe;
		}

		/// <summary>
		/// Same body as applyCase3: runs m80044 on the z180033 binding, then z180023, discards both
		/// results and returns z179987 applied to m80008.
		/// </summary>
		public Flowable applyCase1(Environment env, Globals globals) {
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80044).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions(); 
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180023).apply(Compound.nil, null, globals).forceAllSolutions(); 
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Same pattern as case 3; only the guard constant differs (z1121 here, z1105 there).
		/// </summary>
		public Flowable matchCase1(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
				return matchCase1Args(((Compound)(object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same head-then-rest chaining as matchCase3Args, continuing through label 1.
		/// </summary>
		public Flowable matchCase1Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) {
				Flowable heads = matchCase1Head(exp.car, cframe, env, globals);
				com_ms_fx_BaseColor_getBaseColor self = this;
				int label = 1;
				object[] state = {
					exp.cdr,
					env,
					globals
				};
				return heads.flatmap(new GenericInternalFunction(self, label, state));
			}  
			return KStream.theEmptyStream;
		} 

		public Flowable matchCase1Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return checkCase1Guard(bindCase1Value(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filtering as checkCase4Guard, continuing through label 0.
		/// </summary>
		public Flowable checkCase1Guard(Flowable matchresult, Environment env, Globals globals) {
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable result = null;
			result = evalCase1Guard(env.adjoin((Frame)(object) matchresult), globals);
			if(result == KStream.theEmptyStream)
				result = KStream.theEmptyStream;
			else 
				if(result.isSingletonStream())
				if(result != Globals.FALSE)
					result = matchresult;
				else 
					result = KStream.theEmptyStream;
			else {
				Flowable stream = result;
				com_ms_fx_BaseColor_getBaseColor self = this;
				int label = 0;
				object[] state = {
					matchresult
				};
				result = stream.flatmap(new GenericInternalFunction(self, label, state));
			}
			return result;
		}

		public Flowable evalCase1Guard(Environment env, Globals globals) {
			// Same call as evalCase2Guard, with z1121.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)(object) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		} 

		public Flowable bindCase1Value(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, exp));
			return cframe;
		}

		public Flowable matchCase1Head(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null)
				return bindCase1HeadArgs(((Compound)(object) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation entry for the GenericInternalFunction objects built above; state holds what
		/// the creating method captured. Labels 0, 2, 3 and 5 get one guard value as arg and return
		/// the saved frame unless that value is Globals.FALSE. Labels 1 and 4 get a frame from a
		/// head match and go on to the remaining arguments. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch(label) {
				// Guard filter for case 1; state[0] is the frame being tested.
				case 0: 
					if(arg != Globals.FALSE)
						result = (Flowable) state[0];
					else 
						return KStream.theEmptyStream;
					break;
				// Head frame for case 1; state holds the remaining arguments, the environment and
				// the globals, in that order.
				case 1: 
					result = matchCase1Rest((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2: 
					if(arg != Globals.FALSE)
						result = (Flowable) state[0];
					else 
						return KStream.theEmptyStream;
					break;
				case 3: 
					if(arg != Globals.FALSE)
						result = (Flowable) state[0];
					else 
						return KStream.theEmptyStream;
					break;
				// Head frame for case 3, with the same state layout as label 1.
				case 4: 
					result = matchCase3Rest((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5: 
					if(arg != Globals.FALSE)
						result = (Flowable) state[0];
					else 
						return KStream.theEmptyStream;
					break;
			}
			return result;
		}

		/// <summary>
		/// Same bindings as bindCase3HeadArgs: the first of two arguments goes to z180033 and the
		/// second to m79970.
		/// </summary>
		public Flowable bindCase1HeadArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		} 
	}
}
