/*
 * Implements a closure whose behaviour is chosen by the integer id passed to its constructor:
 * apply switches on that id and runs one of four branches. Each branch accepts only a single
 * argument, binds it in a fresh frame and evaluates a body in env adjoined with that frame.
 * Branches 3, 2 and 1 first run a guard procedure looked up in the environment, and keep the frame
 * only when the guard does not yield FALSE. When a guard or binding yields a multi-element stream,
 * the remaining work goes through GenericInternalFunction objects, each carrying a label that
 * matches a case in call. The shared static InternalFunction.addjoinresult is written by those
 * continuations.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures5 {
public class QueryClosure : ClosureAtom {
	/// <summary>
	/// Accepts only a one-element argument list. For example, (a) yields a frame binding XSymbol to
	/// a, while nil or (a b) yield the empty stream.
	/// </summary>
	public Flowable MatchHeadSingle (Compound exp, Environment env, Globals globals) {
		Frame binding = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			return ExtendWithMatch (BindFirstArg (exp.car, binding, env, globals), env, globals);
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Runs the guard in env extended with the frame. An empty guard result drops the match. A
	/// singleton result keeps the frame unless it is FALSE. Any other stream is filtered element by
	/// element through call label 4.
	/// </summary>
	public Flowable ExtendWithMatch (Flowable matchresult, Environment env, Globals globals) {
		if (matchresult == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}

		{
			var maresult = (Flowable) null;
			maresult = BuildConsClause (env.adjoin ((Frame) matchresult), globals);
			if (maresult == KStream.theEmptyStream) {
				maresult = KStream.theEmptyStream;
			}

			else if (maresult.isSingletonStream ()) {
				// The comparison is by reference to Globals.FALSE. A passing guard returns the
				// frame itself, not the guard's value.
				if (maresult != Globals.FALSE) {
					maresult = matchresult;
				}

				else {
					maresult = KStream.theEmptyStream;
				}

			}

			else {
				// The frame travels in the state array, so call case 4 can return it for each
				// non-FALSE element.
				maresult = maresult.flatmap (new GenericInternalFunction (this, 4, new object[] { matchresult }));
			}

			return maresult;
		}
	}

	/// <summary>
	/// Applies the procedure bound to RealPredicateSymbol to the value of XSymbol combined by cross
	/// with Compound.consFunc and Compound.nil. The null second argument to apply means no operator
	/// symbol is passed.
	/// </summary>
	public Flowable BuildConsClause (Environment env, Globals globals) {
		return env.lookupVariable (SymbolTableAtoms.RealPredicateSymbol).apply (env.lookupVariable (SymbolTableAtoms.XSymbol).cross (
		Compound.consFunc, Compound.nil), null, globals)
		;
	}

	public Flowable BindFirstArg (Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding (new Binding (SymbolTableAtoms.XSymbol, exp));
		return cframe;
	}

	/// <summary>
	/// Applies the procedure bound to DoubleTypeSymbol with no arguments. The bound argument
	/// reaches it only through the adjoined env.
	/// </summary>
	public Flowable InvokeEmptyCase (Environment env, Globals globals) {
		return env.lookupVariable (SymbolTableAtoms.DoubleTypeSymbol).apply (Compound.nil, null, globals);
	}

	/// <summary>
	/// This has the same shape as MatchHeadSingle, but its guard uses BooleanPredicateSymbol and
	/// its continuation is label 2.
	/// </summary>
	public Flowable MatchTailSingle (Compound exp, Environment env, Globals globals) {
		Frame binding = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			return ExtendTailMatch (BindTailArg (exp.car, binding, env, globals), env, globals);
		}
		return KStream.theEmptyStream;
	}

	public Flowable ExtendTailMatch (Flowable matchresult, Environment env, Globals globals) {
		if (matchresult == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}

		{
			var maresult = (Flowable) null;
			maresult = BuildTailClause (env.adjoin ((Frame) matchresult), globals);
			if (maresult == KStream.theEmptyStream) {
				maresult = KStream.theEmptyStream;
			}

			else if (maresult.isSingletonStream ()) {
				if (maresult != Globals.FALSE) {
					maresult = matchresult;
				}

				else {
					maresult = KStream.theEmptyStream;
				}

			}

			else {
				maresult = maresult.flatmap (new GenericInternalFunction (this, 2, new object[] { matchresult }));
			}

			return maresult;
		}
	}

	public Flowable BuildTailClause (Environment env, Globals globals) {
		return env.lookupVariable (SymbolTableAtoms.BooleanPredicateSymbol).apply (env.lookupVariable (SymbolTableAtoms.XSymbol).cross (
		Compound.consFunc, Compound.nil), null, globals)
		;
	}

	public Flowable BindTailArg (Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding (new Binding (SymbolTableAtoms.XSymbol, exp));
		return cframe;
	}

	public Flowable InvokeTailEmpty (Environment env, Globals globals) {
		return env.lookupVariable (SymbolTableAtoms.BooleanTypeSymbol).apply (Compound.nil, null, globals);
	}

	/// <summary>
	/// This has the same shape again, with StringPredicateSymbol as the guard and label 0 as the
	/// continuation.
	/// </summary>
	public Flowable MatchAltSingle (Compound exp, Environment env, Globals globals) {
		Frame binding = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			return ExtendAltMatch (BindAltArg (exp.car, binding, env, globals), env, globals);
		}
		return KStream.theEmptyStream;
	}

	public Flowable ExtendAltMatch (Flowable matchresult, Environment env, Globals globals) {
		if (matchresult == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}

		{
			var maresult = (Flowable) null;
			maresult = BuildAltClause (env.adjoin ((Frame) matchresult), globals);
			if (maresult == KStream.theEmptyStream) {
				maresult = KStream.theEmptyStream;
			}

			else if (maresult.isSingletonStream ()) {
				if (maresult != Globals.FALSE) {
					maresult = matchresult;
				}

				else {
					maresult = KStream.theEmptyStream;
				}

			}

			else {
				maresult = maresult.flatmap (new GenericInternalFunction (this, 0, new object[] { matchresult }));
			}

			return maresult;
		}
	}

	public Flowable BuildAltClause (Environment env, Globals globals) {
		return env.lookupVariable (SymbolTableAtoms.StringPredicateSymbol).apply (env.lookupVariable (SymbolTableAtoms.XSymbol).cross (
		Compound.consFunc, Compound.nil), null, globals)
		;
	}

	public Flowable BindAltArg (Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding (new Binding (SymbolTableAtoms.XSymbol, exp));
		return cframe;
	}

	/// <summary>
	/// Returns the value bound to StringTypeSymbol as it is, without applying it.
	/// </summary>
	public Flowable LookupCurrent (Environment env, Globals globals) {
		return env.lookupVariable (SymbolTableAtoms.StringTypeSymbol);
	}

	/// <summary>
	/// Binds ExpressionSymbol rather than XSymbol and runs no guard, so any single argument
	/// matches.
	/// </summary>
	public Flowable MatchBareSymbol (Compound exp, Environment env, Globals globals) {
		Frame binding = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			binding = binding.addBinding (new Binding (SymbolTableAtoms.ExpressionSymbol, exp.car));
			return binding;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Pairs the one-element compound (GetExpTypeSymbol) with the bound expression via
	/// MUtils.theexecuting, then applies the result with no arguments.
	/// </summary>
	public Flowable ExecuteGoal (Environment env, Globals globals) {
		return MUtils.theexecuting (new Compound (SymbolTableAtoms.GetExpTypeSymbol, Compound.nil), env.lookupVariable (SymbolTableAtoms.ExpressionSymbol)
		).apply (Compound.nil, null, globals);
	}
	#region Closures
	/// <summary>
	/// Set once by the constructor; apply has branches only for values 0 to 3.
	/// </summary>
	private new int closureid = 0;

	public QueryClosure (int cid, Environment env, Globals globals) : base (env) {
		closureid = cid;
	}

	/// <summary>
	/// The exp parameter acts as a mode. CallXOperatorSymbol makes each branch continue over every
	/// frame in the binding stream. Any other value evaluates once, and on a failed match it
	/// selects the fallback below.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Globals globals) {
		var result = (Flowable) null;
		var binding = (Flowable) null;
		switch (closureid) {
		case 3:
			binding = MatchHeadSingle (args, env, globals);
			if (binding != KStream.theEmptyStream) {
				if (exp != SymbolTableAtoms.CallXOperatorSymbol) {
					// Only the head of the binding stream is used here.
					result = InvokeEmptyCase (env.adjoin ((Frame) binding.getHead ()), globals);
				}

				else {
					{
						var lastresult = binding;
						// globals is carried in the state array, because call receives only a
						// label, the state and the element.
						result = lastresult.flatmap (new GenericInternalFunction (this, 5, new object[] { globals }));
					}
				}

			}
			break;
		case 2:
			binding = MatchTailSingle (args, env, globals);
			if (binding != KStream.theEmptyStream) {
				if (exp != SymbolTableAtoms.CallXOperatorSymbol) {
					result = InvokeTailEmpty (env.adjoin ((Frame) binding.getHead ()), globals);
				}

				else {
					{
						var lastresult = binding;
						result = lastresult.flatmap (new GenericInternalFunction (this, 3, new object[] { globals }));
					}
				}

			}
			break;
		case 1:
			binding = MatchAltSingle (args, env, globals);
			if (binding != KStream.theEmptyStream) {
				if (exp != SymbolTableAtoms.CallXOperatorSymbol) {
					result = LookupCurrent (env.adjoin ((Frame) binding.getHead ()), globals);
				}

				else {
					{
						var lastresult = binding;
						result = lastresult.flatmap (new GenericInternalFunction (this, 1, new object[] { globals }));
					}
				}

			}
			break;
		case 0:
			// Branch 0 ignores exp once the argument has matched, and evaluates with the head
			// frame.
			binding = MatchBareSymbol (args, env, globals);
			if (binding != KStream.theEmptyStream) {
				result = ExecuteGoal (env.adjoin ((Frame) binding.getHead ()), globals);
			}
			break;
		}
		// For example, when args has two elements, CallXOperatorSymbol yields the empty stream, a
		// SymbolAtom exp is returned unchanged, and anything else throws, with "Out of the
		// language" used when exp is null.
		if (binding == KStream.theEmptyStream) {
			if (exp == SymbolTableAtoms.CallXOperatorSymbol) {
				result = KStream.theEmptyStream;
			}

			else if (exp is SymbolAtom) {
				result = exp;
			}

			else {
				throw new UnknownErrorException (exp == null ? "Out of the language" : exp.ToString ());
			}

		}

		return result;
	}

	/// <summary>
	/// Even labels (0, 2, 4) finish a guard check: they keep the frame from state[0] unless arg is
	/// FALSE. Odd labels (1, 3, 5) take a frame from the binding stream and run the matching body
	/// with the Globals held in state[0].
	/// </summary>
	public override Flowable call (int label, object[] state, Sexp arg) {
		var result = (Flowable) null;
		switch (label) {
		case 0:
			if (arg != Globals.FALSE) {
				result = (Flowable) state [0];
			}

			else {
				return KStream.theEmptyStream;
			}
			break;

		case 1:
			// The static field is overwritten on every call, so its value is only meaningful until
			// the next continuation runs.
			InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
			result = LookupCurrent (InternalFunction.addjoinresult, (Globals) state [0]);
			break;

		case 2:
			if (arg != Globals.FALSE) {
				result = (Flowable) state [0];
			}

			else {
				return KStream.theEmptyStream;
			}
			break;

		case 3:
			InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
			result = InvokeTailEmpty (InternalFunction.addjoinresult, (Globals) state [0]);
			break;

		case 4:
			if (arg != Globals.FALSE) {
				result = (Flowable) state [0];
			}

			else {
				return KStream.theEmptyStream;
			}
			break;

		case 5:
			InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead ());
			result = InvokeEmptyCase (InternalFunction.addjoinresult, (Globals) state [0]);
			break;
		}
		return result;
	}
	#endregion
}
}
