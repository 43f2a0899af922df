/*
 * Searches a list for an element that is a compound headed by BitAndSymbol, either directly or as
 * the expression of a typed expression, and rebuilds the list around each such element. A match
 * yields a frame that binds four things: Slot1 to the elements before it, FunctionTwoSymbol to its
 * head, Slot3 to its remaining elements, and Slot2 to the elements after it. apply uses closureid
 * to pick one of four search families that are identical except for their labels. For a result,
 * each family passes the rebuilt pieces to the function bound under SubtractSymbol,
 * MultiplySymbol, DivideSymbol or ModuloSymbol. Later search positions and per-match steps are
 * wrapped as GenericPromise and GenericInternalFunction objects, which carry an object array and
 * come back through call with a label.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	public class QueryClosure27:ClosureAtom
	{
        /// <summary>
        /// Re-entry point for every continuation this class creates. The label picks the step, and
        /// state is the object array its creator packed, so each cast here must follow that array's
        /// order. Labels 0, 3, 6 and 9 bind the elements after a matched element. Labels 1, 4, 7
        /// and 10 resume a search one position further on. Labels 2, 5, 8 and 11 turn one match
        /// frame into a rewritten result. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result=null;
		switch(label)
		{
		case 0:
				// arg is a frame produced for the matched element, and state is {elements after
				// it, env, globals} as packed by EvaluateAssertionTail.
				result = AssertionSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		break;
		case 1:
				// Continues the scan from the element after the stored position. It keeps the
				// original list start iseg and the frame saved before Slot1 was bound, so the next
				// attempt builds its own prefix segment.
				result = EvaluateAssertionsFrom(((Compound)state[0]).cdr
							,(Compound)state[1]
							,(Frame)state[2]
							,(Environment)state[3]
							,(Globals)state[4]);

		break;
		case 2:
				{
// The match frame is taken from arg's head and adjoined to this closure's own env, not to an
// environment from state. The result passes through the static InternalFunction.addjoinresult
// field before it is resolved.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ResolveAssertionsResult(InternalFunction.addjoinresult
							,(Globals)state[0]);
				}

		break;
		case 3:
				// Clauses counterpart of label 0; state comes from EvaluateClauseTail.
				result = EvaluateClauseSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		break;
		case 4:
				// Clauses counterpart of label 1; the state layout {exp, iseg, oframe, env,
				// globals} is built in EvaluateClausesFrom.
				result = EvaluateClausesFrom(((Compound)state[0]).cdr
							,(Compound)state[1]
							,(Frame)state[2]
							,(Environment)state[3]
							,(Globals)state[4]);

		break;
		case 5:
				{
// Same as label 2, but resolves through MultiplySymbol via ResolveClausesResult.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ResolveClausesResult(InternalFunction.addjoinresult
							,(Globals)state[0]);
				}

		break;
		case 6:
				// All-goals counterpart of label 0; state comes from EvaluateFirstGoalTail.
				result = EvaluateSegmentGoal((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		break;
		case 7:
				// All-goals counterpart of label 1, resuming EvaluateAllGoalsFrom one element
				// later.
				result = EvaluateAllGoalsFrom(((Compound)state[0]).cdr
							,(Compound)state[1]
							,(Frame)state[2]
							,(Environment)state[3]
							,(Globals)state[4]);

		break;
		case 8:
				{
// Same as label 2, but resolves through DivideSymbol.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ResolveAllGoalsResult(InternalFunction.addjoinresult
							,(Globals)state[0]);
				}

		break;
		case 9:
				// Goals counterpart of label 0; state comes from EvaluateGoalTail.
				result = EvaluateBoundGoal((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
		break;
		case 10:
				// Goals counterpart of label 1, resuming EvaluateGoalsFrom one element later.
				result = EvaluateGoalsFrom(((Compound)state[0]).cdr
							,(Compound)state[1]
							,(Frame)state[2]
							,(Environment)state[3]
							,(Globals)state[4]);

		break;
		case 11:
				{
// Same as label 2, but resolves through ModuloSymbol.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ResolveQueryResult(InternalFunction.addjoinresult
							,(Globals)state[0]);
				}

		break;
		}
		return result;
	}
        #region makeClosureMethod
                /// <summary>
                /// cid fixes the family apply runs: 0 assertions, 1 clauses, 2 all goals, 3 goals.
                /// The globals argument is not kept; each call receives its own.
                /// </summary>
                public QueryClosure27(int cid,Environment env,Globals globals):base(env) {closureid=cid;}
                private int closureid=0;
                /// <summary>
                /// Runs the chosen search over args. Without CallXOperatorSymbol, only the first
                /// match frame is resolved and one rewritten value is returned. With it, every
                /// match is resolved lazily through flatmap. A closureid outside 0 to 3 leaves
                /// interresult null, so neither branch below runs and null is returned.
                /// </summary>
                public override Flowable apply(Compound args, Flowable exp, Globals globals)
                {
                        Flowable result=null;
                        Flowable interresult=null;
                
                        switch(closureid)
                        {
                                case 3 :
                                        interresult = EvaluateGoals(args,env,globals);
                                        // Non-empty stream: the head frame is adjoined to env
                                        // directly, or, for CallXOperatorSymbol, label 11 adjoins
                                        // and resolves each frame as it is reached.
                                        if(interresult!=KStream.theEmptyStream)
                                                if(exp!=OperatorSymbols.CallXOperatorSymbol)
                                                        result = ResolveQueryResult(env.adjoin((Frame)interresult.getHead()),globals);
                                                else
                                                        result = interresult.flatmap(new GenericInternalFunction(this,11,new object[]{globals}));
                                break;
                                case 2 :
                                        // Same shape as case 3, with label 8 and
                                        // ResolveAllGoalsResult.
                                        interresult = EvaluateAllGoals(args,env,globals);
                                        if(interresult!=KStream.theEmptyStream)
                                                if(exp!=OperatorSymbols.CallXOperatorSymbol)
                                                        result = ResolveAllGoalsResult(env.adjoin((Frame)interresult.getHead()),globals);
                                                else
                                                        result = interresult.flatmap(new GenericInternalFunction(this,8,new object[]{globals}));
                                break;
                                case 1 :
                                        // Same shape as case 3, with label 5 and
                                        // ResolveClausesResult.
                                        interresult = EvaluateClauses(args,env,globals);
                                        if(interresult!=KStream.theEmptyStream)
                                                if(exp!=OperatorSymbols.CallXOperatorSymbol)
                                                        result = ResolveClausesResult(env.adjoin((Frame)interresult.getHead()),globals);
                                                else
                                                        result = interresult.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));
                                break;
                                case 0 :
                                        // Same shape as case 3, with label 2 and
                                        // ResolveAssertionsResult.
                                        interresult = EvaluateAssertions(args,env,globals);
                                        if(interresult!=KStream.theEmptyStream)
                                                if(exp!=OperatorSymbols.CallXOperatorSymbol)
                                                        result = ResolveAssertionsResult(env.adjoin((Frame)interresult.getHead()),globals);
                                                else
                                                        result = interresult.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));
                                break;
                        }
                        // No element matched anywhere. In CallXOperatorSymbol mode this is just an
                        // empty result stream. Otherwise exp itself decides the outcome.
                        if(interresult==KStream.theEmptyStream)
                                if(exp==OperatorSymbols.CallXOperatorSymbol)
                                        result = KStream.theEmptyStream;
                                else
                                {
                                                // A SymbolAtom exp is returned unchanged. Anything
                                                // else, including null, raises UnknownErrorException
                                                // with exp's text, or "Out of the language" when exp
                                                // is null.
                                                if(exp is SymbolAtom)
                                                        result = exp;                        
                                                else
                                                        throw new UnknownErrorException((exp==null)?"Out of the language":exp.ToString());
                                }       
                
                                return result;
                }
        #endregion
        #region eval/closures
        /// <summary>
        /// Starts a goals search from the empty frame, with the whole list serving as both the scan
        /// position and the prefix start.
        /// </summary>
        public Flowable EvaluateGoals(Compound exp, Environment env, Globals globals)
        {
                Frame cframe=PairFrame.nil;
                return EvaluateGoalsFrom(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Scans positions left to right and returns at the first that matches. Example: for (a b E
        /// c), if a and b fail and E = (h x y) passes, the frame holds Slot1 = a b,
        /// FunctionTwoSymbol = h, Slot3 = x y and Slot2 = c. That frame is interleaved with a label
        /// 10 promise that would restart the scan at c.
        /// </summary>
        public Flowable EvaluateGoalsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                // Frame before Slot1 is added; the promise resumes from it so the next position
                // rebinds Slot1 from scratch.
                Frame oframe=cframe;
                Flowable evalval=null;
                // Segment from iseg to the current position exp; it starts empty in span because
                // both point to the same place.
                SegmentAtom seg = new SegmentAtom(iseg,exp);
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,seg));
                // On a failed position, exp steps forward and seg's end moves with it, so the
                // prefix grows by the skipped element. The first non-empty result ends the loop.
                while((exp!=Compound.nil))
                  if((evalval = EvaluateGoalTail(exp,cframe,env,globals))!=KStream.theEmptyStream)
        return evalval.interleave(new GenericPromise(this,10,new object[]{exp,iseg,oframe,env,globals}));
                  else {
                    {
                      exp=exp.cdr;
                     seg.setEnd(exp); 
                    }
                  }
                // Only reached with exp equal to nil, so this yields the empty stream.
                return EvaluateGoalTail(exp,cframe,env,globals);
        }
        /// <summary>
        /// Tests exp.car as the candidate element. Each frame it yields is extended through label
        /// 9, which binds Slot2 to exp.cdr, the elements after the candidate. A nil list gives the
        /// empty stream.
        /// </summary>
        public Flowable EvaluateGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if(exp!=Compound.nil)
                {
                        Flowable head = EvaluateExpression(exp.car,cframe,env,globals);
                        return head.flatmap(
                        new GenericInternalFunction(this,9,new object[]{exp.cdr,env ,globals}));
                }
                else        
                        return KStream.theEmptyStream;        
        }
        public Flowable EvaluateBoundGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                // exp here is the tail after the matched element, passed in through label 9's
                // state.
                return BindSegment(exp,exp,cframe,env,globals);
        }
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                // Slot2 spans from exp to the end of the list; the extended frame is itself the
                // returned Flowable.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
                return cframe;
        }
        /// <summary>
        /// An element that WfeHelper.wfeCheckExpression maps to null is rejected with the empty
        /// stream; an accepted one is treated as a Compound.
        /// </summary>
        public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp = WfeHelper.wfeCheckExpression(exp))!=null) 
                        return EvaluateRuleBody((Compound)exp,cframe,env,globals);
                else
                        return KStream.theEmptyStream;
        }
        #endregion
        #region evalConstCallExpression/closures
        /// <summary>
        /// Requires a non-nil compound whose car equals BitAndSymbol, or is a typed expression
        /// wrapping it. The car is bound as FunctionTwoSymbol as-is, keeping any type wrapper. A
        /// nil compound or a different head gives the empty stream.
        /// </summary>
        public Flowable EvaluateRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if(exp!=Compound.nil)
                {
                        if(!((exp.car.equalp
                                (OperatorSymbols.BitAndSymbol))||(exp.car.typedExpressionp() 
                                && exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol))))
                                return KStream.theEmptyStream;
                        cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
                        exp = exp.cdr;
                }
                else
                        return KStream.theEmptyStream;
                // exp now starts after the head, so Slot3 receives the matched element's
                // arguments.
                return BindRemainingSegment(exp,exp,cframe,env,globals);
        }
        #endregion
        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
                return cframe;
        }
        /// <summary>
        /// Rebuilds the list from one match. The value bound to FunctionTwoSymbol is applied to the
        /// Slot3 elements, and the result is wrapped as a one-item list for the function under
        /// ParenSymbol. Its result is consed before the Slot2 elements, and Slot1 is appended in
        /// front. With the example above, this gives a b, then the rewritten (h x y), then c. The
        /// whole list is passed to the ModuloSymbol function.
        /// </summary>
        public Flowable ResolveQueryResult(Environment env, Globals globals)
        {
                return env.lookupVariable(OperatorSymbols.ModuloSymbol).apply
                        (env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
                        Compound.appendFunc,
                        env.lookupVariable(OperatorSymbols.ParenSymbol).apply
                                (env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply
                                        (env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,
                                                Compound.nil),null,globals).cross(Compound.consFunc,
                                                Compound.nil),
                                null,globals).cross
                                (Compound.consFunc,
                                env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,
                                        Compound.nil))),
                        null,globals);
        }
        #region eval/closures
        /// <summary>
        /// All-goals entry point; same start as EvaluateGoals but continues through labels 6, 7 and
        /// 8.
        /// </summary>
        public Flowable EvaluateAllGoals(Compound exp, Environment env, Globals globals)
        {
                Frame cframe=PairFrame.nil;
                return EvaluateAllGoalsFrom(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Same scan as EvaluateGoalsFrom: first matching position wins, later positions are
        /// deferred through label 7.
        /// </summary>
        public Flowable EvaluateAllGoalsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                // Saved so the label 7 resume starts without this call's Slot1 binding.
                Frame oframe=cframe;
                Flowable evalval=null;
                SegmentAtom seg = new SegmentAtom(iseg,exp);
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,seg));
                // A failed position advances exp and stretches the prefix segment over it.
                while((exp!=Compound.nil))
                  if((evalval = EvaluateFirstGoalTail(exp,cframe,env,globals))!=KStream.theEmptyStream)
        return evalval.interleave(new GenericPromise(this,7,new object[]{exp,iseg,oframe,env,globals}));
                  else {
                    {
                      exp=exp.cdr;
                     seg.setEnd(exp); 
                    }
                  }
                // exp is nil here, so the result is the empty stream.
                return EvaluateFirstGoalTail(exp,cframe,env,globals);
        }
        /// <summary>
        /// Each frame for exp.car is extended by label 6, binding Slot2 to exp.cdr.
        /// </summary>
        public Flowable EvaluateFirstGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if(exp!=Compound.nil)
                {
                        Flowable head = EvaluateGoalExpression(exp.car,cframe,env,globals);
                        return head.flatmap(
                        new GenericInternalFunction(this,6,new object[]{exp.cdr,env ,globals}));
                }
                else        
                        return KStream.theEmptyStream;        
        }
        public Flowable EvaluateSegmentGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                // exp is the tail after the matched element, from label 6's state.
                return BindSegmentTo(exp,exp,cframe,env,globals);
        }
        public Flowable BindSegmentTo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                // Slot2 spans from exp to the end of the list.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
                return cframe;
        }
        /// <summary>
        /// Rejected elements give the empty stream; accepted ones go to the head check.
        /// </summary>
        public Flowable EvaluateGoalExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp = WfeHelper.wfeCheckExpression(exp))!=null) 
                        return EvaluateGoalCompound((Compound)exp,cframe,env,globals);
                else
                        return KStream.theEmptyStream;
        }
        #endregion
        #region evalConstCallExpression/closures
        /// <summary>
        /// Same head test as EvaluateRuleBody: BitAndSymbol directly or inside a typed expression;
        /// otherwise the empty stream.
        /// </summary>
        public Flowable EvaluateGoalCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if(exp!=Compound.nil)
                {
                        if(!((exp.car.equalp
                                (OperatorSymbols.BitAndSymbol))||(exp.car.typedExpressionp() 
                                && exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol))))
                                return KStream.theEmptyStream;
                        cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
                        exp = exp.cdr;
                }
                else
                        return KStream.theEmptyStream;
                // Remaining elements after the head become Slot3.
                return BindRemainderSegment(exp,exp,cframe,env,globals);
        }
        #endregion
        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
                return cframe;
        }
        /// <summary>
        /// Same reconstruction as ResolveQueryResult, but the rebuilt list goes to the function
        /// bound under DivideSymbol.
        /// </summary>
        public Flowable ResolveAllGoalsResult(Environment env, Globals globals)
        {
                return env.lookupVariable(OperatorSymbols.DivideSymbol).apply
                        (env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
                        Compound.appendFunc,
                        env.lookupVariable(OperatorSymbols.ParenSymbol).apply
                                (env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply
                                        (env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,
                                                Compound.nil),null,globals).cross(Compound.consFunc,
                                                Compound.nil),
                                null,globals).cross
                                (Compound.consFunc,
                                env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,
                                        Compound.nil))),
                        null,globals);
        }
        #region eval/closures
        /// <summary>
        /// Clauses entry point from the empty frame; continues through labels 3, 4 and 5.
        /// </summary>
        public Flowable EvaluateClauses(Compound exp, Environment env, Globals globals)
        {
                Frame cframe=PairFrame.nil;
                return EvaluateClausesFrom(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Same scan as EvaluateGoalsFrom, deferring later positions through label 4.
        /// </summary>
        public Flowable EvaluateClausesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                // Saved so the label 4 resume starts without this call's Slot1 binding.
                Frame oframe=cframe;
                Flowable evalval=null;
                SegmentAtom seg = new SegmentAtom(iseg,exp);
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,seg));
                // A failed position advances exp and stretches the prefix segment over it.
                while((exp!=Compound.nil))
                  if((evalval = EvaluateClauseTail(exp,cframe,env,globals))!=KStream.theEmptyStream)
        return evalval.interleave(new GenericPromise(this,4,new object[]{exp,iseg,oframe,env,globals}));
                  else {
                    {
                      exp=exp.cdr;
                     seg.setEnd(exp); 
                    }
                  }
                // exp is nil here, so the result is the empty stream.
                return EvaluateClauseTail(exp,cframe,env,globals);
        }
        /// <summary>
        /// Each frame for exp.car is extended by label 3, binding Slot2 to exp.cdr.
        /// </summary>
        public Flowable EvaluateClauseTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if(exp!=Compound.nil)
                {
                        Flowable head = EvaluateClauseExpression(exp.car,cframe,env,globals);
                        return head.flatmap(
                        new GenericInternalFunction(this,3,new object[]{exp.cdr,env ,globals}));
                }
                else        
                        return KStream.theEmptyStream;        
        }
        public Flowable EvaluateClauseSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                return BindClauseSegment(exp,exp,cframe,env,globals);
        }
        public Flowable BindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                // Slot2 spans from exp, the tail after the match, to the end of the list.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
                return cframe;
        }
        /// <summary>
        /// Rejected elements give the empty stream; accepted ones go to the head check.
        /// </summary>
        public Flowable EvaluateClauseExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp = WfeHelper.wfeCheckExpression(exp))!=null) 
                        return EvaluateClauseCompound((Compound)exp,cframe,env,globals);
                else
                        return KStream.theEmptyStream;
        }
        #endregion
        #region evalConstCallExpression/closures
        /// <summary>
        /// Same head test as the other families; a nil compound or a different head gives the empty
        /// stream.
        /// </summary>
        public Flowable EvaluateClauseCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if(exp!=Compound.nil)
                {
                        if(!((exp.car.equalp
                                (OperatorSymbols.BitAndSymbol))||(exp.car.typedExpressionp() 
                                && exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol))))
                                return KStream.theEmptyStream;
                        cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
                        exp = exp.cdr;
                }
                else
                        return KStream.theEmptyStream;
                return BindClauseRemainder(exp,exp,cframe,env,globals);
        }
        #endregion
        public Flowable BindClauseRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                // Slot3 holds the matched element's elements after its head.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
                return cframe;
        }
        /// <summary>
        /// Same reconstruction as ResolveQueryResult, handed to the function bound under
        /// MultiplySymbol.
        /// </summary>
        public Flowable ResolveClausesResult(Environment env, Globals globals)
        {
                return env.lookupVariable(OperatorSymbols.MultiplySymbol).apply
                        (env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
                        Compound.appendFunc,
                        env.lookupVariable(OperatorSymbols.ParenSymbol).apply
                                (env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply
                                        (env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,
                                                Compound.nil),null,globals).cross(Compound.consFunc,
                                                Compound.nil),
                                null,globals).cross
                                (Compound.consFunc,
                                env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,
                                        Compound.nil))),
                        null,globals);
        }
        #region eval/closures
        /// <summary>
        /// Assertions entry point from the empty frame; continues through labels 0, 1 and 2.
        /// </summary>
        public Flowable EvaluateAssertions(Compound exp, Environment env, Globals globals)
        {
                Frame cframe=PairFrame.nil;
                return EvaluateAssertionsFrom(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Same scan as EvaluateGoalsFrom, deferring later positions through label 1.
        /// </summary>
        public Flowable EvaluateAssertionsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                // Saved so the label 1 resume starts without this call's Slot1 binding.
                Frame oframe=cframe;
                Flowable evalval=null;
                SegmentAtom seg = new SegmentAtom(iseg,exp);
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,seg));
                // A failed position advances exp and stretches the prefix segment over it.
                while((exp!=Compound.nil))
                  if((evalval = EvaluateAssertionTail(exp,cframe,env,globals))!=KStream.theEmptyStream)
        return evalval.interleave(new GenericPromise(this,1,new object[]{exp,iseg,oframe,env,globals}));
                  else {
                    {
                      exp=exp.cdr;
                     seg.setEnd(exp); 
                    }
                  }
                // exp is nil here, so the result is the empty stream.
                return EvaluateAssertionTail(exp,cframe,env,globals);
        }
        /// <summary>
        /// Each frame for exp.car is extended by label 0, binding Slot2 to exp.cdr.
        /// </summary>
        public Flowable EvaluateAssertionTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if(exp!=Compound.nil)
                {
                        Flowable head = EvaluateAssertionExpression(exp.car,cframe,env,globals);
                        return head.flatmap(
                        new GenericInternalFunction(this,0,new object[]{exp.cdr,env ,globals}));
                }
                else        
                        return KStream.theEmptyStream;        
        }
        public Flowable AssertionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                return BindAssertionSegment(exp,exp,cframe,env,globals);
        }
        public Flowable BindAssertionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                // Slot2 spans from exp, the tail after the match, to the end of the list.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Compound.nil)));
                return cframe;
        }
        /// <summary>
        /// Rejected elements give the empty stream; accepted ones go to the head check.
        /// </summary>
        public Flowable EvaluateAssertionExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
                if((exp = WfeHelper.wfeCheckExpression(exp))!=null) 
                        return EvaluateAssertionCompound((Compound)exp,cframe,env,globals);
                else
                        return KStream.theEmptyStream;
        }
        #endregion
        #region evalConstCallExpression/closures
        /// <summary>
        /// Same head test as the other families; a nil compound or a different head gives the empty
        /// stream.
        /// </summary>
        public Flowable EvaluateAssertionCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
                if(exp!=Compound.nil)
                {
                        if(!((exp.car.equalp
                                (OperatorSymbols.BitAndSymbol))||(exp.car.typedExpressionp() 
                                && exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol))))
                                return KStream.theEmptyStream;
                        cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
                        exp = exp.cdr;
                }
                else
                        return KStream.theEmptyStream;
                return BindAssertionRemainder(exp,exp,cframe,env,globals);
        }
        #endregion
        public Flowable BindAssertionRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
                // Slot3 holds the matched element's elements after its head.
                cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Compound.nil)));
                return cframe;
        }
        /// <summary>
        /// Same reconstruction as ResolveQueryResult, handed to the function bound under
        /// SubtractSymbol.
        /// </summary>
        public Flowable ResolveAssertionsResult(Environment env, Globals globals)
        {
                return env.lookupVariable(OperatorSymbols.SubtractSymbol).apply
                        (env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(
                        Compound.appendFunc,
                        env.lookupVariable(OperatorSymbols.ParenSymbol).apply
                                (env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply
                                        (env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,
                                                Compound.nil),null,globals).cross(Compound.consFunc,
                                                Compound.nil),
                                null,globals).cross
                                (Compound.consFunc,
                                env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,
                                        Compound.nil))),
                        null,globals);
        }

	}
}
