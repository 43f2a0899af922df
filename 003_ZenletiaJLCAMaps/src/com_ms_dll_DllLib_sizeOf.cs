/*
 * Rewrites one argument expression into a new expression by trying four patterns in a fixed order,
 * then a default. The apply method binds the incoming arguments to Symbols.m64544, and Rewrite
 * takes the head of that binding as the expression to match. Each MatchCaseN method returns a
 * stream of binding frames, or KStream.theEmptyStream on failure. Rewrite adjoins only the first
 * frame to the environment and builds the result by applying functions looked up in that
 * environment. Matching that branches over several frames or several guard values resumes through
 * call, which GenericInternalFunction invokes with a numeric label.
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
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx;
using Atoms = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Matches expressions of two shapes: functor Symbols.z164561 applied to (Symbols.m64576 a b)
    /// and one more argument, or functor Symbols.z164583 applied to exactly one argument. Each
    /// shape has two guarded variants, one testing Atoms.m65538 and one testing Atoms.z14487.
    /// </summary>
    public class com_ms_dll_DllLib_sizeOf: ClosureAtom
	{
		public com_ms_dll_DllLib_sizeOf(Environment env):base(env)
		{
		}

		/// <summary>
		/// Entry point for the closure; args are the actual call arguments.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// Matches args against the single pattern variable Symbols.m64544 in this closure's
			// own environment, so Rewrite can read the argument list back from that variable.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat((Sexp)Symbols.m64544, args, this.env);
			return this.Rewrite(env, globals);
		}

		public Flowable Rewrite(Environment env, Globals globals)
		{
			// getHead takes the first argument, so any further arguments are ignored by the case
			// matching.
			Sexp expr = env.lookupVariable((Sexp)Symbols.m64544).getHead();
			Flowable res = null;
			// Every case starts from an empty frame, so bindings from a failed case never leak
			// into the next one.
			Frame cframe = PairFrame.nil;
			// Order matters: cases 1 and 3 share one shape, as do cases 2 and 4, so the guard
			// tested by the earlier case wins whenever both guards would pass.
			if ((res = this.MatchCase1(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used, even when guards yield
				// several.
				env = env.adjoin((Frame)res.getHead());
				// Applies Symbols.m64566 to the value bound to Symbols.z164573 and, separately, to
				// the value bound to Symbols.m64626. The first result is paired with Atoms.m14014
				// under Symbols.z164579, and the second is wrapped by Symbols.z164565. Both are
				// then passed to Symbols.z164563. Argument lists are built with cross and
				// Compound.consFunc and end in Compound.nil.
				return env.lookupVariable(Symbols.z164563).apply(env.lookupVariable(Symbols.z164579).apply(env.lookupVariable(Symbols.m64566).apply(env.lookupVariable(Symbols.z164573).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Atoms.m14014.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z164565).apply(env.lookupVariable(Symbols.m64566).apply(env.lookupVariable(Symbols.m64626).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
			}
			else if ((res = this.MatchCase2(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				// Calls Symbols.m64584 with five arguments: Globals.FALSE, a Symbols.z164585 call,
				// Atoms.m14014, a Symbols.z164587 call and the result of Symbols.z164601. The
				// Symbols.z164587 call wraps three values built by Symbols.m64662, by
				// Symbols.z164663 over the bound Symbols.m64626 value passed through
				// MUtils.theexecuting, and by Symbols.m64548 on Atoms.m14098.
				return env.lookupVariable(Symbols.m64584).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(Symbols.z164585).apply(env.lookupVariable(Symbols.m64586).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m64660).apply(Compound.nil, null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, Atoms.m14014.cross(Compound.consFunc, env.lookupVariable(Symbols.z164587).apply(env.lookupVariable(Symbols.z164661).apply(env.lookupVariable(Symbols.m64662).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z164663).apply(MUtils.theexecuting(new Compound((Sexp)Symbols.m64664, Compound.nil), env.lookupVariable(Symbols.m64626)).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m64548).apply(Atoms.m14098.cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z164601).apply(Compound.nil, null, globals).cross(Compound.consFunc, (Flowable)Compound.nil))))), null, globals);
			}
			else if ((res = this.MatchCase3(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				// Produces exactly the same expression as case 1; the two cases differ only in the
				// guard atom.
				return env.lookupVariable(Symbols.z164563).apply(env.lookupVariable(Symbols.z164579).apply(env.lookupVariable(Symbols.m64566).apply(env.lookupVariable(Symbols.z164573).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, Atoms.m14014.cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z164565).apply(env.lookupVariable(Symbols.m64566).apply(env.lookupVariable(Symbols.m64626).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
			}
			else if ((res = this.MatchCase4(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				// Replaces the whole expression with the result of calling Symbols.z164631 with no
				// arguments; the bound value is not used.
				return env.lookupVariable(Symbols.z164631).apply(Compound.nil, null, globals);
			}
			else if ((res = this.MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)res.getHead());
				// Fallback result is the empty list.
				return Compound.nil;
			}
			// Reached only if MatchDefault returns the empty stream.
			return Globals.FALSE;
		}

		/// <summary>
		/// Accepts any expression by handing back the frame it was given unchanged.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Case 4 has the same shape as case 2, but its guard uses Atoms.z14487.
		/// </summary>
		public Flowable MatchCase4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp has the expected functor; on
			// success its cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.z164583)) != null)
			{
				return this.MatchCase4Arguments(((Compound)(Sexp)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCase4Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument: a nil list or a list of two or more fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.CheckCase4Guard(this.BindCase4Value(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Turns the guard value into a frame stream. An empty guard result fails. A single value
		/// keeps the frame unless it is Globals.FALSE. For several values, each non-FALSE value
		/// yields the frame once, through label 5.
		/// </summary>
		public Flowable CheckCase4Guard(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable evaluatedresult = null;
			// The guard sees the new bindings, in particular Symbols.m64626, layered over the
			// closure environment.
			evaluatedresult = this.EvaluateCase4Guard(env.adjoin((Frame)matchresult), globals);
			if (evaluatedresult == KStream.theEmptyStream)
			{
				evaluatedresult = KStream.theEmptyStream;
			}
			else if (evaluatedresult.isSingletonStream())
			{
				if (evaluatedresult != Globals.FALSE)
				{
					evaluatedresult = matchresult;
				}
				else
				{
					evaluatedresult = KStream.theEmptyStream;
				}
			}
			else
			{
				// A guard that yields, for example, three values of which one is Globals.FALSE
				// produces the same frame twice.
				evaluatedresult = evaluatedresult.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
			}
			return evaluatedresult;
		}

		public Flowable EvaluateCase4Guard(Environment env, Globals globals)
		{
			// Applies Symbols.z164689 to the bound Symbols.m64626 value and to the result of
			// Symbols.m65018 on Atoms.z14487.
			return env.lookupVariable(Symbols.z164689).apply(env.lookupVariable(Symbols.m64626).cross(Compound.consFunc, env.lookupVariable(Symbols.m65018).apply(((Sexp)Atoms.z14487).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the sole argument to Symbols.m64626, the variable that both the guard and the
		/// rewrite read.
		/// </summary>
		public Flowable BindCase4Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m64626, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Case 3 shares case 1's shape; only its guard atom differs.
		/// </summary>
		public Flowable MatchCase3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.z164561)) != null)
			{
				return this.MatchCase3Arguments(((Compound)(Sexp)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCase3Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Matches the first argument, then continues each resulting frame with the
				// remaining arguments through call label 4, carrying the rest list, env and
				// globals in the state array.
				return this.MatchCase3First(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// After the first argument, exactly one argument must remain, so the functor takes exactly
		/// two arguments in total.
		/// </summary>
		public Flowable MatchCase3Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.CheckCase3Guard(this.BindCase3Value(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same guard handling as case 4, except that multi-valued guards resume through label 3.
		/// </summary>
		public Flowable CheckCase3Guard(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable evaluatedresult = null;
			evaluatedresult = this.EvaluateCase3Guard(env.adjoin((Frame)matchresult), globals);
			if (evaluatedresult == KStream.theEmptyStream)
			{
				evaluatedresult = KStream.theEmptyStream;
			}
			else if (evaluatedresult.isSingletonStream())
			{
				if (evaluatedresult != Globals.FALSE)
				{
					evaluatedresult = matchresult;
				}
				else
				{
					evaluatedresult = KStream.theEmptyStream;
				}
			}
			else
			{
				evaluatedresult = evaluatedresult.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
			}
			return evaluatedresult;
		}

		/// <summary>
		/// Same test as case 4's guard, against Atoms.z14487.
		/// </summary>
		public Flowable EvaluateCase3Guard(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z164689).apply(env.lookupVariable(Symbols.m64626).cross(Compound.consFunc, env.lookupVariable(Symbols.m65018).apply(((Sexp)Atoms.z14487).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

		public Flowable BindCase3Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m64626, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// The first argument must itself be a Symbols.m64576 form.
		/// </summary>
		public Flowable MatchCase3First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m64576)) != null)
			{
				return this.MatchCase3FirstArguments(((Compound)(Sexp)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCase3FirstArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, (Symbols.m64576 x y) binds Symbols.z164573 to x and Symbols.m64556 to
			// y. Any other argument count fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z164573, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m64556, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Case 2 is tried before case 4 on the same shape and guards with Atoms.m65538.
		/// </summary>
		public Flowable MatchCase2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.z164583)) != null)
			{
				return this.MatchCase2Arguments(((Compound)(Sexp)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCase2Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.CheckCase2Guard(this.BindCase2Value(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard handling as in case 4; multi-valued guards resume through label 2.
		/// </summary>
		public Flowable CheckCase2Guard(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable evaluatedresult = null;
			evaluatedresult = this.EvaluateCase2Guard(env.adjoin((Frame)matchresult), globals);
			if (evaluatedresult == KStream.theEmptyStream)
			{
				evaluatedresult = KStream.theEmptyStream;
			}
			else if (evaluatedresult.isSingletonStream())
			{
				if (evaluatedresult != Globals.FALSE)
				{
					evaluatedresult = matchresult;
				}
				else
				{
					evaluatedresult = KStream.theEmptyStream;
				}
			}
			else
			{
				evaluatedresult = evaluatedresult.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
			}
			return evaluatedresult;
		}

		public Flowable EvaluateCase2Guard(Environment env, Globals globals)
		{
			// Tests the bound Symbols.m64626 value with Symbols.z164689 against Symbols.m65018
			// applied to Atoms.m65538.
			return env.lookupVariable(Symbols.z164689).apply(env.lookupVariable(Symbols.m64626).cross(Compound.consFunc, env.lookupVariable(Symbols.m65018).apply(((Sexp)Atoms.m65538).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

		public Flowable BindCase2Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m64626, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Matches (Symbols.z164561 (Symbols.m64576 a b) v) with the Atoms.m65538 guard; for
		/// instance, a, b and v end up bound to Symbols.z164573, Symbols.m64556 and Symbols.m64626.
		/// </summary>
		public Flowable MatchCase1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.z164561)) != null)
			{
				return this.MatchCase1Arguments(((Compound)(Sexp)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCase1Arguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 1 resumes with MatchCase1Rest for each frame produced by the first
				// argument.
				return this.MatchCase1First(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCase1Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.CheckCase1Guard(this.BindCase1Value(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard handling as in case 4; multi-valued guards resume through label 0.
		/// </summary>
		public Flowable CheckCase1Guard(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable evaluatedresult = null;
			evaluatedresult = this.EvaluateCase1Guard(env.adjoin((Frame)matchresult), globals);
			if (evaluatedresult == KStream.theEmptyStream)
			{
				evaluatedresult = KStream.theEmptyStream;
			}
			else if (evaluatedresult.isSingletonStream())
			{
				if (evaluatedresult != Globals.FALSE)
				{
					evaluatedresult = matchresult;
				}
				else
				{
					evaluatedresult = KStream.theEmptyStream;
				}
			}
			else
			{
				evaluatedresult = evaluatedresult.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			}
			return evaluatedresult;
		}

		public Flowable EvaluateCase1Guard(Environment env, Globals globals)
		{
			// Same test as case 2's guard, against Atoms.m65538.
			return env.lookupVariable(Symbols.z164689).apply(env.lookupVariable(Symbols.m64626).cross(Compound.consFunc, env.lookupVariable(Symbols.m65018).apply(((Sexp)Atoms.m65538).cross(Compound.consFunc, (Flowable)Compound.nil), null, globals).cross(Compound.consFunc, (Flowable)Compound.nil)), null, globals);
		}

		public Flowable BindCase1Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m64626, (Flowable)exp));
			return cframe;
		}

		public Flowable MatchCase1First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m64576)) != null)
			{
				return this.MatchCase1FirstArguments(((Compound)(Sexp)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Identical binding logic to MatchCase3FirstArguments.
		/// </summary>
		public Flowable MatchCase1FirstArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z164573, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m64556, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatch for flatmap. Labels 1 and 4 finish argument matching with the
		/// frame in arg. Labels 0, 2, 3 and 5 filter guard values, where state[0] is the matched
		/// frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// A guard value other than Globals.FALSE keeps the saved frame; Globals.FALSE
				// drops it by returning the empty stream.
				case 0: 
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1: 
					// state holds the remaining arguments, the environment and the globals, in
					// that order, as packed by MatchCase1Arguments.
					result = this.MatchCase1Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2: 
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 3: 
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 4: 
					// Same continuation as label 1, resuming case 3's remaining arguments.
					result = this.MatchCase3Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5: 
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			// result stays null for a label outside 0 to 5.
			return result;
		}
	}
}
