/*
 * Two closure types run lazy lookups over a shared Environment: each one reads a variable, tests
 * it with NullPredicate, and either computes and stores a new value or yields the existing one. A
 * closure's closureid picks its step in apply. Even ids in PairedStreamClosure build a fresh
 * closure with the next odd id and apply it, so the step runs in a twice-adjoined environment. The
 * chosen step passes each NullPredicate result to an ifinternalfunction, which calls back into
 * ifmethod with one of two labels. Any call with non-nil arguments skips the step and resolves
 * through exp instead.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.LogicRules
{
    /// <summary>
    /// Covers three cached variables (Parent, Path and FromUserPredicate), each filled from a
    /// different St* function applied to the result of GetHandle.
    /// </summary>
    public class PairedStreamClosure : ClosureAtom
    {
        /// <summary>
        /// Branch bodies for the ifinternalfunction objects built in the RunStep methods, where
        /// each label pair is fixed: 1709/1710 serve Parent, 1711/1712 serve Path and 1713/1714
        /// serve FromUserPredicate. An unknown label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                // This branch hands back the value that RunStepFive copied into Temp, leaving
                // FromUserPredicate unchanged.
                case 1713:
                    result = env.lookupVariable(SymbolCatalog.Temp);
                    break;
                case 1714:
                    // GetHandle is applied with no arguments, its result is wrapped as a
                    // one-element argument list by cross with consFunc and nil, and StIsFromUser's
                    // result is stored in FromUserPredicate; the stream setVariable returns
                    // becomes the branch result.
                    result = env.setVariable(SymbolCatalog.FromUserPredicate, env.lookupVariable(SymbolCatalog.StIsFromUser).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
                    break;
                case 1711:
                    result = env.lookupVariable(SymbolCatalog.Temp);
                    break;
                case 1712:
                    // Same pattern as the FromUserPredicate branch, but Path is taken from
                    // StGetPath of the current handle.
                    result = env.setVariable(SymbolCatalog.Path, env.lookupVariable(SymbolCatalog.StGetPath).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
                    break;
                case 1709:
                    result = env.lookupVariable(SymbolCatalog.Temp);
                    break;
                case 1710:
                    // Same pattern again, storing StGetParent of the current handle into Parent.
                    result = env.setVariable(SymbolCatalog.Parent, env.lookupVariable(SymbolCatalog.StGetParent).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reached from apply with closureid 4: wraps the step in a new closure with id 5 over the
        /// already-adjoined env, and applies it with nil so apply takes the branch that runs
        /// RunStepFive.
        /// </summary>
        public Flowable InvokeClosureFive(Environment env, Globals globals)
        {
            return new PairedStreamClosure(5, env, globals).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// The current FromUserPredicate is copied into Temp, and forceAllSolutions is run on it,
        /// before NullPredicate reads Temp.
        /// </summary>
        public Flowable RunStepFive(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.FromUserPredicate))).forceAllSolutions();
            // NullPredicate gets the one-element list (Temp), and flatmap passes each of its
            // results to an ifinternalfunction that dispatches back to ifmethod with label 1714 or
            // 1713.
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1714, 1713, this, env, globals));
        }

        /// <summary>
        /// Reached from closureid 2; the new closure with id 3 runs RunStepThree.
        /// </summary>
        public Flowable InvokeClosureThree(Environment env, Globals globals)
        {
            return new PairedStreamClosure(3, env, globals).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Temp holds the current Path while NullPredicate decides between recomputing Path (1712)
        /// and returning Temp (1711).
        /// </summary>
        public Flowable RunStepThree(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.Path))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1712, 1711, this, env, globals));
        }

        /// <summary>
        /// Reached from closureid 0, the outermost entry for the Parent lookup; id 1 runs
        /// RunStepOne.
        /// </summary>
        public Flowable InvokeClosureOne(Environment env, Globals globals)
        {
            return new PairedStreamClosure(1, env, globals).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Example: with closureid 0 and nil args, apply calls InvokeClosureOne, which applies
        /// closure 1, which reaches this method. Temp takes Parent, and the ifinternalfunction then
        /// dispatches to label 1710 to store StGetParent(GetHandle) or to 1709 to return Temp.
        /// </summary>
        public Flowable RunStepOne(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.Parent))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1710, 1709, this, env, globals));
        }

        /// <summary>
        /// globals is accepted but not stored; only env goes to the base class and cid selects the
        /// branch in apply.
        /// </summary>
        public PairedStreamClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }

        /// <summary>
        /// Valid ids are 0 to 5; any other id makes apply return null, because neither local is
        /// set.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// local2 flags which path was taken: PairFrame.nil when args is nil and a step ran,
        /// theEmptyStream when args were supplied and exp must be resolved instead. local1 is the
        /// stream returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable local1 = null, local2 = null;
            switch (closureid)
            {
                case 5:
                    // Only the exact Compound.nil instance counts as "no arguments", since the
                    // test is a reference comparison; any other list, empty or not, takes the else
                    // branch.
                    if (ReferenceEquals(args, Compound.nil))
                        {
                            local2 = PairFrame.nil;
                            // The head of PairFrame.nil is cast to Frame and adjoined to env, so
                            // the step runs one frame deeper than the closure's captured
                            // environment.
                            local1 = RunStepFive(env.adjoin((Frame)local2.getHead()), globals);
                        }
                    else
                        local2 = KStream.theEmptyStream;
                    break;
                case 3:
                    if (ReferenceEquals(args, Compound.nil))
                        {
                            local2 = PairFrame.nil;
                            local1 = RunStepThree(env.adjoin((Frame)local2.getHead()), globals);
                        }
                    else
                        local2 = KStream.theEmptyStream;
                    break;
                case 1:
                    if (ReferenceEquals(args, Compound.nil))
                        {
                            local2 = PairFrame.nil;
                            local1 = RunStepOne(env.adjoin((Frame)local2.getHead()), globals);
                        }
                    else
                        local2 = KStream.theEmptyStream;
                    break;
                // Ids 4, 2 and 0 do not run a step themselves; they delegate to a new closure with
                // id 5, 3 or 1, which adjoins a further frame before its step runs.
                case 4:
                    if (ReferenceEquals(args, Compound.nil))
                        {
                            local2 = PairFrame.nil;
                            local1 = InvokeClosureFive(env.adjoin((Frame)local2.getHead()), globals);
                        }
                    else
                        local2 = KStream.theEmptyStream;
                    break;
                case 2:
                    if (ReferenceEquals(args, Compound.nil))
                        {
                            local2 = PairFrame.nil;
                            local1 = InvokeClosureThree(env.adjoin((Frame)local2.getHead()), globals);
                        }
                    else
                        local2 = KStream.theEmptyStream;
                    break;
                case 0:
                    if (ReferenceEquals(args, Compound.nil))
                        {
                            local2 = PairFrame.nil;
                            local1 = InvokeClosureOne(env.adjoin((Frame)local2.getHead()), globals);
                        }
                    else
                        local2 = KStream.theEmptyStream;
                    break;
            }
            // Fallback when arguments were supplied: CallXOperator yields an empty stream, any
            // other SymbolAtom is returned unchanged, and anything else throws, using exp's text
            // or "Out of the language" when exp is null.
            if (ReferenceEquals(local2, KStream.theEmptyStream))
                if (ReferenceEquals(exp, SymbolCatalog.CallXOperator))
                    local1 = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    local1 = exp;
                else
                    throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));

            // When a step ran, this is the stream from that step; when the fallback ran, it is
            // empty or exp.
            return local1;
        }
    }

    /// <summary>
    /// Covers Type, Handle and CompleteName. Handle and Type are computed by argument-less calls,
    /// while CompleteName is derived from GetHandle.
    /// </summary>
    public class SingleStreamClosure : ClosureAtom
    {
        /// <summary>
        /// Label pairs: 1703/1704 serve Type, 1705/1706 serve Handle and 1707/1708 serve
        /// CompleteName; an unknown label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                case 1707:
                    result = env.lookupVariable(SymbolCatalog.Temp);
                    break;
                case 1708:
                    result = env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.StGetCompleteName).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
                    break;
                case 1705:
                    result = env.lookupVariable(SymbolCatalog.Temp);
                    break;
                case 1706:
                    // Handle is filled from CalcHandle with no arguments, unlike CompleteName,
                    // which goes through GetHandle.
                    result = env.setVariable(SymbolCatalog.Handle, env.lookupVariable(SymbolCatalog.CalcHandle).apply(Compound.nil, null, globals));
                    break;
                case 1703:
                    // The Type branch reads Type itself instead of Temp, because RunDirectStep
                    // never defines Temp.
                    result = env.lookupVariable(SymbolCatalog.Type);
                    break;
                case 1704:
                    // Type is filled from CalcType with no arguments, and the stream setVariable
                    // returns is the result.
                    result = env.setVariable(SymbolCatalog.Type, env.lookupVariable(SymbolCatalog.CalcType).apply(Compound.nil, null, globals));
                    break;
            }
            return result;
        }

        public Flowable InvokeClosureFour(Environment env, Globals globals)
        {
            return new SingleStreamClosure(4, env, globals).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Temp takes the current CompleteName and is forced before the test; labels 1708 and 1707
        /// then recompute it or return Temp.
        /// </summary>
        public Flowable RunStepFour(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.CompleteName))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1708, 1707, this, env, globals));
        }

        public Flowable InvokeClosureTwo(Environment env, Globals globals)
        {
            return new SingleStreamClosure(2, env, globals).apply(Compound.nil, null, globals);
        }

        public Flowable RunStepTwo(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.Handle))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1706, 1705, this, env, globals));
        }

        /// <summary>
        /// The only step reached without a nested closure: id 0 runs it straight from apply. It
        /// tests Type directly, with no Temp copy and no forcing.
        /// </summary>
        public Flowable RunDirectStep(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Type).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1704, 1703, this, env, globals));
        }

        public SingleStreamClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }

        private int closureid = 0;

        /// <summary>
        /// Dispatch mirrors PairedStreamClosure.apply: ids 3 and 1 delegate to closures 4 and 2,
        /// ids 4 and 2 run their steps, and id 0 runs RunDirectStep in a single adjoined frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable local1 = null, local2 = null;
            switch (closureid)
            {
                case 4:
                    if (ReferenceEquals(args, Compound.nil))
                        {
                            local2 = PairFrame.nil;
                            local1 = RunStepFour(env.adjoin((Frame)local2.getHead()), globals);
                        }
                    else
                        local2 = KStream.theEmptyStream;
                    break;
                case 2:
                    if (ReferenceEquals(args, Compound.nil))
                        {
                            local2 = PairFrame.nil;
                            local1 = RunStepTwo(env.adjoin((Frame)local2.getHead()), globals);
                        }
                    else
                        local2 = KStream.theEmptyStream;
                    break;
                case 3:
                    if (ReferenceEquals(args, Compound.nil))
                        {
                            local2 = PairFrame.nil;
                            local1 = InvokeClosureFour(env.adjoin((Frame)local2.getHead()), globals);
                        }
                    else
                        local2 = KStream.theEmptyStream;
                    break;
                case 1:
                    if (ReferenceEquals(args, Compound.nil))
                        {
                            local2 = PairFrame.nil;
                            local1 = InvokeClosureTwo(env.adjoin((Frame)local2.getHead()), globals);
                        }
                    else
                        local2 = KStream.theEmptyStream;
                    break;
                // Id 0 adjoins one frame only; ids 1 and 3 end up two frames deep through their
                // nested closure.
                case 0:
                    if (ReferenceEquals(args, Compound.nil))
                        {
                            local2 = PairFrame.nil;
                            local1 = RunDirectStep(env.adjoin((Frame)local2.getHead()), globals);
                        }
                    else
                        local2 = KStream.theEmptyStream;
                    break;
            }
            // Same fallback as in PairedStreamClosure.apply: an empty stream for CallXOperator,
            // the atom itself for another SymbolAtom, and otherwise an UnknownErrorException.
            if (ReferenceEquals(local2, KStream.theEmptyStream))
                if (ReferenceEquals(exp, SymbolCatalog.CallXOperator))
                    local1 = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    local1 = exp;
                else
                    throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));

            // Null is returned only for a closureid outside 0 to 4.
            return local1;
        }
    }
}
