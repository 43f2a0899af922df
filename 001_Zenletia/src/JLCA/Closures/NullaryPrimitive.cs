/*
 * Holds four closures that take no arguments and differ only in the function they call. Ids 3, 2,
 * 1 and 0 look up CObjectNodeIsClass, CObjectNodeIsInterface, CObjectNodeIsAbstract and
 * CObjectNodeGetClassType. Each applies it to the one-element list (PThis). apply first checks
 * that args is Compound.nil. It then builds the call environment by adjoining a frame from
 * PairFrame.nil to the captured env, and calls the helper for its id. Any argument sends control
 * to the fallback at the end of apply instead.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.JLCA.Closures
{
    public class NullaryPrimitive : ClosureAtom
    {
        /// <summary>
        /// Set once by the constructor and used only by apply's switch to pick a helper.
        /// </summary>
        private int closureid = 0;

        #region closures
        /// <summary>
        /// Reads PThis from env, so the captured environment must already bind it. The call gets a
        /// null expression and the shared globals.
        /// </summary>
        public Flowable ApplyEmptyPrimitiveThree(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodeIsClass).
                 apply(
                        env.lookupVariable(SymbolNames.PThis).
                            cross(
                                (InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil
                            ), (Flowable)null, globals);
        }

        public Flowable ApplyEmptyPrimitiveTwo(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodeIsInterface).
                 apply(
                        env.lookupVariable(SymbolNames.PThis).
                            cross(
                                (InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil
                            ), (Flowable)null, globals);
        }

        public Flowable ApplyEmptyPrimitiveOne(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodeIsAbstract).
                 apply(
                        env.lookupVariable(SymbolNames.PThis).
                            cross(
                                (InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil
                            ), (Flowable)null, globals);
        }

        /// <summary>
        /// Has the same shape as the other helpers. Id 0 calls the function bound to
        /// CObjectNodeGetClassType.
        /// </summary>
        public Flowable ApplyEmptyPrimitiveZero(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodeGetClassType).
                 apply(
                        env.lookupVariable(SymbolNames.PThis).
                            cross(
                                (InternalFunction)Compound.consFunc,
                                (Flowable)Compound.nil
                            ), (Flowable)null, globals);
        }
        #endregion

        #region constructors
        public NullaryPrimitive(int cid, Environment env, Globals globals)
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
            // An id outside 0 to 3 leaves bindings null. Then neither a helper nor the fallback
            // runs, and apply returns null.
            switch (closureid)
            {
                case 3:
                    // For example, args () runs the helper, while args (x) sets bindings to
                    // theEmptyStream and skips it.
                    if (args == Compound.nil)
                    {
                        // A nullary call binds no names. The adjoined frame is taken from
                        // PairFrame.nil.
                        bindings = PairFrame.nil;
                        result = ApplyEmptyPrimitiveThree(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);
                    }
                    else
                        bindings = KStream.theEmptyStream;

                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        bindings = PairFrame.nil;
                        result = ApplyEmptyPrimitiveTwo(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);
                    }
                    else
                        bindings = KStream.theEmptyStream;

                    break;
                case 1:
                    if (args == Compound.nil)
                    {
                        bindings = PairFrame.nil;
                        result = ApplyEmptyPrimitiveOne(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);
                    }
                    else
                        bindings = KStream.theEmptyStream;

                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        bindings = PairFrame.nil;
                        result = ApplyEmptyPrimitiveZero(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);
                    }
                    else
                        bindings = KStream.theEmptyStream;

                    break;
            }

            // On no match, the CallXOperator symbol (compared by reference) gives theEmptyStream.
            // Any other symbol is returned as it is. Anything else throws UnknownErrorException,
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
