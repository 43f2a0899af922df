/*
 * Holds four closures chosen by closureid. Id 3 takes exactly one argument, binds it to ClassName,
 * and calls the function bound to CObjectNodeHaveThisInnerClass with (PThis ClassName). Ids 2, 1
 * and 0 take no arguments. They call the functions bound to CObjectNodeIsInInterface,
 * CObjectNodeIsStruct and CObjectNodeIsInnerClass with the one-element list (PThis). Each branch
 * of apply does one of two things: it fills bindings and computes a result, or it sets bindings to
 * theEmptyStream, which sends control to the fallback at the end.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.JLCA.Closures
{
    public class MixedArityPrimitive : ClosureAtom
    {
        /// <summary>
        /// Chosen at construction and read only by apply's switch. Values outside 0 to 3 match no
        /// case.
        /// </summary>
        private int closureid = 0;

        #region closures
        /// <summary>
        /// Returns a frame that binds ClassName to the sole argument. It returns theEmptyStream
        /// when args is empty or has more than one element. For example, (A) binds ClassName to A,
        /// while (A B) fails.
        /// </summary>
        public Flowable MatchUnaryArgument(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = (Frame)PairFrame.nil;

            if (exp != Compound.nil
                    && exp.cdr == Compound.nil
                    )
            {
                bindings = bindings.addBinding(new Binding(
                            SymbolNames.ClassName, (Flowable)exp.car));
                return (Flowable)bindings;
            }
            return (Flowable)KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs env to hold ClassName from MatchUnaryArgument and PThis from the captured scope.
        /// The list it passes is PThis consed onto (ClassName).
        /// </summary>
        public Flowable ApplyUnaryArgument(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodeHaveThisInnerClass).
                 apply(
                        env.lookupVariable(SymbolNames.PThis).
                            cross(
                                (InternalFunction)Compound.consFunc,
                                env.lookupVariable(SymbolNames.ClassName).
                                    cross(
                                        (InternalFunction)Compound.consFunc,
                                        (Flowable)Compound.nil)
                            ), (Flowable)null, globals);
        }

        /// <summary>
        /// The three nullary helpers differ only in the function they look up. Each passes the
        /// one-element list (PThis) and a null expression.
        /// </summary>
        public Flowable ApplyNullaryCaseTwo(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodeIsInInterface).
                 apply(
                        env.lookupVariable(SymbolNames.PThis).
                            cross(
                                (InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil
                            ), (Flowable)null, globals);
        }

        public Flowable ApplyNullaryCaseOne(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodeIsStruct).
                 apply(
                        env.lookupVariable(SymbolNames.PThis).
                            cross(
                                (InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil
                            ), (Flowable)null, globals);
        }

        public Flowable ApplyNullaryCaseZero(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodeIsInnerClass).
                 apply(
                        env.lookupVariable(SymbolNames.PThis).
                            cross(
                                (InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil
                            ), (Flowable)null, globals);
        }
        #endregion

        #region constructors
        public MixedArityPrimitive(int cid, Environment env, Globals globals)
        : base(env)
        {
            closureid = cid;
        }
        #endregion

        #region methods
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;

            Flowable bindings = null;
            switch (closureid)
            {
                case 3:
                    bindings = MatchUnaryArgument(args, this.env, globals);
                    if (bindings != KStream.theEmptyStream)
                        result = ApplyUnaryArgument(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);

                    break;
                case 2:
                    // Nullary cases accept only the empty list. Any argument, for example (A),
                    // sets theEmptyStream instead of calling the helper.
                    if (args == Compound.nil)
                    {
                        // No argument names are bound here. The frame adjoined to this.env is
                        // taken from PairFrame.nil.
                        bindings = PairFrame.nil;
                        result = ApplyNullaryCaseTwo(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);
                    }
                    else
                        bindings = KStream.theEmptyStream;

                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        bindings = PairFrame.nil;
                        result = ApplyNullaryCaseOne(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);
                    }
                    else
                        bindings = KStream.theEmptyStream;

                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        bindings = PairFrame.nil;
                        result = ApplyNullaryCaseZero(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);
                    }
                    else
                        bindings = KStream.theEmptyStream;

                    break;
            }

            // On no match, the CallXOperator symbol (compared by reference) gives theEmptyStream.
            // Other symbols are returned unchanged. Anything else throws UnknownErrorException,
            // with a fixed message when exp is null.
            if (bindings == KStream.theEmptyStream)
                if ((object)exp == (object)SymbolNames.CallXOperator)
                    result = KStream.theEmptyStream;

                else if (exp is SymbolAtom)
                    result = exp;

                else
                    throw new UnknownErrorException((exp == null) ? "Out of the language" : (exp.ToString()));

            return result;
        }
        #endregion
    }
}
