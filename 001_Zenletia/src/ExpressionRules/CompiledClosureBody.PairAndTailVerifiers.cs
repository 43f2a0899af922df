/*
 * Matches parts of an s-expression against frames of variable bindings and filters the resulting
 * frames through predicates, producing streams of the frames that survive. Each rule has the same
 * shape: a Bind method adds one binding to the frame, and a Verify or Continue method evaluates a
 * predicate in the environment extended by that frame. Depending on the predicate's result, the
 * frame is kept, dropped, or handed to a numbered GenericInternalFunction together with the frame.
 * CheckFunctorMatch and CheckFunctorTail first check the expression's functor against Epair, then
 * walk its argument list, binding P2, P3 and P1Modif along the way. Alternatives are combined
 * lazily through interleave over GenericPromise objects and through flatmap.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.ExpressionRules
{
	public partial class CompiledClosureBody : ClosureAtom
	{
		/// <summary>
		/// Accepts only a list of exactly two elements: the first is bound to P2 and the second to
		/// P3, which must then equal zero. For example, (x 0) yields a frame with P2=x and P3=0,
		/// while nil, (x) and (x 0 y) yield the empty stream.
		/// </summary>
		public Flowable MatchBindingPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list fails before any binding is made; cframe is reassigned only locally,
			// so the caller's variable keeps its frame.
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.P2, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The cdr test rejects lists longer than two, so after P2 the remainder must be a
			// one-element list.
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
				return VerifyMatchResult(BindFrameValue(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Filters one candidate frame with ApplyAssertion, and an empty input stays empty without
		/// evaluating anything.
		/// </summary>
		public Flowable VerifyMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			 else
			{
				Flowable result = null;
				// The predicate runs in env extended with the candidate frame, so P3 resolves to
				// the value that BindFrameValue just added.
				result = ApplyAssertion(env.adjoin((Frame) matchresult), globals);
				// An empty predicate stream drops the frame. A singleton that is the FALSE object
				// itself drops it, and any other singleton keeps the original frame. A longer
				// stream is flatmapped through internal function 42, which receives the frame.
				if ((object) result == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				 else if (result.isSingletonStream())
					if ((object) result != (object) Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 42, matchresult));
				return result;
			}
		}

		public Flowable ApplyAssertion(Environment env, Globals globals)
		{
			// Builds the argument list (P3 0) by consing the looked-up P3 onto a one-element list
			// holding the literal Zero, then applies whatever EqualP is bound to in env.
			return env.lookupVariable(SymbolAtoms.EqualP).apply(env.lookupVariable(SymbolAtoms.P3).cross(Compound.consFunc, ((Sexp) LiteralAtoms.Zero).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Returns the frame produced by adding P3 = exp; the frame itself serves as the Flowable,
		/// and the Verify methods cast it back to Frame.
		/// </summary>
		public Flowable BindFrameValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.P3, exp));
			return cframe;
		}

		/// <summary>
		/// Yields the frames where exp, bound to P1Modif, passes ApplyPairedQuery, interleaved with
		/// a lazily forced stream from GenericPromise 41, which captures exp and the frame as it
		/// was before binding.
		/// </summary>
		public Flowable InterleaveDelayedMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable strm1 = null;
			strm1 = ContinueAfterVerify(BindExpressionValue(exp, cframe, env, globals), env, globals);
			return strm1.interleave(new GenericPromise(this, 41, exp, cframe1, env, globals));
		}

		/// <summary>
		/// Binds exp to P1Modif and keeps the frame only if ApplyExecutingQuery accepts it.
		/// </summary>
		public Flowable MatchAndVerify(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return VerifyMatchWithGuard(BindQueryValue(exp, cframe, env, globals), env, globals);
		}

		/// <summary>
		/// Uses the same keep, drop or flatmap decision as VerifyMatchResult, with
		/// ApplyExecutingQuery as the predicate and internal function 40 for multi-element results.
		/// </summary>
		public Flowable VerifyMatchWithGuard(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			 else
			{
				Flowable result = null;
				result = ApplyExecutingQuery(env.adjoin((Frame) matchresult), globals);
				if ((object) result == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				 else if (result.isSingletonStream())
					if ((object) result != (object) Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 40, matchresult));
				return result;
			}
		}

		public Flowable ApplyExecutingQuery(Environment env, Globals globals)
		{
			// Calls GetHandle with no arguments on the P1Modif value through theexecuting, then
			// applies StInheritsP to that result and the JavaAwtFrameHandle variable.
			return env.lookupVariable(SymbolAtoms.StInheritsP).apply(MUtils.theexecuting(new Compound((Sexp) SymbolAtoms.GetHandle, Compound.nil), env.lookupVariable(SymbolAtoms.P1Modif)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.JavaAwtFrameHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindQueryValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.P1Modif, exp));
			return cframe;
		}

		/// <summary>
		/// Uses the same decision pattern with ApplyPairedQuery and internal function 39;
		/// InterleaveDelayedMatch feeds it the frame with P1Modif bound.
		/// </summary>
		public Flowable ContinueAfterVerify(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			 else
			{
				Flowable result = null;
				result = ApplyPairedQuery(env.adjoin((Frame) matchresult), globals);
				if ((object) result == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				 else if (result.isSingletonStream())
					if ((object) result != (object) Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 39, matchresult));
				return result;
			}
		}

		public Flowable ApplyPairedQuery(Environment env, Globals globals)
		{
			// Tests whether P1Modif equals the value returned by calling NullType with an empty
			// argument list.
			return env.lookupVariable(SymbolAtoms.EqualP).apply(env.lookupVariable(SymbolAtoms.P1Modif).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.NullType).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindExpressionValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.P1Modif, exp));
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp fails the Epair functor check; otherwise
		/// the cdr of its result, the argument list, is matched.
		/// </summary>
		public Flowable CheckFunctorMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
				return MatchArgumentList(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The argument list must start with an element equalp to FileDialogClassName and have at
		/// least one more element. For (L a b c), with L that literal, a goes through
		/// InterleaveTailMatch, and each resulting frame is flatmapped with internal function 38,
		/// which receives (b c).
		/// </summary>
		public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil && exp.car.equalp((Sexp) LiteralAtoms.FileDialogClassName))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if ((object) exp != (object) Compound.nil)
				return InterleaveTailMatch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Mirrors MatchBindingPair, except that the P3 element must equal one: (x 1) passes, while
		/// (x 0) is dropped by VerifyTailMatch.
		/// </summary>
		public Flowable MatchBoundPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.P2, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil)
				return VerifyTailMatch(BindTailValue(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same decision pattern with ApplyTailAssertion and internal function 37.
		/// </summary>
		public Flowable VerifyTailMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			 else
			{
				Flowable result = null;
				result = ApplyTailAssertion(env.adjoin((Frame) matchresult), globals);
				if ((object) result == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				 else if (result.isSingletonStream())
					if ((object) result != (object) Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 37, matchresult));
				return result;
			}
		}

		public Flowable ApplyTailAssertion(Environment env, Globals globals)
		{
			// Applies EqualP to the argument list (P3 1), built the same way as in ApplyAssertion.
			return env.lookupVariable(SymbolAtoms.EqualP).apply(env.lookupVariable(SymbolAtoms.P3).cross(Compound.consFunc, ((Sexp) LiteralAtoms.One).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindTailValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.P3, exp));
			return cframe;
		}

		/// <summary>
		/// Mirrors InterleaveDelayedMatch, using ContinueTailBinding as the first stream and
		/// GenericPromise 36 for the delayed alternative.
		/// </summary>
		public Flowable InterleaveTailMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe1 = cframe;
			Flowable strm1 = null;
			strm1 = ContinueTailBinding(BindPairedTail(exp, cframe, env, globals), env, globals);
			return strm1.interleave(new GenericPromise(this, 36, exp, cframe1, env, globals));
		}

		/// <summary>
		/// Binds exp to P1Modif and keeps the frame only if ApplyExecutingTail accepts it.
		/// </summary>
		public Flowable MatchFirstTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return VerifyFirstTail(BindFirstTailValue(exp, cframe, env, globals), env, globals);
		}

		/// <summary>
		/// Uses the same decision pattern with ApplyExecutingTail and internal function 35.
		/// </summary>
		public Flowable VerifyFirstTail(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			 else
			{
				Flowable result = null;
				result = ApplyExecutingTail(env.adjoin((Frame) matchresult), globals);
				if ((object) result == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				 else if (result.isSingletonStream())
					if ((object) result != (object) Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 35, matchresult));
				return result;
			}
		}

		public Flowable ApplyExecutingTail(Environment env, Globals globals)
		{
			// Evaluates the same StInheritsP test on GetHandle of P1Modif as ApplyExecutingQuery.
			return env.lookupVariable(SymbolAtoms.StInheritsP).apply(MUtils.theexecuting(new Compound((Sexp) SymbolAtoms.GetHandle, Compound.nil), env.lookupVariable(SymbolAtoms.P1Modif)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.JavaAwtFrameHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindFirstTailValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.P1Modif, exp));
			return cframe;
		}

		/// <summary>
		/// Uses the same decision pattern with ApplyPairedTail and internal function 34.
		/// </summary>
		public Flowable ContinueTailBinding(Flowable matchresult, Environment env, Globals globals)
		{
			if ((object) matchresult == (object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			 else
			{
				Flowable result = null;
				result = ApplyPairedTail(env.adjoin((Frame) matchresult), globals);
				if ((object) result == (object) KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				 else if (result.isSingletonStream())
					if ((object) result != (object) Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction(this, 34, matchresult));
				return result;
			}
		}

		public Flowable ApplyPairedTail(Environment env, Globals globals)
		{
			// Evaluates the same NullType equality test as ApplyPairedQuery.
			return env.lookupVariable(SymbolAtoms.EqualP).apply(env.lookupVariable(SymbolAtoms.P1Modif).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.NullType).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindPairedTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.P1Modif, exp));
			return cframe;
		}

		/// <summary>
		/// Performs the same Epair functor check as CheckFunctorMatch, but hands the argument list
		/// to EvaluateQuery with the unchanged frame.
		/// </summary>
		public Flowable CheckFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
				return EvaluateQuery(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	} // class CompiledClosureBody
} // namespace Zenletia.ExpressionRules
