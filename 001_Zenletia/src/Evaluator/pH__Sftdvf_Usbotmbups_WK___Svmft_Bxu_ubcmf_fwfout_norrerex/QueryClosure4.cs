/*
 * Answers a four-way window-event query. The constructor's closureid picks the stage, and each
 * stage takes a two-element argument list made of a class value and an event value. A stage binds
 * ClassType to the first value in a fresh frame and keeps that frame only if the procedure bound
 * to InheritsPredicate gives a non-FALSE result. It then requires the rest of the list to be
 * exactly one value equalp to the stage's window event. Matching frames are adjoined to the
 * closure's environment, and the stage's Bound method applies the Threesome procedure to a
 * listener, event and handler-type triple. Deferred steps are GenericInternalFunction objects that
 * re-enter call with a label, and the bound-evaluation labels pass the adjoined environment
 * through the static InternalFunction.addjoinresult.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex
{
    
    
    /// <summary>
    /// Closure atom whose behaviour is chosen entirely by closureid; the environment given to the
    /// constructor is kept by the base class and is the env that apply and call read.
    /// </summary>
    public class QueryClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Stage three entry, reached from apply when closureid is 3. It succeeds only for a list
        /// whose first element passes the inherits check and whose remainder is exactly one value
        /// equalp to EventNames.WindowDeactivatedEvent. The result is a stream of matching frames,
        /// each binding ClassType to the first element. An empty list, a failed check or a wrong
        /// tail gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteStageThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;
            // The do/while(false) runs its body exactly once, so this is a plain assignment; the
            // same shape recurs in every stage and in apply.
            do
            {
                compound = exp;
            }
            while (false);
            // Each call starts from PairFrame.nil, so a frame produced here carries only the
            // ClassType binding added by BindStageThreeFrame and no bindings from an earlier
            // query.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            do
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            }
            while (false);
            if (compound != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp0 = compound.car;
                // Binding must come before filtering, because EvaluateStageThreeRest looks up
                // ClassType in the environment adjoined with this frame; an unbound frame would
                // leave the check no class to test.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = this.FilterStageThreeResult(this.BindStageThreeFrame(exp0, cframe, env, globals), env, globals);
                // Label 10 routes back through call to MatchStageThreeTail; the state order (rest
                // of list, env, globals) must match the casts in that case.
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction tailMatcher = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { compound.cdr, env, globals });
                // flatmap runs the tail matcher once per surviving frame, so a filter that yields
                // the frame twice yields two tail results; an empty matchresult gives an empty
                // result.
                return matchresult.flatmap(tailMatcher);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a one-element remainder. For args (C E) the tail is (E): exp is not nil,
        /// its cdr is nil and E is compared with equalp. Args (C) leave a nil tail and (C E X)
        /// leave a tail whose cdr is not nil, so both fail. On success the frame from the head
        /// match is returned unchanged as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStageThreeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        && exp.car.equalp(EventNames.WindowDeactivatedEvent))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Keeps or drops one candidate frame by the truth of EvaluateStageThreeRest. matchresult
        /// is cast to Frame before being adjoined; ExecuteStageThree passes the frame returned by
        /// BindStageThreeFrame, so the cast holds on that path. An empty input stays empty without
        /// running the check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterStageThreeResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
            do
            {
                // The check runs in env extended by the candidate frame, so ClassType resolves to
                // the query's first argument.
                flowable = this.EvaluateStageThreeRest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (flowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A single result is compared directly with Globals.FALSE: any other value
                    // keeps the whole frame, while FALSE drops it.
                    if (flowable.isSingletonStream())
                    {
                        if (flowable != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            flowable = matchresult;
                        }
                        else
                        {
                            flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // With several results each one goes through label 9 in call. That label
                        // returns the saved frame for a non-FALSE value and an empty stream for
                        // FALSE, so results (x FALSE y) yield the frame twice.
                        Zenletia.Kablok.Runtime.utils.GenericInternalFunction filter = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { matchresult});
                        flowable = flowable.flatmap(filter);
                    }
                }
            }
            while (false);
            return flowable;
        }
        
        /// <summary>
        /// Applies the procedure bound to InheritsPredicate to a two-element argument list. The
        /// first element is the result of running GetHandle through MUtils.theexecuting on the
        /// ClassType value with no arguments, and the second is the value of JavaAwtWindowHandle;
        /// cross with Compound.consFunc builds the list ending in Compound.nil. Both lookups use
        /// the environment given, which must already hold ClassType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStageThreeRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownSymbols.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtWindowHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Adds a ClassType binding for exp to cframe and returns the frame from addBinding.
        /// Reassigning the parameter does not change the caller's variable, so callers must use the
        /// returned frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStageThreeFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ClassType, exp));
            return cframe;
        }
        
        /// <summary>
        /// Result of a successful stage-three query: the procedure bound to Threesome is applied to
        /// the list (WindowDeactivatedListener DeactivateEvent EventHandlerType). The env passed in
        /// is the closure environment adjoined with a matching frame, so Threesome is looked up
        /// there.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStageThreeBound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.WindowDeactivatedListener.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.DeactivateEvent.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.EventHandlerType.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Stage two entry, run when closureid is 2. It has the same shape as stage three, but the
        /// tail must equal EventNames.WindowClosingEvent. An empty argument list gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteStageTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;
            do
            {
                compound = exp;
            }
            while (false);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            do
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            }
            while (false);
            if (compound != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp0 = compound.car;
                // As in every stage, binding precedes the filter so that the inherits check can
                // see ClassType.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = this.FilterStageTwoResult(this.BindStageTwoFrame(exp0, cframe, env, globals), env, globals);
                // Label 7 is stage two's tail matcher in call; the state layout here is the one
                // case 7 casts back.
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction tailMatcher = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { compound.cdr, env, globals });
                return matchresult.flatmap(tailMatcher);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a remainder of exactly one value equalp to EventNames.WindowClosingEvent and
        /// then returns the frame; any other remainder gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStageTwoTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        && exp.car.equalp(EventNames.WindowClosingEvent))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Stage two's truth filter over a candidate frame. It runs EvaluateStageTwoRest in env
        /// adjoined with that frame, and an empty input stays empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterStageTwoResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
            do
            {
                flowable = this.EvaluateStageTwoRest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (flowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A lone result other than Globals.FALSE keeps the frame, while FALSE drops
                    // it.
                    if (flowable.isSingletonStream())
                    {
                        if (flowable != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            flowable = matchresult;
                        }
                        else
                        {
                            flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Label 6 repeats the saved frame once for each non-FALSE result of the
                        // inherits check.
                        Zenletia.Kablok.Runtime.utils.GenericInternalFunction filter = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { matchresult});
                        flowable = flowable.flatmap(filter);
                    }
                }
            }
            while (false);
            return flowable;
        }
        
        /// <summary>
        /// Builds the same inherits check as the other stages: InheritsPredicate applied to the
        /// GetHandle result for ClassType and to the JavaAwtWindowHandle value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStageTwoRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownSymbols.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtWindowHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Stage two's frame is the first argument bound to ClassType on top of the given frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStageTwoFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ClassType, exp));
            return cframe;
        }
        
        /// <summary>
        /// Stage two differs from the others in its handler type: Threesome receives
        /// (WindowClosingListener ClosingEvent CancelEventHandlerType) rather than
        /// EventHandlerType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStageTwoBound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.WindowClosingListener.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.ClosingEvent.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.CancelEventHandlerType.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Stage one entry, run when closureid is 1. A query succeeds when the first argument
        /// passes the inherits check and the second is equalp to EventNames.WindowOpenedEvent.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteStageOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;
            do
            {
                compound = exp;
            }
            while (false);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            do
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            }
            while (false);
            if (compound != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp0 = compound.car;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = this.FilterStageOneResult(this.BindStageOneFrame(exp0, cframe, env, globals), env, globals);
                // Label 4 sends each frame that passed the filter to MatchStageOneTail together
                // with the rest of the list.
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction tailMatcher = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { compound.cdr, env, globals });
                return matchresult.flatmap(tailMatcher);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Stage one's tail check against EventNames.WindowOpenedEvent; the frame is returned only
        /// when that event is the last and only remaining value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStageOneTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        && exp.car.equalp(EventNames.WindowOpenedEvent))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Filter for stage one. As in the other stages, a lone non-FALSE result keeps the frame,
        /// and FALSE or no result drops it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterStageOneResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
            do
            {
                // Adjoining the candidate frame is what lets EvaluateStageOneRest resolve
                // ClassType.
                flowable = this.EvaluateStageOneRest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (flowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (flowable.isSingletonStream())
                    {
                        if (flowable != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            flowable = matchresult;
                        }
                        else
                        {
                            flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Label 3 is stage one's per-result filter in call.
                        Zenletia.Kablok.Runtime.utils.GenericInternalFunction filter = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { matchresult});
                        flowable = flowable.flatmap(filter);
                    }
                }
            }
            while (false);
            return flowable;
        }
        
        /// <summary>
        /// Inherits check for stage one, resolved in the environment that the filter adjoined with
        /// the candidate frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStageOneRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownSymbols.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtWindowHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Binds ClassType to stage one's first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStageOneFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ClassType, exp));
            return cframe;
        }
        
        /// <summary>
        /// Stage one's bound result: Threesome applied to (WindowOpenedListener LoadEvent
        /// EventHandlerType).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStageOneBound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.WindowOpenedListener.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.LoadEvent.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.EventHandlerType.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Stage zero entry, run when closureid is 0. It matches a class value followed by a value
        /// equalp to EventNames.WindowClosedEvent.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteStageZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound compound;
            do
            {
                compound = exp;
            }
            while (false);
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            do
            {
                cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            }
            while (false);
            if (compound != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp0 = compound.car;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = this.FilterStageZeroResult(this.BindStageZeroFrame(exp0, cframe, env, globals), env, globals);
                // Label 1 is the lowest tail-matcher label; stage N uses 3N+1, giving 1, 4, 7 and
                // 10.
                Zenletia.Kablok.Runtime.utils.GenericInternalFunction tailMatcher = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { compound.cdr, env, globals });
                return matchresult.flatmap(tailMatcher);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the remainder to be a one-element list whose value is equalp to
        /// EventNames.WindowClosedEvent.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStageZeroTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        && exp.car.equalp(EventNames.WindowClosedEvent))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Stage zero's filter; the frame cast below relies on matchresult coming from
        /// BindStageZeroFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterStageZeroResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
            do
            {
                flowable = this.EvaluateStageZeroRest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
                if (flowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (flowable.isSingletonStream())
                    {
                        if (flowable != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        {
                            flowable = matchresult;
                        }
                        else
                        {
                            flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Label 0 keeps the frame once for each truthy result of a multi-valued
                        // check.
                        Zenletia.Kablok.Runtime.utils.GenericInternalFunction filter = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult});
                        flowable = flowable.flatmap(filter);
                    }
                }
            }
            while (false);
            return flowable;
        }
        
        /// <summary>
        /// Stage zero's inherits check, evaluated in the environment extended with the candidate
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStageZeroRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownSymbols.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtWindowHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Binds ClassType to stage zero's first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStageZeroFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ClassType, exp));
            return cframe;
        }
        
        /// <summary>
        /// Stage zero's bound result: Threesome applied to (WindowClosedListener ClosedEvent
        /// EventHandlerType).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStageZeroBound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.WindowClosedListener.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.ClosedEvent.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.EventHandlerType.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Single entry point for the GenericInternalFunction callbacks created in this class.
        /// label picks the step, and state holds what was captured when the callback was made. For
        /// stage N, 3N filters one inherits-check result, 3N+1 matches the tail and 3N+2 evaluates
        /// the bound result; for example, label 7 is 3·2+1, stage two's tail match. A label outside
        /// 0 to 11 leaves result null, and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 0:
                    // Filter labels 0, 3, 6 and 9 share this logic: state[0] is the candidate
                    // frame, returned whole for a non-FALSE arg, while FALSE yields
                    // theEmptyStream. These cases return directly rather than break.
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                case 1:
                    // arg is one frame from the filtered stream. state holds the rest of the
                    // argument list, the environment and globals in that order, as packed by
                    // ExecuteStageZero.
                    result = this.MatchStageZeroTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 2:
                    // env here is the closure's own environment from the base class, not one
                    // captured in state, and the head of arg is adjoined to it. The result passes
                    // through the static InternalFunction.addjoinresult, set here and read on the
                    // next line, before EvaluateStageZeroBound gets it with globals from state[0].
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
                    result = this.EvaluateStageZeroBound(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 3:
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                case 4:
                    // Stage one's tail match, with state as packed by ExecuteStageOne.
                    result = this.MatchStageOneTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 5:
                    // The callback created in apply packs only globals, so state[0] is Globals in
                    // every bound-evaluation label.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
                    result = this.EvaluateStageOneBound(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 6:
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                case 7:
                    // Stage two's tail match, with the remaining list taken from state[0].
                    result = this.MatchStageTwoTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 8:
                    // Stage two's bound evaluation, reached only when apply was called with
                    // KnownSymbols.CallXOperator.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
                    result = this.EvaluateStageTwoBound(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 9:
                    if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                case 10:
                    // Stage three's tail match; arg is cast to Frame through object.
                    result = this.MatchStageThreeTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 11:
                    // Stage three's bound evaluation for one element of the match stream.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead()));
                    result = this.EvaluateStageThreeBound(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
            }
            // Reached only by the tail-match and bound labels, because the filter labels return
            // inside their own cases.
            return result;
        }
        
        /// <summary>
        /// Selects the stage that apply runs: 0 to 3 map to ExecuteStageZero through
        /// ExecuteStageThree.
        /// </summary>
        private int closureid = 0;
        
        /// <summary>
        /// cid becomes closureid, and env is handed to the base ClosureAtom, becoming the env that
        /// apply and call read.
        /// </summary>
        public QueryClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the stage chosen by closureid on args, with exp compared against
        /// KnownSymbols.CallXOperator to choose the outcome. With CallXOperator, the result is a
        /// stream of bound results for every match, or theEmptyStream when nothing matches. With
        /// any other exp, it is the bound result for the first match. On no match it returns exp
        /// itself when exp is a SymbolAtom and otherwise throws UnknownErrorException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
            do
            {
                flowable = null;
            }
            while (false);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable2;
            do
            {
                flowable2 = null;
            }
            while (false);
            // A closureid outside 0 to 3 runs no stage, so flowable2 and flowable both stay null.
            switch (this.closureid)
            {
                case 3:
                    flowable2 = this.ExecuteStageThree(args, this.env, globals);
                    if (flowable2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Any exp other than CallXOperator evaluates only the head of the match
                        // stream: getHead() gives the first frame, which is adjoined to the
                        // closure environment before EvaluateStageThreeBound.
                        if (exp != KnownSymbols.CallXOperator)
                        {
                            flowable = EvaluateStageThreeBound(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flowable2.getHead())), globals);
                        }
                        else
                        {
                            // With CallXOperator, every matching element goes through label 11,
                            // which adjoins that element's head and evaluates the stage-three
                            // result; globals is the only captured state.
                            flowable = flowable2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {globals}));
                        }
                    }
                    break;
                case 2:
                    flowable2 = this.ExecuteStageTwo(args, this.env, globals);
                    if (flowable2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != KnownSymbols.CallXOperator)
                        {
                            // First match only, evaluated as a stage-two bound result.
                            flowable = EvaluateStageTwoBound(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flowable2.getHead())), globals);
                        }
                        else
                        {
                            // Label 8 gives stage two's bound evaluation for every match.
                            flowable = flowable2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {globals}));
                        }
                    }
                    break;
                case 1:
                    flowable2 = this.ExecuteStageOne(args, this.env, globals);
                    if (flowable2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != KnownSymbols.CallXOperator)
                        {
                            // First match only, evaluated as a stage-one bound result.
                            flowable = EvaluateStageOneBound(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flowable2.getHead())), globals);
                        }
                        else
                        {
                            // Label 5 gives stage one's bound evaluation for every match.
                            flowable = flowable2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {globals}));
                        }
                    }
                    break;
                case 0:
                    flowable2 = this.ExecuteStageZero(args, this.env, globals);
                    if (flowable2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != KnownSymbols.CallXOperator)
                        {
                            // First match only, evaluated as a stage-zero bound result.
                            flowable = EvaluateStageZeroBound(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)flowable2.getHead())), globals);
                        }
                        else
                        {
                            // Label 2 gives stage zero's bound evaluation for every match.
                            flowable = flowable2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
                        }
                    }
                    break;
            }
            // With no match, exp decides the outcome. CallXOperator yields an empty stream, a
            // symbol atom is returned as the result, and anything else raises an error whose
            // message is exp's text, or "Out of the language" when exp is null.
            if (flowable2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == KnownSymbols.CallXOperator)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    return exp;
                }
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
            }
            return flowable;
        }
    }
}
