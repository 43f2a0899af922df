/*
 * Matches rule patterns against s-expressions and yields streams of binding frames: a method
 * returns a frame on success, `KStream.theEmptyStream` on failure, or a lazy stream when several
 * matches are possible. The segment matchers (InterleaveConjuncts, InterleaveBodies and
 * InterleaveDisjuncts) bind a `SegmentAtom` that grows as a cursor walks a list. At each split
 * they try the rest of the pattern, and the first nonempty result is interleaved with a promise
 * that carries the cursor. The Conjoin methods match the first element and flatmap the remaining
 * list through an internal function. CheckMatchResult3 filters frames through a resolve function,
 * and SolveRelation rebuilds a body term from the bound variables.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
namespace Zenletia.JLCA.StreamClosures
{
	public partial class RuleClosure4: ClosureAtom
	{
		/// <summary>
		/// Matches a leading segment of conjunct terms of any length, starting empty. For (a b c),
		/// it tries the rest at segment () then (a) then (a b), stopping at the first split that
		/// yields anything.
		/// </summary>
		public Flowable InterleaveConjuncts(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Keeps the frame from before the segment binding, so the promise can restart from it
			// without the segment already bound.
			Frame bframe=cframe;
			Flowable resultstream=null;
			SegmentAtom sabinding=new SegmentAtom(iseg,exp);
			// The frame holds the same `SegmentAtom` object, so `setEnd` in the loop widens the
			// bound segment in place without adding a new binding.
			cframe=cframe.addBinding(new Binding(SymbolCatalog.ConjunctSegment,sabinding));
			for(;(!(exp == Compound.nil));exp=exp.cdr,sabinding.setEnd(exp))
				if((resultstream=ConjoinGoals(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					// Returns the first nonempty result interleaved with a promise that receives
					// the current cursor, the segment start and the earlier frame.
					return ((Flowable)resultstream).interleave(new GenericPromise(this,29,new Object[]{exp,iseg,bframe,env,globals}));;
				}
			// Here `exp` is nil, so ConjoinGoals returns the empty stream.
			return ConjoinGoals(exp,cframe,env,globals);;
		}
		/// <summary>
		/// Requires at least one element: nil fails. The first element must match the conjunction
		/// head, and each resulting frame is passed with the remaining list to the internal
		/// function.
		/// </summary>
		public Flowable ConjoinGoals(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((!(exp == Compound.nil)))
			{
				return ((Flowable)(MatchFunctorHead(exp.car,cframe,env,globals))).flatmap(new GenericInternalFunction(this,28,new Object[]{exp.cdr,env,globals}));;
			}
			return KStream.theEmptyStream;;
		}
		public Flowable EvaluateSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Binds the whole list as the rest segment.
			return BindRestSegment(exp,exp,cframe,env,globals);;
		}
		public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			
			// The segment runs from `exp` to nil, so it covers every remaining element. The
			// extended frame itself is the single result.
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.RestSegment,new SegmentAtom(exp,Compound.nil)));;
		}
		/// <summary>
		/// A non-null result from the functor check means `exp` is a term with the conjunction
		/// functor. Its cdr holds the arguments.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((!(((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.ConjunctionFunctor)) == null))))
			{
				return ConjoinArguments(((Compound)exp).cdr,cframe,env,globals);;
			}
			return KStream.theEmptyStream;;
		}
		/// <summary>
		/// Binds the first argument as the expression variable and keeps the frame only if
		/// CheckMatchResult3 accepts it. The remaining arguments go to the internal function.
		/// </summary>
		public Flowable ConjoinArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((!(exp == Compound.nil)))
			{
				return ((Flowable)(CheckMatchResult3(BindExpression3(exp.car,cframe,env,globals),env,globals))).flatmap(new GenericInternalFunction(this,27,new Object[]{exp.cdr,env,globals}));;
			}
			return KStream.theEmptyStream;;
		}
		/// <summary>
		/// An empty list fails. Otherwise the first element becomes the head term and everything
		/// after it the tail segment.
		/// </summary>
		public Flowable BindHeadTerm(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((!(exp == Compound.nil)))
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.HeadTerm,exp.car));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;;
			}
			return BindTailSegment(exp,exp,cframe,env,globals);;
		}
		public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.TailSegment,new SegmentAtom(exp,Compound.nil)));;
		}
		/// <summary>
		/// Runs the resolve function on the match. A single result identical to `Globals.FALSE`
		/// rejects the match. Any other single result keeps the original frame, not the resolver's
		/// value. A multi-result stream is flatmapped with the frame captured.
		/// </summary>
		public Flowable CheckMatchResult3(Flowable matchresult,Environment env,Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;;
			}
			Flowable ematchresult=null;
			// `adjoin` layers the match frame onto `env`, so the lookups in ResolveBindings see
			// its bindings.
			ematchresult=ResolveBindings(env.adjoin((Frame)matchresult),globals);
			if(ematchresult == KStream.theEmptyStream)
			{
				ematchresult=KStream.theEmptyStream;
			}
			else if(((Flowable)ematchresult).isSingletonStream())
			{
				if((object)ematchresult == (object)Globals.FALSE)
				{
					ematchresult=KStream.theEmptyStream;
				}
				else
				{
					ematchresult=matchresult;
				}
			}
			else
			{
				ematchresult=((Flowable)ematchresult).flatmap(new GenericInternalFunction(this,26,new Object[]{matchresult}));
			}
			return ematchresult;;
		}
		public Flowable ResolveBindings(Environment env,Globals globals)
		{
			// Applies the resolve function to the two-argument list (SecondTerm ExpressionVar),
			// built by consing each value onto nil.
			return ((Flowable)env.lookupVariable(SymbolCatalog.ResolveFunction)).apply((Flowable)((Flowable)env.lookupVariable(SymbolCatalog.SecondTerm)).cross(Compound.consFunc,(Flowable)((Flowable)env.lookupVariable(SymbolCatalog.ExpressionVar)).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);;
		}
		public Flowable BindExpression3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.ExpressionVar,(Flowable)exp));;
		}
		public Flowable MatchFiveTermHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((!(((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.FiveTermFunctor)) == null))))
			{
				return BindFiveTerms(((Compound)exp).cdr,cframe,env,globals);;
			}
			return KStream.theEmptyStream;;
		}
		/// <summary>
		/// Requires exactly five arguments, bound in order to the first through fifth term symbols.
		/// Any other count fails.
		/// </summary>
		public Flowable BindFiveTerms(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp.Length() == 5))
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.FirstTerm,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.SecondTerm,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.ThirdTerm,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.FourthTerm,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.FifthTerm,exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;;
		}
		public Flowable SolveRelation(Environment env,Globals globals)
		{
			// Joins the prefix, `DotText` and the expression into one name via the concatenation
			// function.
			Flowable qualifiedName=env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.PrefixVar).cross(Compound.consFunc,((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.ExpressionVar).cross(Compound.consFunc,Compound.nil))),(Flowable)null,globals);
			// Looks up that name in the bound scope.
			Flowable lookedUp=env.lookupVariable(SymbolCatalog.LookupFunction).apply(qualifiedName.cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.ScopeVar).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
			Flowable renamedName=env.lookupVariable(SymbolCatalog.ConcatFunction).apply(env.lookupVariable(SymbolCatalog.ExpressionVar).cross(Compound.consFunc,((Sexp)RuntimeConstants.RenamedFieldSuffix).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);
			// Calls the register function on (lookedUp context renamedName) and forces every
			// solution. The stream is discarded, so only its side effects matter.
			env.lookupVariable(SymbolCatalog.RegisterFunction).apply(lookedUp.cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.ContextVar).cross(Compound.consFunc,renamedName.cross(Compound.consFunc,Compound.nil))),(Flowable)null,globals).forceAllSolutions();
			// Rebuilds the five-term head from the five bound terms.
			Flowable rebuiltHead=env.lookupVariable(SymbolCatalog.FiveTermFunctor).apply(env.lookupVariable(SymbolCatalog.FirstTerm).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.SecondTerm).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.ThirdTerm).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.FourthTerm).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.FifthTerm).cross(Compound.consFunc,Compound.nil))))),(Flowable)null,globals);
			// `appendFunc` splices segments while `consFunc` adds a single element. The body's
			// arguments are therefore the body segment's elements, then the rebuilt head, then the
			// disjunct and trailing segments' elements.
			Flowable body=env.lookupVariable(SymbolCatalog.BodyFunctor).apply(env.lookupVariable(SymbolCatalog.BodySegment).cross(Compound.appendFunc,rebuiltHead.cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.DisjunctSegment).cross(Compound.appendFunc,env.lookupVariable(SymbolCatalog.TrailingSegment).cross(Compound.appendFunc,Compound.nil)))),(Flowable)null,globals);
			// The result function receives the new body and the bound singleton.
			return env.lookupVariable(SymbolCatalog.ResultFunction).apply(body.cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.SingletonVar).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals);;
		}
		/// <summary>
		/// Starts from the empty frame. The first element must match the body functor, and the
		/// remaining list is handled by the internal function.
		/// </summary>
		public Flowable EvaluateSequence2(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if((!(exp == Compound.nil)))
			{
				return ((Flowable)(MatchBodyHead(exp.car,cframe,env,globals))).flatmap(new GenericInternalFunction(this,24,new Object[]{exp.cdr,env,globals}));;
			}
			return KStream.theEmptyStream;;
		}
		/// <summary>
		/// Succeeds only for a one-element list, whose element is bound as the singleton.
		/// </summary>
		public Flowable BindSingleton(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((!(exp == Compound.nil)) && exp.cdr == Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(SymbolCatalog.SingletonVar,exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;;
		}
		public Flowable MatchBodyHead(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((!(((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.BodyFunctor)) == null))))
			{
				return BindBody(((Compound)exp).cdr,cframe,env,globals);;
			}
			return KStream.theEmptyStream;;
		}
		public Flowable BindBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return InterleaveBodies(exp,exp,cframe,env,globals);;
		}
		/// <summary>
		/// Uses the same segment scan as InterleaveConjuncts, over body terms, with the segment
		/// bound to the body segment symbol.
		/// </summary>
		public Flowable InterleaveBodies(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame bframe=cframe;
			Flowable resultstream=null;
			SegmentAtom sabinding=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.BodySegment,sabinding));
			for(;(!(exp == Compound.nil));exp=exp.cdr,sabinding.setEnd(exp))
				if((resultstream=ConjoinBodies(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return ((Flowable)resultstream).interleave(new GenericPromise(this,23,new Object[]{exp,iseg,bframe,env,globals}));;
				}
			// The list is exhausted here, and ConjoinBodies on nil returns the empty stream.
			return ConjoinBodies(exp,cframe,env,globals);;
		}
		/// <summary>
		/// Nil fails. Otherwise the first element is evaluated as a functor call, and each
		/// resulting frame continues with the remaining list.
		/// </summary>
		public Flowable ConjoinBodies(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((!(exp == Compound.nil)))
			{
				return ((Flowable)(EvaluateFunctorCall(exp.car,cframe,env,globals))).flatmap(new GenericInternalFunction(this,22,new Object[]{exp.cdr,env,globals}));;
			}
			return KStream.theEmptyStream;;
		}
		public Flowable DisjoinBodies(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return InterleaveDisjuncts(exp,exp,cframe,env,globals);;
		}
		/// <summary>
		/// Uses the same segment scan again, binding the disjunct segment symbol.
		/// </summary>
		public Flowable InterleaveDisjuncts(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame bframe=cframe;
			Flowable resultstream=null;
			SegmentAtom sabinding=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.DisjunctSegment,sabinding));
			for(;(!(exp == Compound.nil));exp=exp.cdr,sabinding.setEnd(exp))
				if((resultstream=ConjoinDisjunct(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return ((Flowable)resultstream).interleave(new GenericPromise(this,21,new Object[]{exp,iseg,bframe,env,globals}));;
				}
			// The cursor is nil here, so ConjoinDisjunct returns the empty stream.
			return ConjoinDisjunct(exp,cframe,env,globals);;
		}
		/// <summary>
		/// Needs at least one element: the first is matched by EvaluateArguments and the rest is
		/// passed to the internal function.
		/// </summary>
		public Flowable ConjoinDisjunct(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if((!(exp == Compound.nil)))
			{
				return ((Flowable)(EvaluateArguments(exp.car,cframe,env,globals))).flatmap(new GenericInternalFunction(this,20,new Object[]{exp.cdr,env,globals}));;
			}
			return KStream.theEmptyStream;;
		}
	}
}
