/*
 * Pattern-matching helpers on a partial closure class. Each Match or Bind method takes an
 * s-expression and a frame, and returns either a frame with added bindings or
 * KStream.theEmptyStream; callers compare against that empty stream to decide whether a clause
 * applied. EvalNot, EvalAssertionBody and EvalQuery look up an expression, try patterns in a fixed
 * order, and adjoin the first frame of the first successful match to the environment. Segment
 * patterns walk a list one tail at a time, binding a SegmentAtom prefix, and interleave the first
 * success with a promise that resumes the walk later. InitRules applies looked-up procedures and
 * stores a rebuilt list in NewModifiers.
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

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	public partial class AmbClosureAtom : ClosureAtom
	{
		
		/// <summary>
		/// A symbolic argument raises an error, and any other value, FALSE included, comes back as
		/// it is.
		/// </summary>
		public Flowable ReduceCondition2(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
					throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
					return Globals.FALSE;
			return arg;
		}
		
		public Flowable EvalNot(Environment env, Globals globals)
		{
			// The expression to test is the head of the stream produced by executing a BlocksStack
			// call against the StatementsControl value.
			Sexp expr = MUtils.theexecuting(new Compound(SymbolRegistry.BlocksStackSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).getHead();
			Flowable frame;
			Frame cframe = PairFrame.nil;
			// A match result is a stream of frames, and getHead takes its first solution; failure
			// is detected by reference comparison with the shared empty stream.
			if ((frame = MatchSegment(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return Globals.TRUE;
			}
			else if ((frame = MatchAbsent(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Hands back the given frame unchanged, with no test on the expression.
		/// </summary>
		public Flowable MatchAbsent(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom can match; its covered elements are matched as a list.
			if (exp is SegmentAtom)
					return MatchCompound2(((SegmentAtom) exp).segmentValue(), cframe,env,globals);
			else
					return KStream.theEmptyStream;
		}
		
		public Flowable MatchCompound2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The head element must pass MatchFunctor; each resulting frame is then fed, with the
			// remaining tail, into an internal continuation through flatmap. An empty list yields
			// no match.
			if (exp != Compound.nil)
			{
				Flowable res = MatchFunctor(exp.car, cframe, env, globals);
				return res.flatmap(new GenericInternalFunction(this, 49, new object[] { exp.cdr, env, globals }));
			}
			else
					return KStream.theEmptyStream;
		}
		
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment2(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Binds RestBlocks to the whole of exp, from its start to the end of the list; for (a b)
		/// the bound segment spans a and b.
		/// </summary>
		public Flowable BindSegment2(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestBlocksSymbol, new SegmentAtom(exp, Compound.nil))
				);
		}
		
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means no match. Otherwise the cdr of the returned
			// compound, its arguments, is matched as a sequence.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.BagSymbol)) != null)
					return MatchSequence(((Compound) exp).cdr,cframe,env,globals);
			else
					return KStream.theEmptyStream;
		}
		
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSequenceInterleaved(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Rest is bound to a segment that starts at iseg and ends at exp. The loop advances exp
		/// and moves that end with it, so Rest grows as the single-element test is tried at each
		/// later tail. For (x move), the first tail fails because it has two elements, and the
		/// second, (move), succeeds.
		/// </summary>
		public Flowable MatchSequenceInterleaved(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			Frame parentframe = cframe;
			Flowable res = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, seg)
				);
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
        if ((res = MatchSingleton(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          // On the first success, the remaining split points are not explored now; the promise
          // captures the current tail, the start and the parent frame, and its results are
          // interleaved with this one.
          return res.interleave(new GenericPromise(this, 48, new object[] { exp, iseg, parentframe, env, globals })
				);
        }
        // The loop only ends here when exp is nil, and MatchSingleton then returns the empty
        // stream.
        return MatchSingleton(exp,cframe,env,globals);
		}
		
		public Flowable MatchSingleton(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a one-element list whose element is the Move symbol, either bare
			// or as the expression inside a typed expression.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (!exp.car.equalp(SymbolRegistry.MoveSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(SymbolRegistry.MoveSymbol))
						return KStream.theEmptyStream;
				return cframe;
			}
			else
					return KStream.theEmptyStream;
		}
		
		public Flowable InitRules(Environment env, Globals globals)
		{
			// Applies MapSegment to a new closure and the PatternFieldDecls value, and forces
			// every solution so that the whole stream is run before the next step.
			env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply((new AmbClosureAtom(11, env, globals)).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.PatternFieldDeclsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// NewModifiers becomes Segment applied to a list that starts with the result of
			// calling Static with no arguments and continues with the current NewModifiers, joined
			// by appendFunc.
			return env.setVariable(SymbolRegistry.NewModifiersSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.StaticSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.NewModifiersSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals));
		}
		
		public Flowable BindSingleArg(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Binds Field only when exp holds exactly one element; any other length gives the
			// empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.FieldSymbol, exp.car)
					);
				return cframe;
			}
			else
					return KStream.theEmptyStream;
		}
		
		public Flowable EvalAssertion(Environment env, Globals globals)
		{
			return EvalAssertionBody(env,globals);
		}
		
		public Flowable EvalAssertionBody(Environment env, Globals globals)
		{
			// The first element of Field's value is matched. A field declaration with at least one
			// argument leads to AddPreStats being executed with a warning built from
			// LogFieldConvertedToStatic1191 and the bound Name. Any other expression reaches
			// MatchNothing and gives nil.
			Sexp expr = env.lookupVariable(SymbolRegistry.FieldSymbol).getHead();
			Flowable frame;
			Frame cframe = PairFrame.nil;
			if ((frame = MatchHeadFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return MUtils.theexecuting(new Compound(SymbolRegistry.AddPreStatsSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.PrintWarningSymbol).apply(env.lookupVariable(SymbolRegistry.LogFieldConvertedToStatic1191Symbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((frame = MatchNothing(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		public Flowable MatchNothing(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FieldDeclSymbol)) != null)
					return MatchArgs(((Compound) exp).cdr,cframe,env,globals);
			else
					return KStream.theEmptyStream;
		}
		
		public Flowable MatchArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (fielddecl foo a b), Name is bound to foo and Rest to the segment (a b). A
			// declaration with no arguments fails.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car)
					);
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRest(exp, exp, cframe,env,globals);
		}
		
		public Flowable BindRest(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil))
				);
		}
		
		/// <summary>
		/// Works as a negation: the frame passes through unchanged only when MatchSegmentOf finds
		/// no match.
		/// </summary>
		public Flowable ExpectNoMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (MatchSegmentOf(expr,cframe,env,globals) != KStream.theEmptyStream)
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchSegmentOf(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
					return MatchSegmentTail(((SegmentAtom) exp).segmentValue(), cframe,env,globals);
			else
					return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentAll(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Follows the same scheme as MatchSequenceInterleaved, but binds M1 to the prefix that
		/// comes before an element matched by MatchSegmentFirst.
		/// </summary>
		public Flowable MatchSegmentAll(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			Frame parentframe = cframe;
			Flowable res = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.M1Symbol, seg)
				);
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
        if ((res = MatchSegmentFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          return res.interleave(new GenericPromise(this, 47, new object[] { exp, iseg, parentframe, env, globals })
				);
        }
        return MatchSegmentFirst(exp,cframe,env,globals);
		}
		
		public Flowable MatchSegmentFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable res = MatchFunctorHead2(exp.car, cframe, env, globals);
				// After a head that matches, the rest of the list goes to an internal continuation
				// with the same environment and globals.
				return res.flatmap(new GenericInternalFunction(this, 46, new object[] { exp.cdr, env, globals }));
			}
			else
					return KStream.theEmptyStream;
		}
		
		public Flowable BindSegmentTail3(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindSegmentRest(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.M2Symbol, new SegmentAtom(exp, Compound.nil))
				);
		}
		
		public Flowable MatchFunctorHead2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The element has to carry the Static functor, and MatchEmptyEnd then requires that it
			// has no arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StaticSymbol)) != null)
					return MatchEmptyEnd(((Compound) exp).cdr,cframe,env,globals);
			else
					return KStream.theEmptyStream;
		}
		
		public Flowable MatchEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
					return cframe;
			return KStream.theEmptyStream;
		}
		
		public Flowable EvalQuery(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolRegistry.NewFieldDeclsSymbol).getHead();
			Flowable frame;
			Frame cframe = PairFrame.nil;
			// Four clauses are tried in order on the first element of NewFieldDecls. The first
			// whose matcher returns a non-empty stream wins, and its first frame extends the
			// environment passed to that clause's handler.
			if ((frame = EvaluateWithContinuation(expr, cframe, env, globals)) != KStream.theEmptyStream)
				return Evaluate(env.adjoin((Frame) frame.getHead()), globals);
			else if ((frame = MatchAlternative(expr, cframe, env, globals)) != KStream.theEmptyStream)
				return EvaluateAlternative(env.adjoin((Frame) frame.getHead()), globals);
			else if ((frame = MatchSegmentAtom3(expr, cframe, env, globals)) != KStream.theEmptyStream)
				return ApplyRuleSet(env.adjoin((Frame) frame.getHead()), globals);
			else if ((frame = BindQuery(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				// The fallback clause binds Else to the whole expression, so the query result is
				// the expression itself.
				return env.lookupVariable(SymbolRegistry.ElseSymbol);
			}
			return Globals.FALSE;
		}
		
		public Flowable BindQuery(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Always adds the binding, so this matcher never fails on its own.
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ElseSymbol, expr)
				);
			return cframe;
		}
	}
}
