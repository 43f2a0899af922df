/*
 * RuleClosure6 is a rule closure that picks its body by `closureid`. With id 1, `apply` first
 * matches the argument list. That list must hold one head value followed only by argument-free
 * `WithoutMapShift` forms. The code then builds an `Epair` value and matches it against a pattern
 * that searches a list for `Name`. If that pattern matches, it records a warning statement and
 * builds an enclosing-instances list. If it fails, it falls back to a fresh closure with id 2,
 * whose body defines `Temp` and branches on it. Partial matches that may have several solutions
 * are resumed later through `call`, and `ifinternalfunction` branches are resolved through
 * `ifmethod`, using the numeric labels stored in each continuation.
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
namespace Zenletia.JLCA.LogicRules
{
	/// <summary> class that represents a closure</summary>
	public class RuleClosure6:ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the `ifinternalfunction` objects built in `DefineVariables`. Labels
		/// 1671/1672 are the two outcomes of the `EmptySegmentPredicate` test, and 1673/1674 are
		/// the two outcomes of the `NullPredicate` test. Any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 1673:  result = env.lookupVariable(SymbolCatalog.Temp);
					break;
				
				case 1674:  result = env.lookupVariable(SymbolCatalog.DotNameCorrection).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				
				case 1671:  result = Compound.nil;
					break;
				
				case 1672:  result = env.lookupVariable(SymbolCatalog.MtMap).apply(env.lookupVariable(SymbolCatalog.Self).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				}
			return result;
		}
		/// <summary>
		/// Binds the first argument to `TlSymbol` and matches the rest as a sequence. An empty
		/// argument list fails with the empty stream.
		/// </summary>
		public virtual Flowable  BindHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.TlSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return MatchSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Every remaining item must match `MatchItem`, or `CompleteMatch` sees a non-nil tail and
		/// fails. `WithoutMapOpt` is bound to a segment starting at `iseg`, and that segment is
		/// widened with `setEnd` after each consumed item. When the whole list matches, it
		/// therefore covers all the items.
		/// </summary>
		public virtual Flowable  MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable candidate = null;
			SegmentAtom currentSegment = new SegmentAtom(iseg, exp);
			cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.WithoutMapOpt, (Flowable) currentSegment));
			while (exp != Compound.nil)
			{
				if ((candidate = MatchItem(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single solution is carried on in the loop. With several solutions, the
					// rest of the list is matched once per frame through continuation label 1 in
					// `call`.
					if (candidate.isSingletonStream())
						cframe = (Frame) candidate.getHead();
					else
					{
						candidate = candidate.flatmap(new GenericInternalFunction(this, 1, new Object[]{exp, iseg, env, globals}));
						return candidate;
					}
				}
				else
					return CompleteMatch(exp, cframe, env, globals);
				currentSegment.setEnd(exp);
			}
			return CompleteMatch(exp, cframe, env, globals);
		}
		public virtual Flowable  MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTail(exp, cframe, env, globals);
		}
		public virtual Flowable  CompleteMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when the item is a `WithoutMapShift` functor form with no arguments,
		/// because `CompleteFunctorMatch` rejects any leftover tail.
		/// </summary>
		public virtual Flowable  MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.WithoutMapShift)) != null)
				return CompleteFunctorMatch(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public virtual Flowable  CompleteFunctorMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public virtual Flowable  EvaluateAlternatives(Environment env, Globals globals)
		{
			return EvaluateQuery(env, globals);
		}
		/// <summary>
		/// Builds `Epair` from the `LeftSide` object's response to `GetCompleteName` and from
		/// `InnerClassStackComplete`, then takes the head of that stream as the value to match.
		/// </summary>
		public virtual Flowable  EvaluateQuery(Environment env, Globals globals)
		{
			Sexp temp = env.lookupVariable(SymbolCatalog.Epair).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetCompleteName, Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.InnerClassStackComplete).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if ((result = MatchHeadPattern(temp, cframe, env, globals)) != KStream.theEmptyStream)
				return ProduceResults(env.adjoin((Frame) result.getHead()), globals);
			else if ((result = PassThroughFrame(temp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return ((Sexp) new RuleClosure6(2, env, globals)).apply(Compound.nil, null, globals);
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Defines `Temp` and forces all its solutions, so the definition is fully evaluated before
		/// `Temp` is read on the next line. The result is then either `Temp` itself (label 1673) or
		/// `DotNameCorrection` applied to `Arrow` of `Name` (label 1674), depending on
		/// `NullPredicate`.
		/// </summary>
		public virtual Flowable  DefineVariables(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.EmptySegmentPredicate).apply(env.lookupVariable(SymbolCatalog.WithoutMapOpt).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1672, 1671, this, env, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1674, 1673, this, env, globals));
		}
		public virtual Flowable  PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// First sends `AddPreStats` to `StatementsControl` with a warning built from
		/// `LogThisAccessNotSup1020`, forcing it to run for its effect. It then returns
		/// `ConstructEnclosingInstancesList` applied to the `PercentId` of `EnclosingInstanceName`.
		/// That value is consed onto `S1`, which is passed through `appendFunc`.
		/// </summary>
		public virtual Flowable  ProduceResults(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Compound(SymbolCatalog.AddPreStats, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogThisAccessNotSup1020).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.ConstructEnclosingInstancesList).apply(env.lookupVariable(SymbolCatalog.PercentId).apply(((Sexp) InteropConstants.EnclosingInstanceName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.S1Symbol).cross(Compound.appendFunc, Compound.nil)), null, globals);
		}
		public virtual Flowable  MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
				return MatchTwoElements(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two elements: the first is bound to `Name`, and the second goes on to
		/// segment matching.
		/// </summary>
		public virtual Flowable  MatchTwoElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSegmentPattern(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public virtual Flowable  MatchSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchSegmentElements(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the segment's first element to `XSymbol`. That element is never compared with
		/// `Name`, and an empty segment fails.
		/// </summary>
		public virtual Flowable  MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return MatchSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches the tail for an element `equalp` to `Name`. `S1` is bound to the part skipped
		/// before it, and `S2` (in `BindRemainder`) to the part after it. For example, with
		/// elements (a b n c) and `Name` = n: X = a, (b n c) fails, then (n c) matches, giving S1 =
		/// (b) and S2 = (c). `aux` keeps the frame without `S1`, so that continuation label 0 can
		/// search again from the next position for later occurrences, interleaved with this
		/// solution.
		/// </summary>
		public virtual Flowable  MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aux = cframe;
			Flowable candidate = null;
			SegmentAtom currentSegment = new SegmentAtom(iseg, exp);
			cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, (Flowable) currentSegment));
			while (exp != Compound.nil)
			{
				if ((candidate = MatchLiteralHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					candidate = candidate.interleave(new GenericPromise(this, 0, new Object[]{exp, iseg, aux, env, globals}));
					return candidate;
				}
				exp = exp.cdr;
				currentSegment.setEnd(exp);
			}
			// `exp` is nil here, so this always yields the empty stream: no occurrence was found.
			return MatchLiteralHead(exp, cframe, env, globals);
		}
		public virtual Flowable  MatchLiteralHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && cframe.getBinding(SymbolCatalog.Name).firstValue().equalp(exp.car))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		public virtual Flowable  BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public virtual Flowable  LookupAnswer(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.LeftSide);
		}
		/// <summary>
		/// Resumes deferred matches. State arrays are laid out as packed by the
		/// `GenericPromise`/`GenericInternalFunction` creators. Label 0 resumes the `Name` search
		/// after the saved position. Label 1 matches the remaining sequence with the frame passed
		/// in `arg`. Label 2 extends this closure's environment with `arg`'s head frame, stores it
		/// in the static `InternalFunction.addjoinresult`, and evaluates.
		/// </summary>
		public override Flowable  call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0:  result = MatchSegmentRest(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 1:  result = MatchSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				
				case 2:  InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()); result = EvaluateAlternatives(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
			return result;
		}
		private int closureid = 0;
		/// <summary>
		/// `cid` selects the body run by `apply`: 0 returns `LeftSide`, 1 runs the full match, and
		/// 2 runs `DefineVariables`. Any other id leaves both `temp` and `result` null, so `apply`
		/// returns null.
		/// </summary>
		public RuleClosure6(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable temp = null;
			switch (closureid)
			{
				
				case 2:  if (args == Compound.nil) {temp = PairFrame.nil; result = DefineVariables(env.adjoin((Frame) temp.getHead()), globals);}
					else
						temp = KStream.theEmptyStream;
					break;
				
				// Unless the caller passes `CallXOperator`, only the first frame found by
				// `BindHead` is used. With `CallXOperator`, every frame is evaluated through
				// continuation label 2.
				case 1:  temp = BindHead(args, env, globals); if (temp != KStream.theEmptyStream) if (exp != SymbolCatalog.CallXOperator) result = EvaluateAlternatives(env.adjoin((Frame) temp.getHead()), globals); else result = temp.flatmap(new GenericInternalFunction(this, 2, new Object[]{globals})); 
					break;
				
				case 0:  if (args == Compound.nil) {temp = PairFrame.nil; result = LookupAnswer(env.adjoin((Frame) temp.getHead()), globals);}
					else
						temp = KStream.theEmptyStream;
					break;
				}
			
			// When the arguments do not fit, the outcome depends on `exp`: a `CallXOperator` call
			// gets the empty stream, a symbol is returned unchanged, and anything else throws
			// using `exp`'s text (or a fixed message when `exp` is null).
			if (temp == KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}
	}
}
