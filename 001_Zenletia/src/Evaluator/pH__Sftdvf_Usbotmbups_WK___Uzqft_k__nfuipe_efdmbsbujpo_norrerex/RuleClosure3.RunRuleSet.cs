/*
 * Matches list-shaped values by cutting a list into a prefix and a remainder, and rewrites
 * environment variables such as Modifiers, OverridedModifier and Body from the results. The
 * matchers return a Flowable, where KStream.theEmptyStream means no match and a Frame carrying new
 * bindings means success. The three cut loops (EvaluateInterleaved, EvaluateSegmentAll and
 * EvaluateSegmentStream) bind a prefix symbol and try the element at each cut point. On the first
 * success they interleave that result with a promise built from their loop state. The Run and
 * alternatives methods read and set variables on the shared env, and they use matcher bindings by
 * adjoining the first matching frame to env.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	public partial class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Tries each cut of the list that starts at iseg. Head is bound to the prefix before exp,
		/// and the elements from exp onward go to EvaluateConjunction. The first cut that gives a
		/// non-empty stream is returned, interleaved with a promise that holds the current cut.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept from before the Head binding, so the promise receives the frame without this
			// call's Head binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame thisframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			// The segment runs from iseg up to exp. The binding holds this same object, so each
			// later setEnd call changes the Head value that cframe sees without adding a new
			// binding.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom arg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Head, arg));
			while (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Worked example: with iseg = exp = (a b c), the first try has an empty Head and
				// tests a. If that fails, the end moves to (b c), Head becomes (a), and b is
				// tested. After c fails, exp is nil and the loop stops.
				if (!System.Object.ReferenceEquals((ret = EvaluateConjunction(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable enced = ret;
					// The promise is built from this closure, a number, and the loop's current exp
					// and iseg, together with thisframe, env and globals.
					return enced.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 24, new object[] { exp, iseg, thisframe, env, globals }));
				}
				// Moves the cut one element right and extends the prefix through the same shared
				// segment object in a single step.
				arg.setEnd(exp = exp.cdr);
			}
			// Here exp is nil, so EvaluateConjunction returns theEmptyStream and the whole call
			// fails.
			return EvaluateConjunction(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the first element of exp with EvaluateFunctor and flatmaps each resulting frame
		/// through a function that captures the rest of the list, env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Only exp.car is tested here. exp.cdr goes, unevaluated, to the flatmap function.
				return EvaluateFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
			}
			// An empty remainder never matches, because a cut must leave at least one element to
			// test.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses exp as both the current position and the segment start, then binds the remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to the whole list from exp to nil and returns the extended frame as a
		/// one-solution result. The iseg, env and globals parameters are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Succeeds only when WfeHelper accepts exp for DelegateKeyword and the accepted compound
		/// has nothing after its first element. Otherwise the result is theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DelegateKeyword)) != null)
			{
				// The helper's non-null return is cast to Compound, so a success here assumes the
				// helper returns a compound.
				return FinishIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Returns the frame unchanged as the single solution when exp is nil; any leftover element
		/// makes the match fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Replaces Modifiers, then sets OverridedModifier and Body, with each value built by
		/// applying the Segment, SegmentMinus and keyword variables. Order matters because the
		/// first statement reads the old Modifiers before overwriting it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds a list from the current Modifiers and Segment applied to a one-element list
			// holding StaticKeyword(), passes it to SegmentMinus, appends a one-element list
			// holding NoBodyKeyword(), and wraps the result with Segment. forceAllSolutions runs
			// the lazy result to completion before the next assignment.
			env.setVariable(TranslationSymbols.Modifiers, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.SegmentMinus).apply(env.lookupVariable(TranslationSymbols.Modifiers).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.StaticKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(TranslationSymbols.NoBodyKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Segment applied to an empty list, forced at once so the assignment finishes before
			// Body is set.
			env.setVariable(TranslationSymbols.OverridedModifier, env.lookupVariable(TranslationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			// Unlike the two assignments above, this one is returned without forcing.
			return env.setVariable(TranslationSymbols.Body, env.lookupVariable(TranslationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
		}

		/// <summary>
		/// Looks for a matching element in the first value of Modifiers. On a match, it stores S1
		/// followed by S2 back into Modifiers. If no segment matches, it falls back to ReturnFrame
		/// and returns nil. FALSE is returned only when both attempts give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of Modifiers is inspected; later solutions are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(TranslationSymbols.Modifiers).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			// The match starts from an empty frame, so S1 and S2 come only from this match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// EvaluateSegmentExpr runs the EvaluateSegmentAll cut loop over the segment's list.
			if (!System.Object.ReferenceEquals((ret = EvaluateSegmentExpr(expr, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the first matching frame is used. Its bindings become visible to the
				// lookups of S1 and S2 below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead());
				// Concatenates S1 and then S2 with appendFunc, and sets Modifiers to Segment
				// applied to that list.
				return env.setVariable(TranslationSymbols.Modifiers, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.S1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (env.lookupVariable(TranslationSymbols.S2).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
			}
			else if (!System.Object.ReferenceEquals((ret = ReturnFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// ReturnFrame returns the empty PairFrame as is, so this branch adds no bindings
				// and its result is a fixed nil.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Always matches, returning the given frame with no new bindings; the other parameters are
		/// not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Only a SegmentAtom is accepted. Its list, from segmentValue, is searched with the S1 cut
		/// loop, and any other expression gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return EvaluateSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the cut loop with the segment start and the current position both at the list
		/// head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSegmentAll(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same cut loop as EvaluateInterleaved, but it binds S1 to the prefix and tests each
		/// remainder with EvaluateRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame thisframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			// The binding holds this same object, so setEnd below changes the S1 value seen
			// through cframe.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom arg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.S1, arg));
			while (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// With exp = (x y), the first try binds S1 to the empty prefix. After a failure,
				// S1 becomes (x) and y is tested.
				if (!System.Object.ReferenceEquals((ret = EvaluateRest(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable enced = ret;
					// The promise is built from this closure, a number and the loop state, with
					// the frame from before the S1 binding.
					return enced.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[] { exp, iseg, thisframe, env, globals }));
				}
				arg.setEnd(exp = exp.cdr);
			}
			// exp is nil at this point, so this returns theEmptyStream.
			return EvaluateRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests the first element with EvaluateFunctorCheck and flatmaps its frames through a
		/// function that captures exp.cdr, env and globals. A nil list never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateFunctorCheck(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes exp as both position and segment start; BindTailSegment reads only the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to the whole list from exp to nil. This gives the suffix that
		/// EvaluateAlternatives and RunQueryWithAppend read after a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Same test as EvaluateFunctor but with FinalKeyword. The accepted compound must have no
		/// elements after its first one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.FinalKeyword)) != null)
			{
				return FinishIfNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds with the unchanged frame only when exp is nil; a non-empty exp gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Stores a new Modifiers value, then returns a fresh Segment holding OverrideMarker()
		/// without storing it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Conses Segment applied to a one-element list holding OverridesKeyword() onto the
			// list built from Modifiers and passes it to SegmentMinus. Unlike RunRuleSet, the
			// result is stored without an outer Segment wrap. It is forced before the return value
			// is built.
			env.setVariable(TranslationSymbols.Modifiers, env.lookupVariable(TranslationSymbols.SegmentMinus).apply(env.lookupVariable(TranslationSymbols.Modifiers).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.OverridesKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// The returned stream is not forced, so evaluating it is left to the caller.
			return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.OverrideMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Appends a one-element list holding StaticKeyword() to the current Modifiers, wraps the
		/// result with Segment, stores it back, and forces it. It then returns Segment applied to
		/// an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSimpleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(TranslationSymbols.Modifiers, env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.Modifiers).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(TranslationSymbols.StaticKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(TranslationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		/// <summary>
		/// Follows the pattern of EvaluateAlternatives, but it returns the rewritten list without
		/// storing it. On a match it rebuilds the list with NativeKeyword() inserted between S1 and
		/// S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryWithAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of Modifiers is matched; the rest are not read.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(TranslationSymbols.Modifiers).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// EvaluateSegmentAtom uses the EvaluateSegmentStream cut loop, which binds S1 and
			// tests remainders with EvaluateRestStream.
			if (!System.Object.ReferenceEquals((ret = EvaluateSegmentAtom(expr, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead());
				// Builds S1 followed by a list headed by NativeKeyword() and continuing with S2,
				// then wraps it with Segment. Modifiers itself is left unchanged.
				return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.S1).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (env.lookupVariable(TranslationSymbols.NativeKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.S2).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
			}
			else if (!System.Object.ReferenceEquals((ret = ReturnFrameFor(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// ReturnFrameFor always gives the empty PairFrame, so this branch adds no bindings
				// and hands back the current Modifiers value.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead());
				return env.lookupVariable(TranslationSymbols.Modifiers);
			}
			// Reached only when both the segment match and the fallback give theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Always matches, returning the given frame unchanged; expr, env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameFor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Accepts only a SegmentAtom and cuts its list with the S1 loop below; any other
		/// expression gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return EvaluateSegmentCall(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the cut loop with the segment start equal to the list head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSegmentStream(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same cut loop as EvaluateSegmentAll, but each remainder is tested with
		/// EvaluateRestStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame thisframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			// The binding holds this same object, so setEnd below widens S1 one element per failed
			// cut.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom arg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.S1, arg));
			while (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// For exp = (p q r), the cuts tested are at p, then q, then r. S1 is empty, then
				// (p), then (p q).
				if (!System.Object.ReferenceEquals((ret = EvaluateRestStream(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable enced = ret;
					// The promise is built from this closure, a number and the loop state, with
					// the frame from before the S1 binding.
					return enced.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[] { exp, iseg, thisframe, env, globals }));
				}
				arg.setEnd(exp = exp.cdr);
			}
			// Only reached with exp at nil, where EvaluateRestStream returns theEmptyStream.
			return EvaluateRestStream(exp, cframe, env, globals);
		}

		/// <summary>
		/// Hands the first element to EvaluateArguments and flatmaps its frames through a function
		/// that captures exp.cdr, env and globals. A nil list yields no solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateArguments(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Forwards exp as both the current position and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRootSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
	} //end of class RuleClosure3
} //end of namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
