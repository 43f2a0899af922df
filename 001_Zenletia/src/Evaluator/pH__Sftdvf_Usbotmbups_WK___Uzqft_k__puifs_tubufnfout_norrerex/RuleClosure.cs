/*
 * Implements four rule closures of a pattern-matching evaluator, and the id given to the
 * constructor chooses which one runs. apply matches its arguments against the selected rule's
 * pattern and evaluates that rule's body in the environment extended with the resulting frame.
 * When nothing matches, it falls back on the expression the caller supplied. The largest body, for
 * a CSharpSymbol argument, drives a statements-control value through InitNewBlock, ApplyChanges
 * and CloseBlock steps. It then splits the resulting TempBlock around the first item equal to
 * TargetException and splices the statements before that item into the embedded-comments form.
 * Lazy steps are GenericInternalFunction and GenericPromise objects that call back into call with
 * a numeric label and a saved state array.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
	/// <summary>
	/// Matchers return a Frame on success and KStream.theEmptyStream on failure; both are Flowable,
	/// so callers detect failure by reference comparison with theEmptyStream.
	/// </summary>
	public class RuleClosure : ClosureAtom
	{
		/// <returns>Flowable result</returns>
		public Flowable MatchUnitPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Matches an argument list of exactly one element; a nil list or one with two or more
			// elements fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (!exp.car.equalp((Sexp)StatementSymbols.CSharpSymbol))
				{
					// A typed expression also matches when its wrapped expression equals
					// CSharpSymbol, so the type annotation is ignored.
					if (!((Sexp)exp.car).typedExpressionp() || !((Sexp)exp.car).getExpression().equalp((Sexp)StatementSymbols.CSharpSymbol))
					{
						return KStream.theEmptyStream;
					}
				}
				// The pattern binds nothing, so success yields the empty frame.
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <returns>Flowable result</returns>
		public Flowable ExecuteRuleBody(Environment env, Globals globals)
		{
			// The statements-control value is driven in a fixed order: InitNewBlock here, then
			// ApplyChanges, then CloseBlock. Each call is forced with forceAllSolutions so its
			// effects happen at once rather than whenever a lazy stream is read.
			MUtils.theexecuting(new Compound((Sexp)StatementSymbols.InitNewBlockSymbol, (Compound)Compound.nil), env.lookupVariable(StatementSymbols.StatementsControlSymbol)).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.TargetExceptionSymbol, env.lookupVariable(StatementSymbols.ArrowSymbol).apply(env.lookupVariable(StatementSymbols.ParameterSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.ResultantBlockSymbol, MUtils.theexecuting(new Compound((Sexp)StatementSymbols.ApplyChangesSymbol, (Compound)Compound.nil), env.lookupVariable(StatementSymbols.StatementsControlSymbol)).apply(env.lookupVariable(StatementSymbols.TargetExceptionSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			MUtils.theexecuting(new Compound((Sexp)StatementSymbols.CloseBlockSymbol, (Compound)Compound.nil), env.lookupVariable(StatementSymbols.StatementsControlSymbol)).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.GeneratedEwisSymbol, ExecuteAlternativeRule(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.NewMigratedEmbeddedCommentsSymbol, SelectRuleBranch(env, globals))).forceAllSolutions();
			// Returns CatchMarker applied to three arguments: TargetException, Arrow of Block, and
			// the rewritten embedded comments.
			return env.lookupVariable(StatementSymbols.CatchMarkerSymbol).apply(env.lookupVariable(StatementSymbols.TargetExceptionSymbol).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.ArrowSymbol).apply(env.lookupVariable(StatementSymbols.BlockSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.NewMigratedEmbeddedCommentsSymbol).cross(Compound.consFunc, Compound.nil))), null, globals);
		}

		/// <returns>Flowable result</returns>
		public Flowable SelectRuleBranch(Environment env, Globals globals)
		{
			// Only the first solution of Arrow applied to the current embedded comments is
			// examined.
			Sexp branch = env.lookupVariable(StatementSymbols.ArrowSymbol).apply(env.lookupVariable(StatementSymbols.GetEmbeddedCommentsSymbol).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable matchresult1 = null;
			Frame cframe1 = PairFrame.nil;
			// First alternative: the branch is an EmbeddedCommentsMarker form with exactly three
			// arguments.
			if ((matchresult1 = MatchFunctorRule(branch, cframe1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult1.getHead());
				// Rebuilds the marker form, replacing its first part with Segment applied to that
				// part joined with GeneratedEwis by appendFunc; the second and third parts are
				// kept. For example, parts (s1, s2, s3) with GeneratedEwis g become (Segment of s1
				// and g, s2, s3).
				return env.lookupVariable(StatementSymbols.EmbeddedCommentsMarkerSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.EmbeddedSegment1Symbol).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.GeneratedEwisSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.EmbeddedSegment2Symbol).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.EmbeddedSegment3Symbol).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else
			{
				// BindRuleResult binds X to the branch unconditionally, so a branch that is not a
				// marker form is returned unchanged.
				if ((matchresult1 = BindRuleResult(branch, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)matchresult1.getHead());
					return env.lookupVariable(StatementSymbols.XSymbol);
				}
			}
			return Globals.FALSE;
		}

		/// <returns>Flowable result</returns>
		public Flowable BindRuleResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Catch-all pattern that binds X to the whole expression and never fails.
			cframe = cframe.addBinding(new Binding(StatementSymbols.XSymbol, (Flowable)expr));
			return cframe;
		}

		/// <returns>Flowable result</returns>
		public Flowable MatchFunctorRule(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null unless exp is a form built on
			// EmbeddedCommentsMarkerSymbol; on success its cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)StatementSymbols.EmbeddedCommentsMarkerSymbol)) != null)
			{
				return BindTripleRule(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <returns>Flowable result</returns>
		public Flowable BindTripleRule(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly three arguments bind EmbeddedSegment1, 2 and 3 in order; any other count
			// fails.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.EmbeddedSegment1Symbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(StatementSymbols.EmbeddedSegment2Symbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(StatementSymbols.EmbeddedSegment3Symbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <returns>Flowable result</returns>
		public Flowable ExecuteAlternativeRule(Environment env, Globals globals)
		{
			// Only the first solution of ResultantBlock is examined.
			Sexp block = env.lookupVariable(StatementSymbols.ResultantBlockSymbol).getHead();
			Flowable matchresult1 = null;
			Frame cframe1 = PairFrame.nil;
			// If the block is a TempBlock form whose body contains an item equal to
			// TargetException, the result is PreStats, the statements before that item.
			if ((matchresult1 = MatchAlternativeFunctor(block, cframe1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult1.getHead());
				return env.lookupVariable(StatementSymbols.PreStatsSymbol);
			}
			else
			{
				// Otherwise X is bound to the block and the result is Segment applied to no
				// arguments; the block itself is not used.
				if ((matchresult1 = BindAlternativeResult(block, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)matchresult1.getHead());
					return env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals);
				}
			}
			return Globals.FALSE;
		}

		/// <returns>Flowable result</returns>
		public Flowable BindAlternativeResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.XSymbol, (Flowable)expr));
			return cframe;
		}

		/// <returns>Flowable result</returns>
		public Flowable MatchAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a form built on TempBlockSymbol and passes its argument list to the
			// segment search.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)StatementSymbols.TempBlockSymbol)) != null)
			{
				return MatchAlternativeBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <returns>Flowable result</returns>
		public Flowable MatchAlternativeBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Starts with the segment start and the current position both at the first argument,
			// so PreStats begins empty.
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <returns>Flowable result</returns>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame from before PreStats is bound is kept, so a later continuation can bind a
			// fresh segment.
			Frame cframe1 = cframe;
			Flowable xter = null;
			// The SegmentAtom spans from iseg up to the current position, and setEnd in the loop
			// extends it by one item per step. Because the frame holds this same object, PreStats
			// covers the items skipped so far. Example: for body (a b T c) with TargetException T,
			// the search fails at a and b and matches at T with PreStats (a b).
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(StatementSymbols.PreStatsSymbol, (Flowable)segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				// The first position whose item matches ends the loop, and its solutions come
				// first in the stream.
				if ((xter = MatchSequenceItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable planet = xter;
					RuleClosure closure = this;
					int label = 2;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = cframe1;
					state[3] = env;
					state[4] = globals;
					// Label 2 defers the search past this position, resuming at exp.cdr with the
					// saved frame. Later matches, such as the second T in (a T b T), are then
					// produced lazily and interleaved with the first.
					return planet.interleave((Forzable)new GenericPromise(closure, label, state));
				}
			}
			// Reached only with exp at nil, where MatchSequenceItem returns the empty stream, so a
			// body with no matching item fails.
			return MatchSequenceItem(exp, cframe, env, globals);
		}

		/// <returns>Flowable result</returns>
		public Flowable MatchSequenceItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// X is bound to the current item, and the frame survives only if Equal of X and
				// TargetException holds.
				Flowable result = ApplyMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals);
				RuleClosure closure = this;
				int label = 1;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// Label 1 continues each surviving frame by binding PostStats to the items after
				// the matched one.
				return result.flatmap((InternalFunction)new GenericInternalFunction(closure, label, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <returns>Flowable result</returns>
		public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}

		/// <returns>Flowable result</returns>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// PostStats spans from exp to the end of the list; iseg is not consulted.
			return cframe = cframe.addBinding(new Binding(StatementSymbols.PostStatsSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <returns>Flowable result</returns>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable straggle = null;
			// Evaluates the Equal test with the frame's bindings visible.
			straggle = ExtendEnvironment(env.adjoin((Frame)matchresult), globals);
			if (straggle == KStream.theEmptyStream)
			{
				straggle = KStream.theEmptyStream;
			}
			else
			{
				// A single solution decides directly: anything other than FALSE keeps the frame,
				// and FALSE drops it.
				if (straggle.isSingletonStream())
				{
					if (straggle != Globals.FALSE)
					{
						straggle = matchresult;
					}
					else
					{
						straggle = KStream.theEmptyStream;
					}
				}
				else
				{
					Flowable ectoplasm = straggle;
					RuleClosure closure = this;
					int label = 0;
					object[] state = new object[1];
					state[0] = matchresult;
					// For several solutions, label 0 yields the frame once per solution that is
					// not FALSE, so the same frame may repeat.
					straggle = ectoplasm.flatmap((InternalFunction)new GenericInternalFunction(closure, label, state));
				}
			}
			return straggle;
		}

		/// <returns>Flowable result</returns>
		public Flowable ExtendEnvironment(Environment env, Globals globals)
		{
			// Applies Equal to the list (X, TargetException), both looked up in the extended
			// environment.
			return env.lookupVariable(StatementSymbols.EqualSymbol).apply(env.lookupVariable(StatementSymbols.XSymbol).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.TargetExceptionSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <returns>Flowable result</returns>
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.XSymbol, (Flowable)exp));
			return cframe;
		}

		/// <returns>Flowable result</returns>
		public Flowable MatchEmptyPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Same one-argument shape test as MatchUnitPattern, but against Vb7Symbol.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (!exp.car.equalp((Sexp)StatementSymbols.Vb7Symbol))
				{
					if (!((Sexp)exp.car).typedExpressionp() || !((Sexp)exp.car).getExpression().equalp((Sexp)StatementSymbols.Vb7Symbol))
					{
						return KStream.theEmptyStream;
					}
				}
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <returns>Flowable result</returns>
		public Flowable BuildResultStream(Environment env, Globals globals)
		{
			// Builds CatchMarker applied to (Arrow of Parameter and Catch, Arrow of Block).
			// CatchSymbol itself is passed as a literal here, not looked up as a variable.
			return env.lookupVariable(StatementSymbols.CatchMarkerSymbol).apply(env.lookupVariable(StatementSymbols.ArrowSymbol).apply(env.lookupVariable(StatementSymbols.ParameterSymbol).cross(Compound.consFunc, ((Sexp)StatementSymbols.CatchSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.ArrowSymbol).apply(env.lookupVariable(StatementSymbols.BlockSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <returns>Flowable result</returns>
		public Flowable LookupResultVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(StatementSymbols.EmbeddedCommentsSymbol);
		}

		/// <returns>Flowable result</returns>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Accepts exactly one argument and binds it to Comments.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.CommentsSymbol, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <returns>Flowable result</returns>
		public Flowable SetResultVariable(Environment env, Globals globals)
		{
			// Assigns EmbeddedComments from Comments and forces the assignment before the updated
			// value is read back and returned.
			env.setVariable(StatementSymbols.EmbeddedCommentsSymbol, env.lookupVariable(StatementSymbols.CommentsSymbol)).forceAllSolutions();
			return env.lookupVariable(StatementSymbols.EmbeddedCommentsSymbol);
		}

		/// <returns>Flowable result</returns>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable temp = null;
			// Resumes a deferred step. The label is the one stored by the code that created the
			// GenericInternalFunction or GenericPromise, and state holds the values it saved.
			switch (label)
			{
				// Filter from ApplyMatchResult: arg is one Equal solution, and state[0] is the
				// frame to keep.
				case 0:
				{
					if (arg != Globals.FALSE)
					{
						temp = ((Flowable)state[0]);
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				}
				// After an item matched, arg is the frame and state[0] is the rest of the list,
				// which becomes PostStats.
				case 1:
				{
					temp = MatchSegmentStart(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
					break;
				}
				case 2:
				{
					// Promise from MatchSegmentSequence: restarts the search one item past the
					// matched position, with the original segment start and the frame saved before
					// PreStats was bound.
					temp = MatchSegmentSequence(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
					break;
				}
			}
			return temp;
		}

		/// <summary>
		/// Selects which pattern and body apply runs. Id 0 sets the embedded comments from one
		/// argument, 1 reads them with no arguments, 2 matches Vb7Symbol and 3 matches
		/// CSharpSymbol.
		/// </summary>
		private int closureid =  0;
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid =  cid;
		}
		/// <returns>Flowable result</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable temp = null;
			Flowable result = null;
			// Each case runs its pattern matcher on args and, on success, evaluates the body in
			// env extended with the first frame.
			switch (closureid)
			{
				case 3:
				{
					result = MatchUnitPattern(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						temp = ExecuteRuleBody(env.adjoin((Frame)result.getHead()), globals);
					}
					break;
				}
				case 2:
				{
					result = MatchEmptyPattern(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						temp = BuildResultStream(env.adjoin((Frame)result.getHead()), globals);
					}
					break;
				}
				case 1:
				{
					if (args == Compound.nil)
					{
						result = PairFrame.nil;
						temp = LookupResultVariable(env.adjoin((Frame)result.getHead()), globals);
					}
					else
					{
						result = KStream.theEmptyStream;
					}
					break;
				}
				case 0:
				{
					result = BindSingleArgument(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						temp = SetResultVariable(env.adjoin((Frame)result.getHead()), globals);
					}
					break;
				}
			}
			// No pattern matched. If exp is CallXOperatorSymbol (compared by reference), the empty
			// stream is returned; any other symbol is returned as the result. Anything else raises
			// UnknownErrorException with exp's text, or "Out of the language" when exp is null.
			if (result == KStream.theEmptyStream)
			{
				if (exp == StatementSymbols.CallXOperatorSymbol)
				{
					temp = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						temp = exp;
					}
					else
					{
						throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
					}
				}
			}
			return temp;
		}
	}
}
