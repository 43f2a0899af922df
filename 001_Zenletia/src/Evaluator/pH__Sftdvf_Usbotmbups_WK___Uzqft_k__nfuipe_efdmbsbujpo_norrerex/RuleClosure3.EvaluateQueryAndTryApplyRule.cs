/*
 * Builds and rewrites s-expression terms stored in the closure's environment, using a small
 * pattern matcher whose results are streams of binding frames, where the empty stream means no
 * match. EvaluateQuery first stores an eagerly forced rewrite of NewMapMods back into the
 * environment, then assembles the method term from environment values. TryApplyRule and
 * EvaluateAndClause match the head of an environment value against one fixed shape and use only
 * the first frame found. ReduceCondition and ReduceToFalse turn a constant condition into a result
 * and throw on a symbolic one. The segment matchers walk every split of a list, shortest prefix
 * first, and hand the splits not yet tried to a promise keyed by a numeric call id.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	public partial class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Runs in two steps that must stay in this order: NewMapMods is overwritten first, so
		/// every later lookup sees the rewritten value.
		/// </summary>
		public Flowable EvaluateQuery(Environment env,Globals globals)
		{
			// The list passed to NewModsArrow is NewMapMods appended with nil, then
			// CompleteMapName; forceAllSolutions makes the result concrete before it is stored, so
			// the variable does not hold a lazy stream.
			env.setVariable(TranslationSymbols.NewMapMods, env.lookupVariable(TranslationSymbols.CutOverride).apply(env.lookupVariable(TranslationSymbols.NewModsArrow).apply(env.lookupVariable(TranslationSymbols.NewMapMods).cross(Compound.appendFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.CompleteMapName).cross(Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
			// The returned term is TempBlockMarker applied to two items: the StandardMethodTrans
			// term and a SegmentIncludes term over (StaticKeyword() Modifiers). That same
			// SegmentIncludes term is also built inside StandardMethodTrans, each time followed by
			// its own pair of ifinternalfunction stages applied in order.
			return env.lookupVariable(TranslationSymbols.TempBlockMarker).apply(env.lookupVariable(TranslationSymbols.StandardMethodTrans).apply(env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.Params).cross(Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.StaticKeyword).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new ifinternalfunction(1260,1259,this,env,globals)).flatmap(new ifinternalfunction(1262,1261,this,env,globals)).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.SegmentFlatten).apply(env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc,TranslationSymbols.MethodSymbol.cross(Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Compound.appendFunc,env.lookupVariable(TranslationSymbols.OverloadsMarker).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.ResultantType).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Segment).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.NewDecl).cross(Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.SegmentIncludes).apply(env.lookupVariable(TranslationSymbols.StaticKeyword).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(TranslationSymbols.Modifiers).cross(Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new ifinternalfunction(1266,1265,this,env,globals)).flatmap(new ifinternalfunction(1268,1267,this,env,globals)).cross(Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Returns NewMapMods unchanged when the first matcher succeeds. Otherwise it tries
		/// BindPattern, which on success appends an argument-free OverloadsMarker term and wraps
		/// the list in Segment. FALSE is returned when neither succeeds.
		/// </summary>
		public Flowable TryApplyRule(Environment env,Globals globals)
		{
			// Only the head, i.e. the first solution of the stream held in NewMapMods, is matched.
			Sexp pattern = env.lookupVariable(TranslationSymbols.NewMapMods).getHead();
			Flowable flowable = null;
			Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// MatchSegment3 can only give a non-empty stream when some element of the segment is
			// an OverloadsMarker term with no arguments.
			if (!ReferenceEquals(flowable = MatchSegment3(pattern,frame,env,globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the first frame is adjoined; any other solutions in the stream are dropped.
				env = env.adjoin((Frame) flowable.getHead());
				return env.lookupVariable(TranslationSymbols.NewMapMods);
			}
			else if (!ReferenceEquals(flowable = BindPattern(pattern,Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Reached only when the segment match found nothing, so the term appended below is
				// not already present in the form that matcher looks for.
				env = env.adjoin((Frame) flowable.getHead());
				return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.NewMapMods).cross(Compound.appendFunc,env.lookupVariable(TranslationSymbols.OverloadsMarker).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Compound.consFunc,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			}
			else
				return Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Makes no test on expr and hands back the frame it was given.
		/// </summary>
		public Flowable BindPattern(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Anything other than a SegmentAtom gives the empty stream, so plain lists and atoms never
		/// match.
		/// </summary>
		public Flowable MatchSegment3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchSegmentList(((SegmentAtom) exp).segmentValue(),cframe,env,globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchSegmentElements(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Splits the list into a prefix bound to TranslationSymbols.S1 and a remainder whose first
		/// element must pass MatchRemainingSegment. For (x (OverloadsMarker) y), the empty prefix
		/// fails on x; the prefix (x) then leaves ((OverloadsMarker) y), and the continuation
		/// receives (y).
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable flowable = null;
			// The segment starts empty, with both its start and its end at the list head.
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			// The same SegmentAtom object sits in the frame while setEnd moves its end, so the
			// binding widens with each pass of the loop.
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.S1, segmentAtom));
			
			// The cdr step runs before setEnd, so the segment's end is always the current position
			// and the prefix holds every element before it.
			for (; !ReferenceEquals(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);exp = exp.cdr, segmentAtom.setEnd(exp))
			{
				// The first split that yields any solution stops the loop.
				if (!ReferenceEquals(flowable = MatchRemainingSegment(exp,cframe,env,globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					Flowable solutions = flowable;
					RuleClosure3 target = this;
					int callId = 43;
					object[] callArgs = new object[]{exp, iseg, initialFrame, env, globals};
					// The promise gets the current position, the whole list and the frame from
					// before S1 was added; its stream is interleaved with the solutions already
					// found.
					return solutions.interleave(new GenericPromise(target, callId, callArgs));
				}
			}
			
			// Here exp is nil and S1 spans the whole list, and MatchRemainingSegment returns the
			// empty stream for nil.
			return MatchRemainingSegment(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// An empty remainder cannot match, because the first element must be an OverloadsMarker
		/// term.
		/// </summary>
		public Flowable MatchRemainingSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!ReferenceEquals(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Flowable solutions = MatchFunctorHead(exp.car,cframe,env,globals);
				RuleClosure3 target = this;
				int callId = 42;
				object[] callArgs = new object[]{exp.cdr, env, globals};
				// Each frame from the head match goes to internal function 42 together with the
				// rest of the list after that head.
				return solutions.flatmap(new GenericInternalFunction(target, callId, callArgs));
			}
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable BindSegmentVariable(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return AddSegmentBinding2(exp,exp,cframe,env,globals);
		}
		
		public Flowable AddSegmentBinding2(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Binds TranslationSymbols.S2 to a segment from exp to nil, i.e. all of the remaining
			// list.
			return cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.S2, new SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		public Flowable MatchFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A non-null result is used as a Compound whose cdr holds the arguments.
			if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp,TranslationSymbols.OverloadsMarker)),null))
				return MatchEmptyTail2(((Compound) exp).cdr,cframe,env,globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds with the frame unchanged only for an empty argument list, so the term must
		/// carry no arguments.
		/// </summary>
		public Flowable MatchEmptyTail2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (ReferenceEquals(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Acts as a short-circuit: any constant other than FALSE is the result, and only FALSE
		/// goes on to EvaluateAndClause.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg,Environment env,Globals globals)
		{
			// A condition that still contains symbols cannot be decided at this point, so it
			// raises instead of picking a branch.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (ReferenceEquals(arg, Kablok.Runtime.evaluator.Globals.FALSE))
			{
				Flowable solutions = EvaluateAndClause(env,globals);
				RuleClosure3 target = this;
				int callId = 40;
				object[] callArgs = new object[]{env, globals};
				// The clause result is passed on to internal function 40 with the same
				// environment.
				return solutions.flatmap(new GenericInternalFunction(target, callId, callArgs));
			}
			else
				return arg;
		}
		
		/// <summary>
		/// Returns TRUE only when the head of NewMapResultantType is a segment of exactly one
		/// element that is an IdMarker term whose single argument equals VoidTypeName. Every other
		/// case gives FALSE.
		/// </summary>
		public Flowable EvaluateAndClause(Environment env,Globals globals)
		{
			Sexp pattern = env.lookupVariable(TranslationSymbols.NewMapResultantType).getHead();
			Flowable flowable = null;
			Frame frame = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!ReferenceEquals(flowable = MatchNegatedSegment(pattern,frame,env,globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) flowable.getHead());
				return Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else if (!ReferenceEquals(flowable = MatchNegatedPattern(pattern,Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// This branch and the final else both return FALSE, so BindPattern's outcome does
				// not change the result.
				env = env.adjoin((Frame) flowable.getHead());
				return Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				return Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public Flowable MatchNegatedPattern(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		
		public Flowable MatchNegatedSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchSingleElement3(((SegmentAtom) exp).segmentValue(),cframe,env,globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a list of exactly one element; empty and longer lists give the empty
		/// stream.
		/// </summary>
		public Flowable MatchSingleElement3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!ReferenceEquals(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchNegatedFunctor(exp.car,cframe,env,globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable MatchNegatedFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp,TranslationSymbols.IdMarker)),null))
				return MatchElseClause(((Compound) exp).cdr,cframe,env,globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable MatchElseClause(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// The single argument is compared with equalp rather than by reference, so an equal
			// but separate VoidTypeName value still matches.
			if (!ReferenceEquals(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(SharedAtoms.VoidTypeName))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Throws for a symbolic argument; in every other case the value returned is the argument
		/// itself.
		/// </summary>
		public Flowable ReduceToFalse(Sexp arg,Environment env,Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (ReferenceEquals(arg, Kablok.Runtime.evaluator.Globals.FALSE))
				return Kablok.Runtime.evaluator.Globals.FALSE;
			else
				return arg;
		}
		
		/// <summary>
		/// Matching always starts from an empty frame, and the list must hold exactly one element.
		/// </summary>
		public Flowable MatchSingleTerm(Compound exp,Environment env,Globals globals)
		{
			Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!ReferenceEquals(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ReferenceEquals(exp.cdr, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				return MatchTermFunctor(exp.car,cframe,env,globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable MatchTermFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// The element must be a VariableMarker term; its argument list goes on to the split
			// search.
			if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp,TranslationSymbols.VariableMarker)),null))
				return MatchTermList(((Compound) exp).cdr,cframe,env,globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Flowable MatchTermList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchTermElements(exp,exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Uses the same prefix and remainder walk as MatchSegmentElements, binding S1 the same
		/// way, but tests each remainder with EvaluateSequence and leaves later splits to promise
		/// 38.
		/// </summary>
		public Flowable MatchTermElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable flowable = null;
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.S1, segmentAtom));
			
			for (; !ReferenceEquals(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);exp = exp.cdr, segmentAtom.setEnd(exp))
			{
				if (!ReferenceEquals(flowable = EvaluateSequence(exp,cframe,env,globals), Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					Flowable solutions = flowable;
					RuleClosure3 target = this;
					int callId = 38;
					object[] callArgs = new object[]{exp, iseg, initialFrame, env, globals};
					return solutions.interleave(new GenericPromise(target, callId, callArgs));
				}
			}
			
			// Runs with exp at nil after no split produced a solution, so EvaluateSequence is
			// given the empty remainder with S1 covering all the arguments.
			return EvaluateSequence(exp,cframe,env,globals);
		}
	}
}
