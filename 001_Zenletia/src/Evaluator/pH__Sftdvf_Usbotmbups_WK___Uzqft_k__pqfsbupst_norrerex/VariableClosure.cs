/*
 * Dispatches on a fixed id to one of several bodies. apply validates the arguments for that id,
 * adjoins an empty frame to the inherited environment, and evaluates a body that looks up bindings
 * and applies them to lists built with cross and consFunc. Rejected arguments defer to exp.
 * ObjectTypeConstructor creates ids 0 to 3, and the id 0 body re-enters this object through
 * ifmethod.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
    /// <summary>
    /// Closure dispatched on closureid: 0 flat-maps the list variable, 1 pairs the head and tail
    /// values, 2 (3) takes one argument that must match m18678 (vb7) and crosses both values.
    /// </summary>
    public class VariableClosure : ClosureAtom
    {
        /// <summary>
        /// Callback target of the ifinternalfunction from FlatMapVariables, so labels 2053 and 2054
        /// must stay in step with it. Label 2053 returns the List binding. Label 2054 sets List to
        /// the Apply binding applied to an empty list. Other labels yield null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable ret = null;
            switch (label)
            {
                case 2053:
                    {
                        ret = env.lookupVariable(Symbols.ListSymbol);
                        break;
                    }

                case 2054:
                    {
                        ret = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
                        break;
                    }
            }
            return ret;
        }

        /// <summary>
        /// Fixed by the constructor. An id outside 0 to 3 skips every case in apply, which then
        /// returns null.
        /// </summary>
        private int closureid = 0;
        public VariableClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = (int) cid;
        }

        /// <summary>
        /// env refers to the inherited environment from base(env). A frame equal to the empty
        /// stream marks rejected arguments; otherwise ret holds the body's result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable frame = null;
            switch (closureid)
            {
                case 3:
                // 3 is the vb7 trans: the same %-form, as the module's other operators give.
                case 2:
                    {
                        // On success, the frame at the head of the match result is adjoined to env
                        // for the body. On failure ret remains null and the fallback below
                        // decides.
                        frame = MatchSingleArgument(args, closureid == 2 ? Symbols.m18678 : Symbols.Vb7, env, globals);
                        if (frame != KStream.theEmptyStream)
                        {
                            ret = CrossPairsAndApply(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        break;
                    }

                case 1:
                    {
                        // Ids 1 and 0 take no arguments. For example, applying closure 0 to (y)
                        // makes frame the empty stream.
                        if (args == Compound.nil)
                        {
                            frame = PairFrame.nil;
                            ret = CrossFirstPair(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        else
                        {
                            frame = KStream.theEmptyStream;
                        }
                        break;
                    }

                case 0:
                    {
                        if (args == Compound.nil)
                        {
                            frame = PairFrame.nil;
                            ret = FlatMapVariables(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        else
                        {
                            frame = KStream.theEmptyStream;
                        }
                        break;
                    }
            }
            // Fallback for rejected arguments: EmptyMark gives the empty stream and any other
            // symbol is itself the result. For example, closure 1 applied to (y) with exp a symbol
            // T returns T.
            if (frame == KStream.theEmptyStream)
            {
                if (exp == Symbols.EmptyMarkSymbol)
                {
                    ret = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        ret = exp;
                    }
                    else
                    {
                        // A null exp gives the message "Out of the language"; otherwise exp's
                        // string form is used.
                        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                    }
                }
            }
            return ret;
        }

        #region body

        #region parametrized body

        /// <summary>
        /// Accepts exactly one argument equal to the language (m18678 for closure 2, vb7 for closure 3), either bare or as the expression
        /// inside a typed expression. Returns an empty frame on success and the empty stream
        /// otherwise, including for zero or several arguments.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, SymbolAtom language, Environment env, Globals globals)
        {
            Frame parameters = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                if (!exp.car.equalp(language))
                {
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                return parameters;
            }
            return KStream.theEmptyStream;
        }

        #endregion


        #region live for the parametrized body

        /// <summary>
        /// Applies m18586 to one-element lists of First and of Tail. The two results are consed
        /// into a two-element list, which is then applied to m18778.
        /// </summary>
        public Flowable CrossPairsAndApply(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.m18778).apply(env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Passes the two-element list (First Tail) to the Pair binding, with null as exp.
        /// </summary>
        public Flowable CrossFirstPair(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.PairSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable FlatMapVariables(Environment env, Globals globals)
        {
            // Applies FlatMap to a one-element list of List, then flat-maps the result through an
            // ifinternalfunction that calls back into ifmethod with labels 2054 and 2053.
            return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2054, 2053, this, env, globals));
        }

        #endregion


        #endregion

    }
}
