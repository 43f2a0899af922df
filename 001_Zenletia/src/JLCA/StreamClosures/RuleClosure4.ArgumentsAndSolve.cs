/*
 * Matches s-expression forms against fixed patterns and builds a result from the bindings. Each
 * matcher method adds bindings to a Frame and returns that frame as a one-solution Flowable, or
 * KStream.theEmptyStream when the form does not fit. Segment variables are matched by trying each
 * split point in turn and lazily interleaving the streams from later splits through
 * GenericPromise. Per-solution follow-up work is chained through GenericInternalFunction, with
 * continuations numbered 15 to 19. SolveWithFrames tries its three clauses in order on the query
 * argument, and RunQuery reads the bindings back from the environment to emit an entry and rebuild
 * a form.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.StreamClosures
{
	public partial class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable EvaluateClosure(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return ExtendWithSegment(exp, exp, cframe, env, globals); }
		/// <summary>
		/// The segment runs from exp to Compound.nil, so RestSegmentVar takes every remaining
		/// element, or none when exp is nil; the frame itself is returned as the single solution.
		/// </summary>
		public Flowable ExtendWithSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSegmentVar, new SegmentAtom(exp, Compound.nil))); return cframe; }
		public Flowable EvaluateArguments(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			// wfeFunctorCheckExpression gives null unless exp is a form headed by
			// ArgumentsFunctor; a non-null result is used as a Compound whose cdr is the argument
			// list, so (Arguments a b c) continues with (a b c).
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ArgumentsFunctor))!=null)
			 return EvaluateConjunction2(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least two elements: for (x y z w), OperandVar is x, y goes through BindInput
		/// and CheckMatch as InputVar, and (z w) is handed to continuation 19 for each frame that
		/// survives; zero or one element gives the empty stream.
		/// </summary>
		public Flowable EvaluateConjunction2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.OperandVar,(Flowable)exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			
			if(exp!=Compound.nil)
			{
				Flowable ires = CheckMatch(BindInput(exp.car, cframe, env, globals), env, globals);
				return ires.flatmap(new GenericInternalFunction(this, 19, exp.cdr, env, globals));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly three elements: a two- or four-element list fails as a whole rather
		/// than binding part of it; each addBinding result is assigned back so the bindings
		/// accumulate.
		/// </summary>
		public Flowable BindTriple(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			if(exp.Length()==3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TripleFirstVar,(Flowable)exp.car));
				exp=exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TripleSecondVar,(Flowable)exp.car));
				exp=exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TripleThirdVar,(Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters a candidate frame through the lookup. An empty input stays empty; an empty
		/// lookup fails; a single non-FALSE value keeps matchresult unchanged and drops the value;
		/// a single FALSE fails; a longer stream is flatmapped through continuation 18 with
		/// matchresult captured.
		/// </summary>
		public Flowable CheckMatch(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			if(matchresult==KStream.theEmptyStream)
				return KStream.theEmptyStream;
			
			Flowable result	= null; 
			
			// matchresult is cast to Frame, as BindInput returns, and adjoined so the lookup sees
			// the newly bound InputVar alongside PairFirstVar from the outer environment.
			result=BuildLookupQuery(env.adjoin((Frame)matchresult), globals);
			if(result==KStream.theEmptyStream) result=KStream.theEmptyStream;
			else if(result.isSingletonStream())
				if(result!=Globals.FALSE) result=matchresult; else result=KStream.theEmptyStream;
			else result=result.flatmap(new GenericInternalFunction(this, 18, matchresult));
			return result;
			
		}
		/// <summary>
		/// cross with consFunc builds the two-element argument list (InputVar PairFirstVar) ending
		/// in Compound.nil, which is then applied with null as the second argument.
		/// </summary>
		public Flowable BuildLookupQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			// The class's name and the field's are compared as the sibling clauses compare two
			// members' names (m53042); LookupFunction is the epair of SolveRelation's key.
			return env.lookupVariable(SymbolCatalog.m53042).apply(env.lookupVariable(SymbolCatalog.InputVar).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PairFirstVar).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable BindInput(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			cframe = cframe.addBinding(new Binding(SymbolCatalog.InputVar,(Flowable)exp));
			return cframe;
		}
		public Flowable EvaluateFunctorCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			// Same functor check as EvaluateArguments, but for GoalsFunctor; the goals list after
			// the head is searched.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.GoalsFunctor))!=null)
			 return EvaluateGoals(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable EvaluateGoals(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return InterleaveAlternatives(exp, exp, cframe, env, globals); }
		/// <summary>
		/// Tries every split of the goals into AlternativesSegmentVar plus the rest. For (a b c),
		/// the segment is first empty with a as the next goal, then (a) with b, then (a b) with c;
		/// the first split that yields solutions is returned, and later splits are interleaved
		/// lazily.
		/// </summary>
		public Flowable InterleaveAlternatives(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			// tframe keeps the frame without the segment binding, so the promise can resume from
			// it and bind a fresh segment for later splits.
			Frame tframe = cframe;
			Flowable cres = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.AlternativesSegmentVar, seg));
			// seg is the same object stored in the frame, so setEnd widens the bound segment in
			// place before each retry; once a split succeeds the method returns and seg stops
			// changing.
			for(; exp!=Compound.nil; exp=exp.cdr, seg.setEnd(exp))
				if((cres=EvaluateFirst(exp, cframe, env, globals))!=KStream.theEmptyStream)
					return cres.interleave(new GenericPromise(this, 17, exp, iseg, tframe, env, globals));
			// After the loop exp is nil, and EvaluateFirst returns the empty stream for nil, so
			// this result is empty.
			return EvaluateFirst(exp, cframe, env, globals);
		}
		public Flowable EvaluateFirst(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			
			if(exp!=Compound.nil)
			{
				// FirstGoalVar is the element just after the alternatives segment.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.FirstGoalVar,(Flowable)exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			
			// Passing exp twice starts the rest segment right after FirstGoalVar.
			return EvaluateRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as InterleaveAlternatives, but binding RestGoalsSegmentVar and
		/// resuming through continuation 16; the element after the segment must match a pair form
		/// in FlatMapGoals.
		/// </summary>
		public Flowable EvaluateRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			Frame tframe = cframe;
			Flowable cres = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.RestGoalsSegmentVar, seg));
			for(; exp!=Compound.nil; exp=exp.cdr, seg.setEnd(exp))
				if((cres=FlatMapGoals(exp, cframe, env, globals))!=KStream.theEmptyStream)
					return cres.interleave(new GenericPromise(this, 16, exp, iseg, tframe, env, globals));
			return FlatMapGoals(exp, cframe, env, globals);
		}
		/// <summary>
		/// The first element must satisfy EvaluatePair; for each of its frames, continuation 15
		/// receives the list after it. Nil gives the empty stream.
		/// </summary>
		public Flowable FlatMapGoals(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			
			if(exp!=Compound.nil)
			{
				Flowable ires = EvaluatePair(exp.car, cframe, env, globals);
				return ires.flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable EvaluateSegment2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return BindSegment2(exp, exp, cframe, env, globals); }
		/// <summary>
		/// Like ExtendWithSegment, but binds Segment2Var to everything from exp to the end.
		/// </summary>
		public Flowable BindSegment2(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { cframe = cframe.addBinding(new Binding(SymbolCatalog.Segment2Var, new SegmentAtom(exp, Compound.nil))); return cframe; }
		public Flowable EvaluatePair(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PairFunctor))!=null)
			 return EvaluateBinaryPair(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least two arguments: for (f e), PairFirstVar is f, PairSecondVar is e and
		/// PairRestSegmentVar is empty; for (f e g) the rest segment holds g.
		/// </summary>
		public Flowable EvaluateBinaryPair(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PairFirstVar,(Flowable)exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			
			if(exp!=Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.PairSecondVar,(Flowable)exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { cframe = cframe.addBinding(new Binding(SymbolCatalog.PairRestSegmentVar, new SegmentAtom(exp, Compound.nil))); return cframe; }
		/// <summary>
		/// Reads every input from env, so PrefixVar, PairFirstVar, TargetVar, z153143, BodySegment,
		/// DisjunctSegment, OperandVar, InputVar, the three triple variables, RestSegmentVar and
		/// SingletonVar must all be bound by earlier matching. appendFunc splices a segment's
		/// elements into the list, while consFunc adds a value as one element.
		/// </summary>
		public Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			// Forcing all solutions makes the emit call run eagerly for its side effect. Otherwise
			// the lazy stream would be dropped unevaluated before the result is built. The entry is
			// the one the sibling clauses record for a field (RunQueryPlan): (epair Class.field
			// expression-name); JoinFunction and ContextVar stand for string-append and the
			// renaming table in the other rules that read them.
			env.lookupVariable(SymbolCatalog.EmitFunction).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.PrefixVar).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PairFirstVar).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153143).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.TargetVar).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.PairFirstVar).cross(Compound.consFunc, ((Sexp)RuntimeConstants.RenamedFieldSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
			// Rebuilds the ($block ...) the matcher took apart (BodySegment, DisjunctSegment, the
			// class, RestSegmentVar) without the fields-decl, and passes it with the class name
			// (SingletonVar) to ResultFunction, as RunQueryPlan does.
			return env.lookupVariable(SymbolCatalog.ResultFunction).apply(env.lookupVariable(SymbolCatalog.m53082).apply(env.lookupVariable(SymbolCatalog.BodySegment).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.DisjunctSegment).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.ArgumentsFunctor).apply(env.lookupVariable(SymbolCatalog.OperandVar).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.InputVar).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.TripleFirstVar).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.TripleSecondVar).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.TripleThirdVar).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.RestSegmentVar).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.SingletonVar).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Starts from the empty PairFrame.nil rather than an existing frame and needs exactly two
		/// elements: QueryArgVar gets the first and SecondArgVar the second.
		/// </summary>
		public Flowable BindTwoArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			Frame cframe = PairFrame.nil;
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.QueryArgVar,(Flowable)exp.car));
				exp=exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SecondArgVar,(Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable Solve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return SolveWithFrames(env, globals); }
		/// <summary>
		/// The clauses are tried in order and the first match wins. Only the head of a matching
		/// stream is used, so any further solutions from that clause are ignored; FALSE is returned
		/// when no clause matches.
		/// </summary>
		public Flowable SolveWithFrames(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { 
			// getHead takes the first element of QueryArgVar's value, which is the form the
			// clauses match.
			Sexp query = env.lookupVariable(SymbolCatalog.QueryArgVar).getHead();
			Flowable cres = null;
			Frame tframe = PairFrame.nil;
			if((cres=EvaluateConjunctionForm(query, tframe, env, globals))!=KStream.theEmptyStream)
				return ExecuteQuery(env.adjoin((Frame)(object)cres.getHead()), globals);
			else if((cres=EvaluateSubgoals(query, tframe, env, globals))!=KStream.theEmptyStream)
				return EvaluateRuleBody(env.adjoin((Frame)(object)cres.getHead()), globals);
			else if((cres=PassThrough(query, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				// In this third clause, the result is Compound.nil.
				env = env.adjoin((Frame)(object)cres.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Returns the given frame unchanged without examining expr.
		/// </summary>
		public Flowable PassThrough(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
	}
}
