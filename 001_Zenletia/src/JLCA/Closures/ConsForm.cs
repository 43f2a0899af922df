/*
 * Gives a closure that takes exactly one argument, binds it to Name, and calls the function bound
 * to CObjectNodeFindParentMethod with the list (PThis Name). MatchSingleArgument returns either a
 * frame or KStream.theEmptyStream. apply calls ApplyToPairs only with a frame. Any failed match
 * goes to the fallback at the end of apply.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.JLCA.Closures
{
    public class ConsForm : ClosureAtom
    {
        /// <summary>
        /// Set once by the constructor and read by apply's switch. Only 0 has a case here.
        /// </summary>
        private int closureid = 0;

        #region closures
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = (Frame)PairFrame.nil;

            // Accepts exactly one argument. For (x), Name is bound to x. For () or (x y),
            // theEmptyStream signals no match.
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

        public Flowable ApplyToPairs(Environment env, Globals globals)
        {
            // Reads Name from the frame that apply adjoins and PThis from the captured scope. It
            // passes PThis consed onto (Name), a list that ends in Compound.nil, with a null
            // expression.
            return
            env.lookupVariable(SymbolNames.CObjectNodeFindParentMethod).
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
        #endregion

        #region constructors
        public ConsForm(int cid, Environment env, Globals globals)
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
            // Any closureid other than 0 leaves bindings null. The fallback is then skipped and
            // apply returns null.
            switch (closureid)
            {
                case 0:
                    bindings = MatchSingleArgument(args, this.env, globals);
                    if (bindings != KStream.theEmptyStream)
                        result = ApplyToPairs(((Environment)this.env.adjoin(((Frame)bindings.getHead()))), globals);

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
