/*
 * Implements a rule-style closure whose apply matches its argument list against one of three
 * patterns, chosen by the id it was built with, and then evaluates a body that calls functions
 * looked up in the environment by symbol. Pattern matchers return a Frame of bindings on success
 * or KStream.theEmptyStream on failure. Each body runs in env adjoined with the head frame of that
 * result. Lazy stream steps are numbered labels: GenericInternalFunction and GenericPromise
 * callbacks come back through call, and ifinternalfunction branches come back through ifmethod.
 * Each label number and the order of its state array must therefore match between where it is
 * created and where it is dispatched.
 */
using System;
namespace Zenletia.JLCA.Closures4
{
	public class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region Abstract Method
		/// <summary>
		/// Branch targets for ifinternalfunction: ExpandDefinition registers 1998 and 1997, and
		/// DefineAndRun registers 1996 and 1995. Each case builds an argument list with cross and
		/// consFunc ending in nil, then applies the function looked up under a symbol to it. An
		/// unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch(label)
			{
				// Applies PercentCast to a two-element list: the BindAndEvaluate result first,
				// then the PercentId result for ConsequentExpression. BindAndEvaluate therefore
				// runs in this same env each time this branch is taken.
				case 1997:
					retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.PercentCast).apply(BindAndEvaluate(env,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Closures4.Markers.ConsequentExpression).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
					break;
				// Applies PercentId to a one-element list holding the BaseKeyword marker.
				case 1998:
					retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Closures4.Markers.BaseKeyword).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
					break;
				// Reads Name, which DefineAndRun defines before its chain can reach this branch,
				// and passes it alone to StGetTypeHandle.
				case 1995:
					retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.StGetTypeHandle).apply(env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Name).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
					break;
				// Same lookup of Name, plus ParametersList as the second element, for
				// StGetConstructorHandle; the list order (Name, ParametersList) is the argument
				// order the callee receives.
				case 1996:
					retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.StGetConstructorHandle).apply(env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Name).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.ParametersList).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
					break;
			}
			return retval;
		}
		#endregion
		#region CurlyProcedures

		/// <summary>
		/// Pattern for closure id 2: succeeds only for a one-element list whose element equals
		/// Csharp, either directly or as the inner expression of a typed expression. Success yields
		/// PairFrame.nil, so the match binds no variables.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Rejects the empty list and any list with more than one element; for example, (Csharp
			// x) fails here.
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The typed-expression test is a second chance: a bare Csharp passes the outer
				// check, a typed wrapper around Csharp passes the inner one, and anything else
				// returns theEmptyStream.
				if(!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Closures4.SymbolNames.Csharp))
					if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Closures4.SymbolNames.Csharp))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for id 2: compares ContextClassification with ConstructorName through IsEqual and
		/// flatmaps each result into ifmethod. There, labels 1998 and 1997 lead to the BaseKeyword
		/// literal or to the PercentCast expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The two-element argument list is built right to left: ConstructorName is consed onto
			// nil first, then ContextClassification onto that.
			return env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.IsEqual).apply(env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.ContextClassification).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.ConstructorName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1998,1997,this,env,globals));
		}

		/// <summary>
		/// Looks for an $extends entry among the arguments of the current class declaration. If one
		/// is found, it applies Arrow to the bound ParentRef; otherwise it returns the PercentId
		/// result for NoParentExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the CurrentClass stream is examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.CurrentClass).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchFunctorExpression can yield several frames, one per matching position; only the
			// head frame is adjoined, so the first $extends entry found wins.
			if((solution = MatchFunctorExpression(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
				// ParentRef is visible here only because the adjoined frame bound it in
				// BindSingleElement.
				return env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Arrow).apply(env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.ParentRef).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
			}
			else if((solution = ReturnFrame(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// ReturnFrame returns the frame it is given, so this branch binds nothing new and
				// acts as the fallback when no $extends entry matched.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
				return env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Closures4.Markers.NoParentExpression).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
			}
			// Reached only when both matchers yield theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Catch-all matcher: accepts any expression and returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Proceeds when WfeHelper returns a non-null expression for the DollarClassDecl functor,
		/// then searches its cdr, the arguments after the functor. Any other shape gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Closures4.SymbolNames.DollarClassDecl)) != null)
				return ProcessArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the segment search with the segment start and the current position both at the
		/// head of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveSegments(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Scans the suffixes of exp for an element that EvaluateSequence accepts, binding S1 to a
		/// segment that starts at iseg and ends at that element. Example with arguments (a
		/// ($extends P) b c): a fails and the end moves on; the $extends entry then matches,
		/// leaving S1 ending at it after a, ParentRef = P and Rest = (b c). The first hit is
		/// returned interleaved with a promise that resumes the scan at the next suffix, so later
		/// $extends entries become further solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// bframe keeps the incoming frame without S1, so the promise can rebuild S1 from
			// scratch when the scan resumes.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aval = null;
			// The segment starts at iseg and initially ends at exp; on the first call these are
			// the same list, so the segment starts out empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			// S1 is added once, before the loop; the loop moves the atom's end with setEnd instead
			// of adding new bindings.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Closures4.SymbolNames.S1,atom));
			// After each failed position, exp advances to its cdr and the segment end follows it,
			// so the end stays at the element being tested.
			for(;exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;exp = exp.cdr,atom.setEnd(exp))
			{
				// A stream other than theEmptyStream means the element at this position matched
				// $extends with exactly one argument.
				if((aval = EvaluateSequence(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable delayedaval = aval;
					Zenletia.JLCA.Closures4.ConditionalClosure _this_ = this;
					// Promise label 3 is handled in call, which restarts InterleaveSegments at
					// exp.cdr with the same iseg and bframe; the state order exp, iseg, bframe,
					// env, globals must match that case.
					return delayedaval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(_this_,3,new Object[] {exp,iseg,bframe,env,globals}));
				}
			}
			// exp is nil once the loop ends, so EvaluateSequence returns theEmptyStream and the
			// search yields no solution.
			return EvaluateSequence(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches the first element of exp as a single-argument $extends form, then flatmaps each
		/// resulting frame through label 2, which binds Rest to the elements after that element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = MatchSingleFunctor(exp.car,cframe,env,globals);
				Zenletia.JLCA.Closures4.ConditionalClosure _this_ = this;
				// State holds exp.cdr, env and globals in the order call case 2 reads them; the
				// frame itself arrives as the callback argument.
				return head.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(_this_,2,new Object[] {exp.cdr,env,globals}));
			}
			// An empty list has no element to match.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 2 target: binds the remaining elements as Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rest is a segment from exp to the end of the list (nil). It covers every element
			// after the $extends entry and is empty when that entry was last. The returned frame
			// is the single solution.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Closures4.SymbolNames.Rest,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Accepts an element that WfeHelper returns non-null for the DollarExtends functor and
		/// passes its cdr, the arguments, on to BindSingleElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Closures4.SymbolNames.DollarExtends)) != null)
				return BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument: ($extends P) binds ParentRef to P, while ($extends) or
		/// ($extends P Q) give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Closures4.SymbolNames.ParentRef,exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Pattern for closure id 1, with the same shape as MatchSingleKeyword but testing for Vb7:
		/// one element, equal to Vb7 directly or inside a typed expression. Success binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if(!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Closures4.SymbolNames.Vb7))
					if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Closures4.SymbolNames.Vb7))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for id 1: applies PercentId to a one-element list holding the DefaultLiteral
		/// marker; the matched argument does not affect the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnDefaultLiteral(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Closures4.Markers.DefaultLiteral).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
		}

		/// <summary>
		/// Body for id 0: defines Name first, then evaluates the MethodName comparison, falling
		/// back to the ConstructorName comparison through label 1. It then branches into ifmethod
		/// with labels 1996 and 1995.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndRun(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.JLCA.Closures4.SymbolNames.Name,ExecuteAndGetHead(env,globals))).forceAllSolutions();
			// Name must already be defined when this chain runs, because both ifmethod targets
			// 1995 and 1996 look it up.
			return env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.IsEqual).apply(env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.ContextClassification).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.MethodName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new Object[] {env,globals})).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1996,1995,this,env,globals));
		}

		/// <summary>
		/// Label 1 target, acting as an or. A FALSE result from the MethodName comparison triggers
		/// the ConstructorName comparison, reduced through label 0; any other constant passes
		/// through unchanged. For example, if MethodName is unequal and ConstructorName is equal,
		/// the result is the second comparison's value. If MethodName is already equal, its result
		/// is returned without comparing ConstructorName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionWithFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic condition cannot choose a branch, so it raises UnknownErrorException
			// before either outcome is reached.
			if(arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			// FALSE is recognised by reference equality with Globals.FALSE.
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.IsEqual).apply(env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.ContextClassification).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.ConstructorName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[] {env,globals}));
			return arg;
		}

		/// <summary>
		/// Label 0 target: passes any non-symbolic value through, FALSE included, so its only
		/// effect is the symbolic check. Its result becomes the value of the whole or.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(arg.symbolicP()) throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			return arg;
		}

		/// <summary>
		/// Computes the value defined as Name. It invokes GetParent on the object bound to
		/// CurrentClassRef and keeps the head result. If that result is a VjReference, it is bound
		/// as Parent and AppendNames is invoked on it; otherwise FallbackValue is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAndGetHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A one-element compound holding GetParent and the CurrentClassRef value go to
			// MUtils.theexecuting, the result is applied to nil, and only the head of the
			// resulting stream is kept.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Closures4.SymbolNames.GetParent,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.CurrentClassRef)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// BindIfType succeeds only when AMHelper.isType accepts expr as VjReference; the
			// Parent it binds is what the AppendNames call reads.
			if((solution = BindIfType(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
				return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Closures4.SymbolNames.AppendNames,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(Zenletia.JLCA.Closures4.SymbolNames.Parent)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
			}
			else if((solution = KeepFrame(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// KeepFrame accepts anything, so a parent that is not a VjReference falls through
				// to FallbackValue.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
				return Zenletia.JLCA.Closures4.Markers.FallbackValue;
			}
			// Reached only if BindIfType and KeepFrame both yield theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Catch-all matcher that returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Type guard: binds Parent to expr when isType reports it as a VjReference; otherwise
		/// returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.JLCA.Closures4.SymbolNames.VjReference,expr,env,globals))
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Closures4.SymbolNames.Parent,expr));
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}

        #region Abstract Implementation

		/// <summary>
		/// Dispatch for the GenericInternalFunction and GenericPromise callbacks created in this
		/// class. Label 0 comes from ReduceConditionWithFallback, 1 from DefineAndRun, 2 from
		/// EvaluateSequence and 3 from InterleaveSegments. arg is the value handed to the callback,
		/// and state carries the values captured when it was created. An unknown label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch(label)
			{
				case 0:
					retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ReduceConstantCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 1:
					retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ReduceConditionWithFallback((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0],(Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					break;
				case 2:
					// arg is the frame produced by MatchSingleFunctor, hence the cast to Frame;
					// state[0] is the list after the matched element.
					retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 3:
					// Resumes the scan one element past the match in state[0], keeping the
					// original segment start and the frame without S1.
					retval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
			}
			return retval;
		}
		#endregion

        #endregion

        /// <summary>
        /// Selects which pattern and body apply uses; it is set once by the constructor.
        /// </summary>
        private int closureid = 0;
		/// <summary>
		/// cid selects the pattern set; env is passed to the base ClosureAtom.
		/// </summary>
		public ConditionalClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) {this.closureid = cid;}
		#region Apply

		/// <summary>
		/// Matches args with the pattern for closureid and, on success, runs the body in env
		/// adjoined with the match frame. On a miss, the result depends on exp. The CallXOperator
		/// symbol yields theEmptyStream, any other SymbolAtom is returned as is, and anything else
		/// raises UnknownErrorException. Its message is exp's text, or "Out of the language" when
		/// exp is null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			switch(closureid)
			{
				case 2:
					solution = MatchSingleKeyword(args,env, globals);
					if(solution != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						retval = ExpandDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead()), globals);
					break;
				case 1:
					solution = MatchEmptyPattern(args,env, globals);
					if(solution != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						retval = ReturnDefaultLiteral(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead()), globals);
					break;
				// Id 0 takes no arguments: only nil matches, and the frame adjoined is the empty
				// PairFrame.nil.
				case 0:
					if(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						solution = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval = DefineAndRun(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead()),globals);
					}
					else solution = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
			}

			// A miss in any of the three cases is resolved here from exp rather than from args.
			if(solution == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if(exp == Zenletia.JLCA.Closures4.SymbolNames.CallXOperator)
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) retval = exp;
				else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return retval;
		}

        #endregion
    }
}
