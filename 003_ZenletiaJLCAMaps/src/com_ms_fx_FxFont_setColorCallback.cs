/*
 * Dispatches one argument against four patterns and calls a different function depending on which
 * pattern matches. apply binds the arguments to m79940, and evaluateBody tries clauses 1 to 4 in
 * order on the first value of that binding. Each clause checks the functor and argument count,
 * binds parts of the expression into a Frame, and then runs a test through z179953. Clauses 1 and
 * 3 have the same shape (functor z179973) and both lead to z180181. Clauses 2 and 4 (functor
 * z180051) both lead to m80052. Streams with several values are followed through flatmap
 * continuations that come back into call under the labels 0 to 5.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps {

	/// <summary>
	/// A ClosureAtom whose matching runs on Flowable streams: theEmptyStream means no match, and a
	/// Frame of bindings means success.
	/// </summary>
	public class com_ms_fx_FxFont_setColorCallback : ClosureAtom {

		/// <summary>
		/// The environment given here is kept by the base class as this.env, and apply uses it as
		/// the parent scope for its argument bindings.
		/// </summary>
		public com_ms_fx_FxFont_setColorCallback(Environment env)
			: base(env) {
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			// mmpat binds the incoming args under m79940 in a child of this.env, so evaluateBody
			// can read them back by that name.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, this.env);
			return evaluateBody(env, globals);
		}

		public Flowable evaluateBody(Environment env, Globals globals) {
			// Only the first value of the bound argument is dispatched on, even if the lookup
			// yields a stream of several.
			Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
			Flowable stream;
			// Every clause starts from the same empty frame, so bindings from a clause that fails
			// never carry into the next one.
			Frame composite = PairFrame.nil;
			// Order decides the winner. For example, (z179973 (m80036 a b) c) is tried against
			// clause 1 with the z1121 test first. Only if that test fails does clause 3 retry the
			// same shape with m1978.
			if ((stream = matchClause1(head, composite, env, globals)) != KStream.theEmptyStream) {
				// Only the first successful frame is used. Its bindings are added so the chosen
				// function can see them when it is looked up and called.
				env = env.adjoin((Frame) stream.getHead());
				// The function is called with an empty argument list, so anything it needs must
				// come from the adjoined bindings.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Compound.nil, null, globals);
			} else if ((stream = matchClause2(head, composite, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) stream.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply(Compound.nil, null, globals);
			} else if ((stream = matchClause3(head, composite, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) stream.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180181).apply(Compound.nil, null, globals);
			} else if ((stream = matchClause4(head, composite, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) stream.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply(Compound.nil, null, globals);
			} else if ((stream = matchDefault(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) stream.getHead());
				return Compound.nil;
			}
			// Reached only if matchDefault returns theEmptyStream, which it does not do for
			// PairFrame.nil unless the two values are the same object.
			return Globals.FALSE;
		}

		/// <summary>
		/// The fallback clause: it matches anything and adds no bindings.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		/// <summary>
		/// Clause 4 needs a head that passes the functor check for z180051. Its argument list (cdr)
		/// is then checked for shape.
		/// </summary>
		public Flowable matchClause4(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null) {
				return matchClause4Args(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable matchClause4Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one argument is required. An empty list or two or more arguments fails the
			// clause.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return testClause4(bindClause4Arg(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Turns the result of the check into a match stream. A singleton that is not FALSE keeps
		/// the frame, and FALSE drops it. A result with several values keeps the frame once for
		/// each value that is not FALSE, through label 5 in call.
		/// </summary>
		public Flowable testClause4(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			} else {
				Flowable lret = null;
				// The check runs in an environment that includes the new bindings, so it can look
				// up m80008.
				lret = checkClause4(env.adjoin((Frame) matchresult), globals);
				if (lret == KStream.theEmptyStream) {
					lret = KStream.theEmptyStream;
				} else if (lret.isSingletonStream())
					if (lret != Globals.FALSE) {
						lret = matchresult;
					} else {
						lret = KStream.theEmptyStream;
					}
				else {
					// Label 5 gets matchresult as its stored state, so every value of the check
					// that passes gives back this same frame.
					lret = lret.flatmap(new GenericInternalFunction(this, 5, matchresult));
				}
				return lret;
			}
		}

		/// <summary>
		/// Calls z179953 with two arguments: the value bound to m80008, and the result of z180015
		/// applied to the one-element list (m1978). cross with consFunc builds these argument
		/// lists.
		/// </summary>
		public Flowable checkClause4(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, 
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m1978.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the single argument of the z180051 form under m80008, which is the name the check
		/// reads.
		/// </summary>
		public Flowable bindClause4Arg(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Clause 3 has the same shape as clause 1 and is reached only when clause 1 fails, for
		/// example when its z1121 test rejects the value.
		/// </summary>
		public Flowable matchClause3(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null) {
				return matchClause3Args(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable matchClause3Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable subres = matchClause3First(exp.car, cframe, env, globals);
				// Each frame that the first argument produces goes on through label 4, which
				// matches the remaining arguments with state [rest, env, globals].
				return subres.flatmap(new GenericInternalFunction(
								this, 4, exp.cdr, env, globals));
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// After the m80036 form, exactly one more argument must follow. It is bound under m80008
		/// and then tested.
		/// </summary>
		public Flowable matchClause3Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return testClause3(bindClause3Rest(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable testClause3(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			} else {
				Flowable lret = null;
				lret = checkClause3(env.adjoin((Frame) matchresult), globals);
				if (lret == KStream.theEmptyStream) {
					lret = KStream.theEmptyStream;
				} else if (lret.isSingletonStream())
					if (lret != Globals.FALSE) {
						lret = matchresult;
					} else {
						lret = KStream.theEmptyStream;
					}
				else {
					// Label 3 turns each check value that is not FALSE back into this frame.
					lret = lret.flatmap(new GenericInternalFunction(this, 3, matchresult));
				}
				return lret;
			}
		}

		/// <summary>
		/// The same test as clause 4 (with m1978), applied to the last argument of the z179973
		/// form.
		/// </summary>
		public Flowable checkClause3(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, 
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m1978.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable bindClause3Rest(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable) exp));
			return cframe;
		}

		public Flowable matchClause3First(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The first argument must itself pass the functor check for m80036.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null) {
				return bindClause3FirstArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable bindClause3FirstArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// For example, (m80036 a b) binds z180033=a and m79970=b. Forms with one or three
			// arguments give theEmptyStream. These bindings are adjoined to env when the clause
			// wins.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Clause 2 matches the same one-argument z180051 form as clause 4 but tests with z1121.
		/// Because it comes first, clause 4 only matters when this test fails.
		/// </summary>
		public Flowable matchClause2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null) {
				return matchClause2Args(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable matchClause2Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return testClause2(bindClause2Arg(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable testClause2(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			} else {
				Flowable lret = null;
				lret = checkClause2(env.adjoin((Frame) matchresult), globals);
				if (lret == KStream.theEmptyStream) {
					lret = KStream.theEmptyStream;
				} else if (lret.isSingletonStream())
					if (lret != Globals.FALSE) {
						lret = matchresult;
					} else {
						lret = KStream.theEmptyStream;
					}
				else {
					lret = lret.flatmap(new GenericInternalFunction(this, 2, matchresult));
				}
				return lret;
			}
		}

		/// <summary>
		/// Calls z179953 with the m80008 value and the result of z180015 applied to (z1121). Clause
		/// 1 uses the same call.
		/// </summary>
		public Flowable checkClause2(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, 
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z1121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the single argument under m80008 for checkClause2.
		/// </summary>
		public Flowable bindClause2Arg(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Clause 1 is the first one tried. Its head must be a z179973 form whose first argument is
		/// an m80036 form.
		/// </summary>
		public Flowable matchClause1(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null) {
				return matchClause1Args(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable matchClause1Args(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				// The match on the first argument may give several frames. flatmap continues each
				// one through label 1 (matchClause1Rest) against the remaining arguments.
				Flowable subres = matchClause1First(exp.car, cframe, env, globals);
				return subres.flatmap(new GenericInternalFunction(
								this, 1, exp.cdr, env, globals));
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Expects exactly one argument left, so (z179973 (m80036 a b) c) matches and (z179973
		/// (m80036 a b) c d) does not.
		/// </summary>
		public Flowable matchClause1Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return testClause1(bindClause1Rest(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable testClause1(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			} else {
				Flowable lret = null;
				// The check sees the whole frame built so far: z180033, m79970 and m80008.
				lret = checkClause1(env.adjoin((Frame) matchresult), globals);
				if (lret == KStream.theEmptyStream) {
					lret = KStream.theEmptyStream;
				} else if (lret.isSingletonStream())
					if (lret != Globals.FALSE) {
						lret = matchresult;
					} else {
						lret = KStream.theEmptyStream;
					}
				else {
					// Label 0 keeps this frame for each check value that is not FALSE.
					lret = lret.flatmap(new GenericInternalFunction(this, 0, matchresult));
				}
				return lret;
			}
		}

		/// <summary>
		/// The test for clause 1. It reads only m80008, even though the frame also holds the two
		/// values taken from the m80036 form.
		/// </summary>
		public Flowable checkClause1(Environment env, Globals globals) {
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, 
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(
					pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z1121.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable bindClause1Rest(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable) exp));
			return cframe;
		}

		public Flowable matchClause1First(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A first argument that is not an m80036 form ends clause 1 with no match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null) {
				return bindClause1FirstArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable bindClause1FirstArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Length must be exactly 2. After both bindings exp has moved past the list, and the
			// frame is returned as a match.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The shared continuation for flatmap. Labels 1 and 4 go on matching the remaining
		/// arguments for clauses 1 and 3, and get the frame as arg. Labels 0, 2, 3 and 5 are the
		/// result filters for clauses 1 to 4, and get a check value as arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable i = null;
			switch (label) {
			// A label outside 0 to 5 breaks out and returns i, which is still null.
			default:
				break;
			case 0:
				// state[0] holds the frame that was being tested, and it is returned whenever the
				// check value is not FALSE.
				if (arg != Globals.FALSE) {
					return (Flowable) state[0];
				} else
					return KStream.theEmptyStream;
			case 1:
				// The state array order matches the constructor call at the flatmap: rest of the
				// arguments, env, globals.
				i = matchClause1Rest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				return i;
			case 2:
				if (arg != Globals.FALSE) {
					return (Flowable) state[0];
				} else
					return KStream.theEmptyStream;
			case 3:
				if (arg != Globals.FALSE) {
					return (Flowable) state[0];
				} else
					return KStream.theEmptyStream;
			case 4:
				// Same continuation as label 1, but for clause 3, so it ends in testClause3 with
				// the m1978 test.
				i = matchClause3Rest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				return i;
			case 5:
				// The filter for clause 4's results with several values, working the same way as
				// labels 0, 2 and 3.
				if (arg != Globals.FALSE) {
					return (Flowable) state[0];
				} else
					return KStream.theEmptyStream;
			}
			// Reached only through the default branch.
			return i;
		}
	}
}
