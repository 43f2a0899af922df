/*
 * Matches a parsed s-expression against a rule pattern, producing a stream of binding frames in
 * which the empty stream means no match. The entry method accepts only a PatternQuoteMarks functor
 * and matches its first argument against a two-argument PatternDt term, binding DtFirst and
 * DtSecond. Separate steps each bind one argument to FirstArg, SecondArg or ThirdArg, then run a
 * guard that calls the environment's CheckFunction on that argument and TypeFunction(ArgType).
 * Each step passes either the remaining arguments with env and globals, or the accepted frame, to
 * a GenericInternalFunction whose index selects the continuation, so frames flow from step to step
 * through flatmap.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.MapSymbolTable.Symbols;
using SymbolsExtra = Zenletia.JLCA.Maps.MapSymbolTable.SymbolsExtra;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Statics_scale : ClosureAtom
	{
		/// <summary>
		/// Entry point: the functor check hands back the expression or null, and only on success is
		/// the argument list (the cdr) matched further.
		/// </summary>
		public Flowable z175591(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PatternQuoteMarks)) != null)
			{
				return m75590(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable m75590(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty argument list fails here, since the pattern needs at least the PatternDt
			// argument.
			if (exp != Compound.nil)
			{
				Flowable tempVar = z175575(exp.car, cframe, env, globals);
				// Each frame produced for the first argument is passed to continuation 5 together
				// with the untouched remaining arguments, env and globals; cframe is not passed
				// along because the frame travels inside the stream.
				return tempVar.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first remaining argument to FirstArg and keeps the frame only if its guard
		/// accepts it; the rest of the list goes to continuation 4, and nil fails.
		/// </summary>
		public Flowable z175573(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tempVar = m75580(m75578(exp.car, cframe, env, globals), env, globals);
				return tempVar.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable m75576(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same step for SecondArg, continuing with index 3.
			if (exp != Compound.nil)
			{
				Flowable tempVar = z175585(z175583(exp.car, cframe, env, globals), env, globals);
				return tempVar.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable z175581(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Final step: exactly one argument must remain, so zero, two or more elements give no
			// match; the guarded frame is returned with no further continuation.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return z175589(z175587(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Guard for the ThirdArg binding: the check runs in env extended by the match frame, so it
		/// can see the new binding.
		/// </summary>
		public Flowable z175589(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result;
				result = null;
				result = m75586(env.adjoin((Frame) matchresult), globals);
				// Three outcomes: an empty check result rejects; a single result keeps the
				// original frame unless it is FALSE; several results are each handed, with the
				// frame, to continuation 2.
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{

					// The comparison is by reference, so only the shared Globals.FALSE instance
					// counts as failure; any other single value accepts the frame.
					if (!object.ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						result = matchresult;

					else result = KStream.theEmptyStream;
				}
				else
				{
					Flowable tempVar = result;

					result = tempVar.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));
				}
				return result;
			}
		}

		public Flowable m75586(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the list (ThirdArg value, TypeFunction applied to (ArgType)) by consing onto
			// nil and applies CheckFunction to it; all three names are looked up in env, so the
			// match frame must already be adjoined.
			return env.lookupVariable(Symbols.CheckFunction).apply(env.lookupVariable(Symbols.ThirdArg).cross(Compound.consFunc, env.lookupVariable(Symbols.TypeFunction).apply(SymbolsExtra.ArgType.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}

		public Flowable z175587(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame that addBinding returns is itself the match result, a stream of one frame.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ThirdArg, exp));
			return cframe;
		}

		public Flowable z175585(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result;
				result = null;
				// Guard for SecondArg, same three-way handling; many-valued check results go to
				// continuation 1.
				result = m75582(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{

					if (!object.ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						result = matchresult;

					else result = KStream.theEmptyStream;
				}
				else
				{
					Flowable tempVar = result;

					result = tempVar.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
				}
				return result;
			}
		}

		public Flowable m75582(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same check as for ThirdArg, but applied to the SecondArg value.
			return env.lookupVariable(Symbols.CheckFunction).apply(env.lookupVariable(Symbols.SecondArg).cross(Compound.consFunc, env.lookupVariable(Symbols.TypeFunction).apply(SymbolsExtra.ArgType.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}

		public Flowable z175583(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SecondArg, exp));
			return cframe;
		}

		public Flowable m75580(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result;
				result = null;
				// Guard for FirstArg; many-valued check results go to continuation 0.
				result = z175577(env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{

					if (!object.ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
						result = matchresult;

					else result = KStream.theEmptyStream;
				}
				else
				{
					Flowable tempVar = result;

					result = tempVar.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
				return result;
			}
		}

		public Flowable z175577(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same check applied to the FirstArg value.
			return env.lookupVariable(Symbols.CheckFunction).apply(env.lookupVariable(Symbols.FirstArg).cross(Compound.consFunc, env.lookupVariable(Symbols.TypeFunction).apply(SymbolsExtra.ArgType.cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil)), (Flowable) null, globals);
		}

		public Flowable m75578(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FirstArg, exp));
			return cframe;
		}

		public Flowable z175575(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only a PatternDt functor matches here; its arguments are checked next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PatternDt)) != null)
			{
				return m75574(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable m75574(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required: (PatternDt a b) binds DtFirst to a and DtSecond
			// to b, while one or three arguments fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DtFirst, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DtSecond, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
