/*
 * Four closure classes forward a call to whatever is bound to EmptyRecord.TargetSymbol in their
 * environment. Each instance holds an id from 0 to 3 that picks one of four fixed Placeholder
 * items. When such a closure is applied with no arguments, it extends its environment with the
 * head of PairFrame.nil and applies the target to a list of Placeholder.HeadItem followed by the
 * chosen item. Any call with arguments is a mismatch, and the exp value supplied by the caller
 * decides what comes back. The four classes share this logic and differ only in which ClosureA, B,
 * C or D item fields they read.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.Closures2
{
    /// <summary>
    /// The constructor sets the id once, and apply dispatches on it to one of the four ExpandCase
    /// methods, each tied to a ClosureAItem field.
    /// </summary>
    public class ConsChainClosureA : ClosureAtom
    {
        /// <summary>
        /// EmptyRecord.TargetSymbol is resolved in the env passed in, so it resolves in whatever
        /// environment apply built, not in a fixed one. The argument list is HeadItem followed by
        /// ClosureAItem3, closed with Compound.nil, and exp is passed to the target as null.
        /// </summary>
        public Flowable ExpandCase3(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureAItem3).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// ExpandCase2, ExpandCase1 and ExpandCase0 follow the shape of ExpandCase3, with Item2,
        /// Item1 and Item0 as the second list element.
        /// </summary>
        public Flowable ExpandCase2(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureAItem2).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ExpandCase1(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureAItem1).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ExpandCase0(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureAItem0).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Only the values 0 to 3 have a case in apply. Any other value leaves both result and
        /// comprobation null, so apply returns null whatever the arguments.
        /// </summary>
        int closureid = 0;
        /// <summary>
        /// cid is stored without a range check, and env goes to the ClosureAtom base, where apply
        /// reads it back as the scope to extend.
        /// </summary>
        public ConsChainClosureA(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// When args equals Compound.nil, the result of the forwarded call is returned as is.
        /// Otherwise the call is a mismatch, and exp is either returned as the result, turned into
        /// the empty stream, or reported in an exception.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            // comprobation records the path taken: PairFrame.nil after a match,
            // KStream.theEmptyStream after a mismatch, and null when closureid has no case.
            Flowable comprobation = null;
            switch (closureid)
            {
                case 3:
                    {
                        // Only a call with no arguments matches. For example, closureid 3 with
                        // args equal to Compound.nil runs ExpandCase3, while any non-empty
                        // argument list falls through to the mismatch handling after the switch.
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            // The head of PairFrame.nil must be a Frame for this cast to succeed.
                            // It is adjoined to the closure's environment, and the expansion runs
                            // in that extended environment rather than in env itself.
                            result = ExpandCase3(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 2:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase2(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 1:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase1(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 0:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase0(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;
            }

            // Reached only after a mismatch. A matched case leaves comprobation as PairFrame.nil,
            // so the expansion result returns untouched.
            if (comprobation == KStream.theEmptyStream)
            {
                // exp works as the caller's fallback: the fail symbol turns the mismatch into the
                // empty stream.
                if (exp == EmptyRecord.FailSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // Any other symbol is handed back unchanged, so the caller receives its own
                    // fallback value.
                    result = exp;
                }
                else
                {
                    // A non-symbol exp raises UnknownErrorException carrying exp's text, and a
                    // null exp raises it with the message "Out of the language".
                    throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
                }
            }
            // Holds either the expansion result, the mismatch outcome, or null for an id outside 0
            // to 3.
            return result;
        }
    }

    /// <summary>
    /// Follows the same call protocol as ConsChainClosureA, but takes its four items from the
    /// ClosureBItem fields.
    /// </summary>
    public class ConsChainClosureB : ClosureAtom
    {
        /// <summary>
        /// Applies the target found under EmptyRecord.TargetSymbol to HeadItem and ClosureBItem3
        /// with a null exp. The three methods that follow use ClosureBItem2, ClosureBItem1 and
        /// ClosureBItem0 in the same position.
        /// </summary>
        public Flowable ExpandCase3(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureBItem3).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ExpandCase2(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureBItem2).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ExpandCase1(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureBItem1).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ExpandCase0(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureBItem0).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Picks the ExpandCase method. Values outside 0 to 3 make apply return null.
        /// </summary>
        int closureid = 0;
        public ConsChainClosureB(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// A call matches only when args equals Compound.nil. A mismatch is resolved from exp, as
        /// in ConsChainClosureA.apply.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable comprobation = null;
            switch (closureid)
            {
                case 3:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            // Runs the expansion in env extended by the Frame held at the head of
                            // PairFrame.nil.
                            result = ExpandCase3(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 2:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase2(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 1:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase1(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 0:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase0(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;
            }

            // Entered only when the selected case received arguments.
            if (comprobation == KStream.theEmptyStream)
            {
                if (exp == EmptyRecord.FailSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    // A null exp is reported as "Out of the language", and any other non-symbol is
                    // reported through its ToString text.
                    throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
                }
            }
            return result;
        }
    }

    /// <summary>
    /// The same protocol again, with the ClosureCItem fields supplying the second element of the
    /// forwarded list.
    /// </summary>
    public class ConsChainClosureC : ClosureAtom
    {
        /// <summary>
        /// Builds the list HeadItem then ClosureCItem3, ending in Compound.nil, and applies the
        /// target to it with a null exp. The next three methods swap in ClosureCItem2,
        /// ClosureCItem1 and ClosureCItem0.
        /// </summary>
        public Flowable ExpandCase3(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureCItem3).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ExpandCase2(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureCItem2).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ExpandCase1(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureCItem1).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ExpandCase0(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureCItem0).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Chooses among the four ExpandCase methods. No default case exists, so an id outside 0 to
        /// 3 yields a null result.
        /// </summary>
        int closureid = 0;
        public ConsChainClosureC(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Forwards only calls with no arguments. Otherwise the fail symbol gives the empty stream,
        /// another symbol is returned as is, and anything else throws.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable comprobation = null;
            switch (closureid)
            {
                case 3:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            // Adjoins the Frame at the head of PairFrame.nil before looking up the
                            // target, so the lookup starts from the extended environment.
                            result = ExpandCase3(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 2:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase2(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 1:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase1(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 0:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase0(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;
            }

            // comprobation equals the empty stream only after the mismatch branch of the selected
            // case.
            if (comprobation == KStream.theEmptyStream)
            {
                if (exp == EmptyRecord.FailSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
                }
            }
            // Null here means closureid matched no case.
            return result;
        }
    }

    /// <summary>
    /// The fourth variant of the protocol, using the ClosureDItem fields.
    /// </summary>
    public class ConsChainClosureD : ClosureAtom
    {
        /// <summary>
        /// Applies the target bound to EmptyRecord.TargetSymbol to HeadItem and ClosureDItem3,
        /// passing null as exp. ExpandCase2, ExpandCase1 and ExpandCase0 differ only in using
        /// ClosureDItem2, ClosureDItem1 and ClosureDItem0.
        /// </summary>
        public Flowable ExpandCase3(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureDItem3).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ExpandCase2(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureDItem2).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ExpandCase1(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureDItem1).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ExpandCase0(Environment env, Globals globals)
        {
            return env.lookupVariable(EmptyRecord.TargetSymbol).apply(((Sexp)Placeholder.HeadItem).cross(Compound.consFunc, ((Sexp)Placeholder.ClosureDItem0).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Decides which ExpandCase runs. Ids without a case produce null from apply.
        /// </summary>
        int closureid = 0;
        public ConsChainClosureD(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Returns the forwarded result when args equals Compound.nil, and otherwise falls back on
        /// exp as in the other three classes.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable comprobation = null;
            switch (closureid)
            {
                case 3:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            // Extends env with the Frame at the head of PairFrame.nil, then runs
                            // ExpandCase3 in that extended environment.
                            result = ExpandCase3(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 2:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase2(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 1:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase1(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;

                case 0:
                    {
                        if (args == Compound.nil)
                        {
                            comprobation = PairFrame.nil;
                            result = ExpandCase0(env.adjoin((Frame)comprobation.getHead()), globals);
                        }
                        else comprobation = KStream.theEmptyStream;
                    }
                    break;
            }

            // Skipped after a match, so a successful forward is never replaced by the fallback.
            if (comprobation == KStream.theEmptyStream)
            {
                if (exp == EmptyRecord.FailSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    // Throws for a null or non-symbol exp, with "Out of the language" as the
                    // message when exp is null.
                    throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
                }
            }
            // Holds the forwarded result, the fallback outcome, or null for an unknown id.
            return result;
        }
    }
}
