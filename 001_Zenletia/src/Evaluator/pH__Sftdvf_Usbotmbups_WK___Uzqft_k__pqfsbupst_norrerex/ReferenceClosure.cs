/*
 * Runs one of several bodies chosen by the id given at construction. apply checks the arguments
 * against that id, adjoins an empty frame to the inherited environment, and runs a body that looks
 * up bindings by symbol and applies them to lists built with cross and consFunc. When the
 * arguments are rejected, the result comes from exp instead. ReferenceTypeConstructor creates ids
 * 0 to 3, and the id 0 body calls back into this object through ifmethod.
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
    /// Mirror of VariableClosure for references: closureid 0 flat-maps the list variable, 1 pairs
    /// head and tail, 2 (3) takes one m18678 (vb7) argument and crosses the values through m18760.
    /// </summary>
    public class ReferenceClosure : ClosureAtom
    {
        /// <summary>
        /// Serves as the callback for the ifinternalfunction built in FlatMapAssignments, so these
        /// labels must match the two passed there. Label 2051 reads List. Label 2052 replaces List
        /// with the result of applying the Apply binding to an empty list. Any other label returns
        /// null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable ret = null;
            switch (label)
            {
                case 2051:
                    {
                        ret = env.lookupVariable(Symbols.ListSymbol);
                        break;
                    }

                case 2052:
                    {
                        ret = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
                        break;
                    }
            }
            return ret;
        }

        /// <summary>
        /// Set only in the constructor. A value outside 0 to 3 matches no case in apply, which
        /// leaves frame null and returns null.
        /// </summary>
        private int closureid = 0;
        public ReferenceClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = (int) cid;
        }

        /// <summary>
        /// env here is the inherited environment passed through base(env), not a parameter. frame
        /// records the match: the empty stream means the arguments were rejected, and any other
        /// value means ret already holds the body's result.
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
                        // On a match, the head of the result is cast to Frame and adjoined to env
                        // before the body runs. On a failed match ret stays null and the fallback
                        // below sets the result.
                        frame = MatchSingleValue(args, closureid == 2 ? Symbols.m18678 : Symbols.Vb7, env, globals);
                        if (frame != KStream.theEmptyStream)
                        {
                            ret = CrossAssignmentPairs(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        break;
                    }

                case 1:
                    {
                        // Ids 1 and 0 accept only an empty argument list. Any argument, for
                        // example (x), makes frame the empty stream.
                        if (args == Compound.nil)
                        {
                            frame = PairFrame.nil;
                            ret = CrossAssignmentFirst(env.adjoin((Frame)frame.getHead()), globals);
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
                            ret = FlatMapAssignments(env.adjoin((Frame)frame.getHead()), globals);
                        }
                        else
                        {
                            frame = KStream.theEmptyStream;
                        }
                        break;
                    }
            }
            // Fallback for rejected arguments: EmptyMark gives the empty stream and any other
            // symbol is returned as it is. For example, closure 1 applied to (x) with exp a symbol
            // S returns S.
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
                        // A null exp reports the fixed text "Out of the language"; otherwise the
                        // message is exp's string form.
                        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                    }
                }
            }
            return ret;
        }

        #region body

        #region parametrized body

        /// <summary>
        /// Succeeds only for a single argument equal to the language (m18678 for closure 2, vb7 for closure 3), either directly or as a typed
        /// expression's inner expression; an empty argument list or more than one argument gives
        /// the empty stream.
        /// </summary>
        public Flowable MatchSingleValue(Compound exp, SymbolAtom language, Environment env, Globals globals)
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
        /// Wraps First and Tail in one-element lists and applies m18586 to each. The two results
        /// are consed into a two-element list, which is then passed to m18760.
        /// </summary>
        public Flowable CrossAssignmentPairs(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.m18760).apply(env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m18586).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Applies the Pair binding to the two-element list (First Tail), with null as exp.
        /// </summary>
        public Flowable CrossAssignmentFirst(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.PairSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Applies FlatMap to a one-element list holding List, then flat-maps the result through an
        /// ifinternalfunction that calls back into this object's ifmethod with labels 2052 and
        /// 2051.
        /// </summary>
        public Flowable FlatMapAssignments(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2052, 2051, this, env, globals));
        }

        #endregion


        #endregion

    }
}
