/*
 * Supplies the native closure for the module-function add-function-call operation, whose id 0 is
 * the only case apply handles. The single argument is bound to PFuntion, and the closure's
 * environment is extended with that frame. The native CrsModuleFunctionAddFuncCall function then
 * receives the list (this function).
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures
{

    /// <summary>This class is the (native) implementation of lang operations.</summary>
    public class CrsModuleFunctionOperations : ClosureAtom
    {
        /// <summary>
        /// For (f) it binds PFuntion to f. For () or (f g) it returns the empty stream, which sends
        /// apply to its fallback.
        /// </summary>
        public Flowable MatchAddFuncCall(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.PFuntion, exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// PThis is not in the match frame and is found through the closure's environment. The list
        /// is built by consing PFuntion onto nil and then PThis onto that list.
        /// </summary>
        public Flowable ExecAddFuncCall(Environment env, Globals globals) { return env.lookupVariable(SymbolNames.CrsModuleFunctionAddFuncCall).apply((Flowable)env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)Compound.consFunc, (Flowable)env.lookupVariable(SymbolNames.PFuntion).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals); }
        private int closureid = 0;

        public CrsModuleFunctionOperations(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Any id other than 0 skips the switch and leaves frame2 null, so the method returns null
        /// without reaching the fallback.
        /// </summary>
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable alt = null;
            Flowable frame2 = null;
            switch (closureid)
            {
                case 0:
                    frame2 = MatchAddFuncCall(args, env, globals);
                    if (frame2 != KStream.theEmptyStream)
                        alt = ExecAddFuncCall(env.adjoin((Frame)frame2.getHead()), globals);
                    break;
            }
            // A failed match returns the empty stream for CallXOperator and returns any other
            // symbol itself. Any other expression raises UnknownErrorException, with "Out of the
            // language" when the expression is null.
            if (frame2 == KStream.theEmptyStream)
                if (exp == SymbolNames.CallXOperator)
                    alt = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                    alt = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return alt;
        }
    }
}
