/*
 * Holds four one-argument closures chosen by closureid. Id 3 binds the argument to Name and calls
 * the function bound to CObjectNodeIsNameInClass. Ids 2, 1 and 0 bind it to ClassName and call the
 * functions bound to CObjectNodeEventOfClass, CObjectNodePropertyOfClass and
 * CObjectNodeMethodOfClass. Each pair works in two steps. A Match method checks the argument count
 * and returns a one-binding frame or theEmptyStream. The Apply method then reads that binding back
 * from the environment apply builds by adjoining the frame to the captured env. Failed matches
 * fall through to the fallback in apply.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.JLCA.Closures
{
    public class PairAccessorForm : ClosureAtom
    {
        /// <summary>
        /// Set once by the constructor and read only by apply's switch to pick a Match and Apply
        /// pair.
        /// </summary>
        private int closureid = 0;

        #region closures
        /// <summary>
        /// Accepts exactly one argument and binds it to Name. (m) succeeds, while () and (m n)
        /// return theEmptyStream.
        /// </summary>
        public Flowable MatchFirstOperand(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = (Frame)PairFrame.nil;

            if (exp != Compound.nil
                    && exp.cdr == Compound.nil
                    )
            {
                bindings = bindings.addBinding(new Binding(
                            SymbolNames.Name, (Flowable)exp.car));
                return (Flowable)bindings;
            }
            return (Flowable)KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes (PThis Name), which is PThis consed onto a one-element list ending in
        /// Compound.nil. Name must come from the frame that MatchFirstOperand built.
        /// </summary>
        public Flowable ApplyFirstOperand(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodeIsNameInClass).
                 apply(
                        env.lookupVariable(SymbolNames.PThis).
                            cross(
                                (InternalFunction)Compound.consFunc,
                                env.lookupVariable(SymbolNames.Name).
                                    cross(
                                        (InternalFunction)Compound.consFunc,
                                        (Flowable)Compound.nil)
                            ), (Flowable)null, globals);
        }

        /// <summary>
        /// Uses the same count check as MatchFirstOperand but binds ClassName, which
        /// ApplySecondOperand reads.
        /// </summary>
        public Flowable MatchSecondOperand(Compound exp, Environment env, Globals globals)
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
        /// Passes (PThis ClassName) to the function bound to CObjectNodeEventOfClass, with a null
        /// expression.
        /// </summary>
        public Flowable ApplySecondOperand(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodeEventOfClass).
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
        /// Performs the same check and ClassName binding as MatchSecondOperand.
        /// </summary>
        public Flowable MatchThirdOperand(Compound exp, Environment env, Globals globals)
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

        public Flowable ApplyThirdOperand(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodePropertyOfClass).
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
        /// Uses the same check and ClassName binding as MatchSecondOperand, and feeds
        /// ApplyFourthOperand.
        /// </summary>
        public Flowable MatchFourthOperand(Compound exp, Environment env, Globals globals)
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

        public Flowable ApplyFourthOperand(Environment env, Globals globals)
        {
            return
            env.lookupVariable(SymbolNames.CObjectNodeMethodOfClass).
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
        #endregion

        #region constructors
        public PairAccessorForm(int cid, Environment env, Globals globals)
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
            // Ids map in reverse order: 3 uses the First pair and 0 uses the Fourth. Any other id
            // leaves bindings null, so apply returns null without the fallback.
            switch (closureid)
            {
                case 3:
                    bindings = MatchFirstOperand(args, this.env, globals);
                    // Only a successful match reaches the helper, so the name it looks up is
                    // present in the adjoined frame.
                    if (bindings != KStream.theEmptyStream)
                        result = ApplyFirstOperand(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);

                    break;
                case 2:
                    bindings = MatchSecondOperand(args, this.env, globals);
                    if (bindings != KStream.theEmptyStream)
                        result = ApplySecondOperand(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);

                    break;
                case 1:
                    bindings = MatchThirdOperand(args, this.env, globals);
                    if (bindings != KStream.theEmptyStream)
                        result = ApplyThirdOperand(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);

                    break;
                case 0:
                    bindings = MatchFourthOperand(args, this.env, globals);
                    if (bindings != KStream.theEmptyStream)
                        result = ApplyFourthOperand(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);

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
