/*
 * Implements match steps and rule bodies for a rule closure. Each matcher takes an expression and
 * a binding frame and returns the empty stream on failure, or the frame on success, extended when
 * the pattern binds variables. Keyword matchers compare one expression to a fixed marker, while
 * list matchers check a functor and walk its arguments, interleaving alternatives with deferred
 * promises. EvaluateDefinitionForm and EvaluateBindingsForm read a variable, try matchers in order
 * on its first value, adjoin the winning frame to the environment and run a tail that sets handle
 * variables before applying the Arrow variable.
 */
namespace Zenletia.JLCA.Closures4
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	public partial class RuleClosureAtom : ClosureAtom
	{
		/// <summary>
		/// Succeeds only when exp is equalp to the marker, returning the frame unchanged because a
		/// literal binds nothing; every RequireKeyword method below has this same shape with its
		/// own marker.
		/// </summary>
		public Flowable RequireKeywordOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordOne))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordTwo))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordThree))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordFour))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordFive(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordFive))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable ApplyFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from the functor check means the match failed; otherwise the returned
			// value is treated as a Compound and its cdr is matched element by element.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null){ return FlatMapArguments(((Compound)exp).cdr, cframe, env, globals);}
            return KStream.theEmptyStream;
		}
		public Flowable FlatMapArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp != Compound.nil)) return KStream.theEmptyStream;
			// The first element is matched through InterleaveWithBranch, then each resulting frame
			// is flatmapped through an internal function that carries the remaining elements with
			// env and globals, so the rest is matched once per frame; an empty list gives the
			// empty stream.
			return InterleaveWithBranch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals }));
		}
		public Flowable EvaluateSingleArgument2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a list of exactly one element: (a) passes and its element is matched, while
			// () and (a b) fail at once.
			if (!(exp != Compound.nil && exp.cdr == Compound.nil)) return KStream.theEmptyStream;
			return InterleaveWithPromise(exp.car, cframe, env, globals);
		}
		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame is captured before matching so the deferred alternative starts from the
			// same bindings as the first branch.
			Frame savedFrame = cframe;
			Flowable matches = null;
			matches = RequireKeywordThirteen(exp, cframe, env, globals);
			// interleave merges the KeywordThirteen result with a promise that is forced later, so
			// another pattern for the same expression is tried without being evaluated up front.
			return matches.interleave(new GenericPromise(this, 31, new object[] { exp, savedFrame, env, globals }));
		}
		public Flowable RequireKeywordSix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordSix))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordSeven(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordSeven))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordEight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordEight))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordNine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordNine))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordTen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordTen))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordEleven(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordEleven))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordTwelve(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordTwelve))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordThirteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordThirteen))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable InterleaveWithBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable matches = null;
			matches = RequireKeywordFifteen(exp, cframe, env, globals);
			// Same interleaving as InterleaveWithPromise, with KeywordFifteen as the eager branch
			// and a different internal function for the deferred one.
			return matches.interleave(new GenericPromise(this, 24, new object[] { exp, savedFrame, env, globals }));
		}
		public Flowable RequireKeywordFourteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordFourteen))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable RequireKeywordFifteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(Markers.KeywordFifteen))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable EvaluateDefinitionForm(Environment env, Globals globals)
		{
			// Applies the GetType variable to a one-element list holding the Expression value and
			// keeps only the first result as the subject to match.
			Sexp head = env.lookupVariable(SymbolNames.GetType).apply(env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			// The DollarArray pattern is tried first; its frame binds InternalType and Dims and is
			// adjoined to env so the tail can look them up.
			if ((match = ProcessBindingList(head, emptyFrame, env, globals)) != KStream.theEmptyStream){ return ExecuteSingleBindingTail(env.adjoin((Frame)match.getHead()), globals);}
            // Otherwise the head is bound as X; AddSingleBinding has no condition, so this branch
            // takes every head the DollarArray pattern rejects.
            if ((match = AddSingleBinding(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream){ return ExecuteBindingTail(env.adjoin((Frame)match.getHead()), globals);}
            return Globals.FALSE;
		}
		public Flowable ExecuteBindingTail(Environment env, Globals globals)
		{
			// forceAllSolutions runs the assignment eagerly, so ExpressionHandle holds the
			// GetHandle result for X before Arrow is applied to the one-element list of X.
			env.setVariable(SymbolNames.ExpressionHandle, MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.X))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.X).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable AddSingleBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Binds X to the whole expression without checking its shape.
			cframe = cframe.addBinding(new Binding(SymbolNames.X, expr));
			return cframe;
		}
		public Flowable ExecuteSingleBindingTail(Environment env, Globals globals)
		{
			// Same order as ExecuteBindingTail, but keyed on the InternalType bound by the
			// DollarArray match.
			env.setVariable(SymbolNames.ExpressionHandle, MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.InternalType))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.InternalType).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable ProcessBindingList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Passes the cdr of a DollarArray-checked expression on to binding; a null check
			// result fails the match.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarArray)) != null){ return BindFirstAndContinue(((Compound)exp).cdr, cframe, env, globals);}
            return KStream.theEmptyStream;
		}
		public Flowable BindFirstAndContinue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument is bound to InternalType and exp moves past it; for arguments
				// (t 2 3), InternalType is t and exp becomes (2 3).
				cframe = cframe.addBinding(new Binding(SymbolNames.InternalType, exp.car));
				exp = exp.cdr;
			}
			 else
			{
				// No arguments at all means the pattern fails.
				return KStream.theEmptyStream;
			}
			return BindSegmentVariable2(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Dims to a segment from exp up to nil, so in the example Dims covers (2 3); the
		/// assigned frame is also the returned value.
		/// </summary>
		public Flowable BindSegmentVariable2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.Dims, new SegmentAtom(exp, Compound.nil)));
        public Flowable EvaluateBindingsForm(Environment env, Globals globals)
		{
			// Only the first value of AType is matched; TryFunctorRule is tried before PassFrame,
			// and the first non-empty result decides which tail runs.
			Sexp head = env.lookupVariable(SymbolNames.AType).getHead();
			Flowable match = null;
			Frame emptyFrame = PairFrame.nil;
			if ((match = TryFunctorRule(head, emptyFrame, env, globals)) != KStream.theEmptyStream){ return ApplyRuleSet(env.adjoin((Frame)match.getHead()), globals);}
            if ((match = PassFrame(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream){ return EvaluateWithPairedResults(env.adjoin((Frame)match.getHead()), globals);}
            return Globals.FALSE;
		}
		public Flowable EvaluateWithPairedResults(Environment env, Globals globals)
		{
			// Both handle variables are set and forced in this order, so each holds its value
			// before Arrow is applied to the one-element list of AType.
			env.setVariable(SymbolNames.ATypeHandle, BuildTypeCheckResult(env, globals)).forceAllSolutions();
			env.setVariable(SymbolNames.TrueATypeWithoutTransCompleteName, ResolveDispatchTarget(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.AType).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		public Flowable ResolveDispatchTarget(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(SymbolNames.AType).getHead();
			Flowable match = null;
			// Types that AMHelper.isType accepts as VjPrimitiveType use the CompleteName member;
			// any other type falls to IdentityFrame, which always matches, and uses
			// GetCompleteName.
			if ((match = RequireType2(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return MUtils.theexecuting(new Compound(SymbolNames.CompleteName, Compound.nil), env.lookupVariable(SymbolNames.AType)).apply(Compound.nil, null, globals);
			}
			 else if ((match = IdentityFrame(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return MUtils.theexecuting(new Compound(SymbolNames.GetCompleteName, Compound.nil), env.lookupVariable(SymbolNames.AType)).apply(Compound.nil, null, globals);
			}
			 else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Accepts any expression by returning the frame unchanged, serving as the catch-all branch
		/// of ResolveDispatchTarget.
		/// </summary>
		public Flowable IdentityFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable RequireType2(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Fails with the empty stream unless expr is of the VjPrimitiveType type; binds
			// nothing on success.
			if (!(AMHelper.isType(SymbolNames.VjPrimitiveType, expr, env, globals))) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable BuildTypeCheckResult(Environment env, Globals globals)
		{
			Sexp head = env.lookupVariable(SymbolNames.AType).getHead();
			Flowable match = null;
			// RequireType decides the branch: a match uses the Handle member, otherwise
			// IdentityFrameSecond accepts any head and GetHandle is run with an empty argument
			// list.
			if ((match = RequireType(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return MUtils.theexecuting(new Compound(SymbolNames.Handle, Compound.nil), env.lookupVariable(SymbolNames.AType));
			}
			 else if ((match = IdentityFrameSecond(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.AType)).apply(Compound.nil, null, globals);
			}
			 else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Accepts any expression by returning the frame unchanged, serving as the catch-all branch
		/// of BuildTypeCheckResult.
		/// </summary>
		public Flowable IdentityFrameSecond(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    }
}
