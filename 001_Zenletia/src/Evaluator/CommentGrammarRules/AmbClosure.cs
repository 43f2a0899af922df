/*
 * Matches s-expressions against fixed patterns and builds rewritten lists from the resulting
 * bindings, all through lazy Flowable streams of frames. Each matcher uses the same pattern:
 * WfeHelper checks that the expression starts with a given functor, and on success the tail is
 * bound as a SegmentAtom in the frame; on failure the matcher returns KStream.theEmptyStream.
 * ExpandMacroUse tries several matchers on the Input variable in a fixed order. The first one
 * whose stream is not the empty-stream singleton has its head frame adjoined to the environment,
 * and that environment's variables are assembled into a list. ExpandQuasiquote nests
 * ExpandMacroUse's result inside further builder calls read from the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	public partial class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Walks a list of expressions. The singleton nil, compared by reference, ends the walk
		/// with an empty stream. Otherwise the car is evaluated and each resulting frame is
		/// flatmapped into a continuation that carries the cdr, env and globals, so the rest of the
		/// list is handled frame by frame.
		/// </summary>
		public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable results = EvaluateThenContinue(exp.car, cframe, env, globals);
				return results.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp up to the nil marker, so it covers the whole remaining
			// list.
			return cframe.addBinding(new Binding(Symbols.BodySegment, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable EvaluateThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable results = EvaluateInterleaved(exp, cframe, env, globals);
			// The continuation captures the expression itself, not its sub-parts, so later steps
			// see the same input that produced each frame.
			return results.flatmap(new GenericInternalFunction(this, 11, new object[] { exp, env, globals }));
		}

		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Expression, exp));
			return cframe;
		}

		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The promise captures the frame as it was passed in, so the deferred branch starts
			// from the same bindings as MatchSegmentForm and not from any frame that branch
			// produced.
			Frame originalFrame = cframe;
			Flowable results = MatchSegmentForm(exp, cframe, env, globals);
			return results.interleave(new GenericPromise(this, 10, new object[] { exp, originalFrame, env, globals }));
		}

		public Flowable EvaluateMatchedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorForm(exp, cframe, env, globals);
		}

		public Flowable EvaluateAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgumentForm(exp, cframe, env, globals);
		}

		public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The assignment replaces exp with the checked expression, which is non-null only when
			// the functor matches. For an input (f a b) where f is the required functor, the cdr
			// (a b) is passed on; any other shape yields the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PrimaryFunctor)) != null)
				return ExpandFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ExpandFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddArgumentsBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddArgumentsBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The whole argument tail is bound under ArgumentsSegment, from exp to the nil marker.
			return cframe.addBinding(new Binding(Symbols.ArgumentsSegment, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgumentsFunctor)) != null)
				return ExpandArgumentTail(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ExpandArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddArgumentTailBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddArgumentTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds under RestSegment, the same name AddSegmentFormBinding uses, so either match
			// path feeds the RestSegment reads in ExpandMacroUse.
			return cframe.addBinding(new Binding(Symbols.RestSegment, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SegmentFunctor)) != null)
				return ExpandSegmentForm(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ExpandSegmentForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentFormBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentFormBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(Symbols.RestSegment, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable ExpandQuasiquote(Environment env, Globals globals)
		{
			// Builds the result from the inside out. BodyPrefix and BodySegment are joined and
			// passed to SequenceBuilder. That result is joined with TrailingItem's elements
			// through consFunc and passed to StatementBuilder. That result is joined with
			// ClosingItem's elements and combined with LeadingItems for BlockBuilder. Finally,
			// ExpandMacroUse's result is combined with that block and FinalItem for ResultBuilder.
			return env.lookupVariable(Symbols.ResultBuilder).apply(
				ExpandMacroUse(env, globals).cross(Compound.appendFunc,
					env.lookupVariable(Symbols.BlockBuilder).apply(
						env.lookupVariable(Symbols.LeadingItems).cross(Compound.appendFunc,
							env.lookupVariable(Symbols.StatementBuilder).apply(
								env.lookupVariable(Symbols.SequenceBuilder).apply(
									env.lookupVariable(Symbols.BodyPrefix).cross(Compound.appendFunc,
										env.lookupVariable(Symbols.BodySegment).cross(Compound.appendFunc, Compound.nil)),
									(Flowable)null, globals)
								.cross(Compound.consFunc,
									env.lookupVariable(Symbols.TrailingItem).cross(Compound.appendFunc, Compound.nil)),
								(Flowable)null, globals)
							.cross(Compound.consFunc,
								env.lookupVariable(Symbols.ClosingItem).cross(Compound.appendFunc, Compound.nil))),
						(Flowable)null, globals)
					.cross(Compound.consFunc,
						env.lookupVariable(Symbols.FinalItem).cross(Compound.appendFunc, Compound.nil))),
				(Flowable)null, globals);
		}

		public Flowable ExpandMacroUse(Environment env, Globals globals)
		{
			// Only the head of the Input stream is matched; later values in that stream are not
			// examined.
			Sexp input = env.lookupVariable(Symbols.Input).getHead();
			Flowable matched = null;
			Frame emptyFrame = PairFrame.nil;

			Flowable candidates = MatchFunctorSegment2(input, emptyFrame, env, globals);
			// The check is a reference comparison against theEmptyStream, so only that singleton
			// counts as a failed match.
			if (!ReferenceEquals(matched = candidates.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals })), KStream.theEmptyStream))
			{
				// Only the first matching frame is adjoined, so its bindings, such as RestSegment
				// and PrefixItems, become visible to the lookups below.
				env = env.adjoin((Frame)(object)matched.getHead());
				// Produces LeadingValue followed by two elements: PrimaryFunctor applied to the
				// marker atom, and SegmentFunctor applied to PrefixItems spliced with RestSegment.
				return env.lookupVariable(Symbols.ListBuilder).apply(
					env.lookupVariable(Symbols.LeadingValue).cross(Compound.appendFunc,
						env.lookupVariable(Symbols.PrimaryFunctor).apply(
							TranslationConstants.MarkerAtom.cross(Compound.consFunc, Compound.nil),
							(Flowable)null, globals)
						.cross(Compound.consFunc,
							env.lookupVariable(Symbols.SegmentFunctor).apply(
								env.lookupVariable(Symbols.PrefixItems).cross(Compound.appendFunc,
									env.lookupVariable(Symbols.RestSegment).cross(Compound.appendFunc, Compound.nil)),
								(Flowable)null, globals)
							.cross(Compound.consFunc, Compound.nil))),
					(Flowable)null, globals);
			}

			candidates = MatchExpression(input, emptyFrame, env, globals);
			if (!ReferenceEquals(matched = candidates.flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals })), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)matched.getHead());
				// Produces LeadingValue followed by one element: ArgumentsFunctor applied to the
				// RestSegment elements.
				return env.lookupVariable(Symbols.ListBuilder).apply(
					env.lookupVariable(Symbols.LeadingValue).cross(Compound.appendFunc,
						env.lookupVariable(Symbols.ArgumentsFunctor).apply(
							env.lookupVariable(Symbols.RestSegment).cross(Compound.appendFunc, Compound.nil),
							(Flowable)null, globals)
						.cross(Compound.consFunc, Compound.nil)),
					(Flowable)null, globals);
			}

			candidates = EvaluateDeferred(input, emptyFrame, env, globals);
			if (!ReferenceEquals(matched = candidates.flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals })), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)matched.getHead());
				// Produces LeadingValue followed by one element: PrimaryFunctor applied to the
				// TailSegment elements.
				return env.lookupVariable(Symbols.ListBuilder).apply(
					env.lookupVariable(Symbols.LeadingValue).cross(Compound.appendFunc,
						env.lookupVariable(Symbols.PrimaryFunctor).apply(
							env.lookupVariable(Symbols.TailSegment).cross(Compound.appendFunc, Compound.nil),
							(Flowable)null, globals)
						.cross(Compound.consFunc, Compound.nil)),
					(Flowable)null, globals);
			}

			// KeepFrame hands back the empty frame it was given, so this branch adds no bindings
			// of its own. The result is Input's elements followed by Expression as a single
			// element.
			if (!ReferenceEquals(matched = KeepFrame(input, PairFrame.nil, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)matched.getHead());
				return env.lookupVariable(Symbols.ListBuilder).apply(
					env.lookupVariable(Symbols.Input).cross(Compound.appendFunc,
						env.lookupVariable(Symbols.Expression).cross(Compound.consFunc, Compound.nil)),
					(Flowable)null, globals);
			}

			// Reached only when every branch above produced the empty-stream singleton.
			return Globals.FALSE;
		}

		public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			return EvaluateTruthTest(env, globals);
		}

		public Flowable EvaluateDeferred(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExtractSegmentValue(exp, cframe, env, globals);
		}

		public Flowable EvaluateTruthTest(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(Symbols.Expression).getHead();
			Flowable matched = null;
			Frame emptyFrame = PairFrame.nil;

			// Returns TRUE exactly when the Expression variable's head has PrimaryFunctor as its
			// functor.
			if (!ReferenceEquals(matched = MatchFunctorSegment(expression, emptyFrame, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)matched.getHead());
				return Globals.TRUE;
			}
			else if (!ReferenceEquals(matched = PassThroughFrame3(expression, PairFrame.nil, env, globals), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)matched.getHead());
				return Globals.FALSE;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable PassThroughFrame3(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PrimaryFunctor)) != null)
				return MatchSegmentTail(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the functor's arguments under TailSegment, spanning from exp to the nil
			// marker.
			return cframe.addBinding(new Binding(Symbols.TailSegment, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable ExtractSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Values other than SegmentAtom give the empty stream. For a SegmentAtom, its stored
			// segment is unwrapped and resolved further.
			if (exp is SegmentAtom)
				return ResolveSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ResolveSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateInterleaved2(exp, exp, cframe, env, globals);
		}
	}
}
