/*
 * Pattern matchers and two driver routines for RuleClosure, written over Flowable streams: each
 * matcher takes an expression and a Frame of bindings, and returns that frame (possibly extended)
 * on success or KStream.theEmptyStream on failure. Multi-step matches chain through flatmap,
 * interleave and GenericInternalFunction or GenericPromise callbacks, whose numeric id selects the
 * follow-up step. The string matchers bind m52804 to one string's characters, then check that
 * another string is exactly those characters, a DotChar and a dot-free tail, binding the tail to
 * z152815. ExecuteProgram defines z152833 before building arguments that call ExecuteBoundSegment,
 * which reads it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.StreamClosures
{
	public partial class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a form headed by functor m52854 with no arguments; the tail check
		/// passes the incoming frame through unchanged.
		/// </summary>
		public Flowable MatchFunctorForm(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			if ((exp = WfeHelper
					.wfeFunctorCheckExpression
					(exp, SymbolCatalog.m52854)) != null)
				return MatchEmptyTail(((Compound)exp).cdr,
					cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchEmptyTail
			(Compound exp, Frame cframe, Environment env,
				Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The definition step must run first: ExecuteBoundSegment is called while the second
		/// call's argument list is being built, and it reads z152833. forceAllSolutions evaluates
		/// the whole stream before that happens.
		/// </summary>
		public Flowable ExecuteProgram
			(Environment env, Globals globals)
		{
			env.defineVariable(SymbolCatalog.z152833,
				env.lookupVariable(SymbolCatalog.m52834).apply
					(env.lookupVariable(SymbolCatalog.z152835).apply
						(env.lookupVariable(SymbolCatalog.m52758)
							.cross(Compound.consFunc, Compound.nil),
							null, globals)
						.cross(Compound.consFunc, Compound.nil),
						null, globals))
				.forceAllSolutions();

			// Each argument list is built right to left with cross(consFunc, ...), ending in
			// Compound.nil; the innermost list carries z152441, the result of ExecuteBoundSegment,
			// FALSE and TRUE.
			return env.lookupVariable(SymbolCatalog.z152827).apply
				(env.lookupVariable(SymbolCatalog.m52828).apply
					(env.lookupVariable(SymbolCatalog.z152801)
						.cross(Compound.consFunc, RuntimeConstants.DotText
							.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z152755)
								.cross(Compound.consFunc, Compound.nil))),
						null, globals)
					.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52830)
						.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52800).apply
							(env.lookupVariable(SymbolCatalog.z152441)
								.cross(Compound.consFunc, ExecuteBoundSegment(env, globals)
									.cross(Compound.consFunc, Globals.FALSE
										.cross(Compound.consFunc, Globals.TRUE
											.cross(Compound.consFunc, Compound.nil)))),
								null, globals)
							.cross(Compound.consFunc, Compound.nil))),
					null, globals);
		}

		public Flowable ExecuteBoundSegment
			(Environment env, Globals globals)
		{
			// Only the first element of z152833's value is tested against the pattern.
			Sexp next = env.lookupVariable(SymbolCatalog.z152833).getHead();

			Flowable result = null;
			Frame cframe = PairFrame.nil;

			// The frame is empty, so every binding the adjoined frame holds comes from this match.
			if ((result = MatchExpression(next, cframe, env, globals))
				!= KStream.theEmptyStream)
			{
				// Only the first solution frame is used; reassigning the env parameter affects
				// only the lookup below.
				env = env.adjoin((Frame)result.getHead());
				return MUtils.theexecuting
					(new Compound(SymbolCatalog.m52848, Compound.nil),
						env.lookupVariable(SymbolCatalog.z152833))
					.apply(Compound.nil, null, globals);
			}
			else if ((result = PassFrameThrough(next, PairFrame.nil, env, globals))
						!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				return env.lookupVariable(SymbolCatalog.z152833);
			}
			else
				return Globals.FALSE;
		}

		public Flowable PassFrameThrough
			(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchExpression
			(Sexp exp, Frame cframe, Environment env,
				Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression
				(exp)) != null)
				return MatchSequence
					((Compound)exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// An empty list yields no solutions. Otherwise every frame produced for the first element
		/// is handed to callback 10 together with the remaining elements.
		/// </summary>
		public Flowable MatchSequence
			(Compound exp, Frame cframe, Environment env,
				Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchInterleaved(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction (this, 10,
						new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds z152517 to the whole list, as a segment running from exp up to the end of the
		/// list.
		/// </summary>
		public Flowable MatchSegmentStart
			(Compound exp, Frame cframe, Environment env,
				Globals globals)
		{
			return BindSegmentVariable(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentVariable
			(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(
				new Binding (SymbolCatalog.z152517, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// The second alternative is wrapped in promise 9 with the same expression and the original
		/// frame, so both alternatives start from identical bindings. interleave merges the two
		/// result streams.
		/// </summary>
		public Flowable MatchInterleaved
			(Sexp exp, Frame cframe, Environment env,
				Globals globals)
		{
			Frame c1 = cframe;
			Flowable r1 = (MatchTypedLiteral(exp, cframe, env, globals));

			return r1.interleave (new GenericPromise (this, 9,
				new object[] { exp, c1, env, globals }));
		}

		/// <summary>
		/// Accepts either the bare symbol m52840 or a typed expression wrapping it; the frame gains
		/// no bindings.
		/// </summary>
		public Flowable MatchTypedMarker
			(Sexp exp, Frame cframe, Environment env,
				Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.m52840)
				&& !(exp.typedExpressionp()
						&& exp.getExpression ()
							.equalp(SymbolCatalog.m52840)))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchTypedLiteral
			(Sexp exp, Frame cframe, Environment env,
				Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.z152839)
				&& !(exp.typedExpressionp()
						&& exp.getExpression ().equalp(SymbolCatalog.z152839)))
				return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchLiteralTerm
			(Sexp expr, Frame cframe,
				Environment env, Globals globals)
		{
			if (!expr.equalp(RuntimeConstants.SetText))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Symbolic arguments throw. Only an argument identical to Globals.FALSE is re-evaluated
		/// through EvaluateCondition and callback 7; any other value is returned as the result.
		/// </summary>
		public Flowable ReduceConditional
			(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException ("Condition not reducible to constant");

			if (arg == Globals.FALSE)
			{
				return EvaluateCondition(env, globals)
					.flatmap(new GenericInternalFunction (this, 7,
						new object[] { env, globals }));
			}
			else
				return arg;
		}

		public Flowable EvaluateCondition
			(Environment env, Globals globals)
		{
			// Builds the list (m52792 z152801), applies m52800 to it and tests only the head of
			// the result.
			Sexp next = env.lookupVariable(SymbolCatalog.m52800).apply
				(env.lookupVariable(SymbolCatalog.m52792)
					.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z152801)
						.cross(Compound.consFunc, Compound.nil)),
					null, globals)
				.getHead ();

			Flowable result = null;
			Frame cframe = PairFrame.nil;

			// The outcome is TRUE only when the head is an m52800 form whose arguments match; all
			// other paths give FALSE.
			if ((result = MatchFunctorExpression (next, cframe, env, globals))
				!= KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)result.getHead ());
				return Globals.TRUE;
			}
			else if ((result = ReturnFrameUnchanged (next, PairFrame.nil, env, globals))
						!= KStream.theEmptyStream)
			{
				env = env.adjoin ((Frame)result.getHead ());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}

		public Flowable ReturnFrameUnchanged
			(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchFunctorExpression
			(Sexp exp, Frame cframe, Environment env,
				Globals globals)
		{
			if ((exp = WfeHelper
					.wfeFunctorCheckExpression
					(exp, SymbolCatalog.m52800)) != null)
				return MatchArgumentList(((Compound)exp).cdr,
					cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must be a string; its frames go to callback 6 with the remaining
		/// arguments. An empty argument list fails.
		/// </summary>
		public Flowable MatchArgumentList
			(Compound exp, Frame cframe, Environment env,
				Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchStringSegment(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction(this, 6,
						new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a list of exactly one element.
		/// </summary>
		public Flowable MatchSingleArgument
			(Compound exp, Frame cframe, Environment env,
				Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchStringArgument(exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchStringArgument
			(Sexp exp, Frame cframe, Environment env,
				Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchStringChars(((StringAtom)exp)
					.toCharList(), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchStringChars
			(Compound exp, Frame cframe, Environment env,
				Globals globals)
		{
			return MatchSegmentChars(exp, cframe, env, globals);
		}

		/// <summary>
		/// Needs a frame in which m52804 already holds a SegmentAtom, as BindCharSegment sets. A
		/// different kind of value throws instead of failing the match.
		/// </summary>
		public Flowable MatchSegmentChars
			(Compound exp, Frame cframe, Environment env,
				Globals globals)
		{
			Compound end = null;
			Compound start = null;
			Sexp bound = cframe.getBinding(SymbolCatalog.m52804).firstValue();

			if (bound is SegmentAtom)
			{
				SegmentAtom segment = (SegmentAtom)bound;
				end = segment.getEnd();
				start = segment.getStart();
			}
			else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");

			// Compares exp with the bound segment element by element, stopping at the segment's
			// end marker. Example: with m52804 bound to "ab", the input "ab.cd" passes this loop
			// with exp left at ".cd"; "a" runs out and fails.
			for (; start != end; start = start.cdr, exp = exp.cdr)
			{
				if (exp == Compound.nil || !exp.car.equalp(start.car))
					return KStream.theEmptyStream;
			}

			// Continuing that example, the prefix step drops the '.' and the sequence step
			// receives "cd".
			return MatchSegmentPrefix(exp, cframe, env, globals);
		}

		public Flowable MatchSegmentPrefix
			(Compound exp, Frame cframe, Environment env,
				Globals globals)
		{
			// The copied characters must be followed directly by DotChar; "abc" after an "ab"
			// segment fails here.
			if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.DotChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;

			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		public Flowable MatchSegmentSequence
			(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			// Starts with an empty segment (start and end both at exp) and binds it before the
			// loop. Each loop pass moves the end of this same SegmentAtom instance forward by one
			// element.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding (SymbolCatalog.z152815, segment));

			for (; exp != Compound.nil; segment.setEnd(exp))
			{
				// A DotChar in the tail ends the loop with exp not yet at nil, so
				// MatchEndOfSegment fails. For example, "ab.c.d" is rejected at the second dot.
				if ((result = MatchNotPrefix(exp.car, cframe, env, globals))
					== KStream.theEmptyStream)
					return MatchEndOfSegment(exp, cframe, env, globals);

				exp = exp.cdr;
				// A single-frame result stays inside the loop. Any other result continues through
				// callback 5, which receives the already advanced exp and the segment start.
				if (result.isSingletonStream())
					cframe = (Frame)result.getHead();
				else
					return result.flatmap(new GenericInternalFunction(this, 5,
						new object[] { exp, iseg, env, globals }));
			}

			// Reached only after the whole tail was consumed. "ab." ends here with z152815 bound
			// to an empty segment.
			return MatchEndOfSegment(exp, cframe, env, globals);
		}

		/// <summary>
		/// Inverts MatchPrefixToken: it fails on DotChar and passes the frame through for any other
		/// element.
		/// </summary>
		public Flowable MatchNotPrefix
			(Sexp exp, Frame cframe, Environment env,
				Globals globals)
		{
			if (MatchPrefixToken(exp, cframe, env, globals) != KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		public Flowable MatchEndOfSegment
			(Compound exp, Frame cframe, Environment env,
				Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchPrefixToken
			(Sexp exp, Frame cframe, Environment env,
				Globals globals)
		{
			if (!exp.equalp(RuntimeConstants.DotChar))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		public Flowable MatchStringSegment
			(Sexp exp, Frame cframe, Environment env,
				Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchStringCharSegment(((StringAtom)exp)
					.toCharList(), cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchStringCharSegment
			(Compound exp, Frame cframe, Environment env,
				Globals globals)
		{
			return BindCharSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m52804 to the full character list from exp to the end of the list, which
		/// MatchSegmentChars later compares against.
		/// </summary>
		public Flowable BindCharSegment
			(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(
				new Binding (SymbolCatalog.m52804, new SegmentAtom(exp, Compound.nil)));
		}
	}
}
