/*
 * Supplies the native closures behind the module-folder operations. One class serves both
 * operations, and closureid selects between them: 0 for add-program and 1 for delete, matching the
 * ids CrsModuleFolderType passes in. apply checks the argument list, extends the closure's
 * environment with the resulting frame, and forwards to a native function looked up by symbol. A
 * failed match drops to a shared fallback that returns the empty stream, returns a symbol
 * unchanged, or throws.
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
    public class CrsModuleFolderOperations : ClosureAtom
    {
        /// <summary>
        /// Builds the one-element list (this) by consing the PThis value onto nil. It then applies
        /// the CrsModuleFolderDelete function to that list, passing null as the expression.
        /// </summary>
        public Flowable ExecDelete(Environment env, Globals globals) { return env.lookupVariable(SymbolNames.CrsModuleFolderDelete).apply((Flowable)env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals); }

        /// <summary>
        /// Binds the sole argument to PModule. Any other argument count returns the empty stream,
        /// which sends apply to its fallback.
        /// </summary>
        public Flowable MatchAddProgram(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.PModule, exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The match frame binds only PModule, so PThis must resolve through the environment the
        /// closure was built with. The native function receives the list (this module), built right
        /// to left onto nil.
        /// </summary>
        public Flowable ExecAddProgram(Environment env, Globals globals) { return env.lookupVariable(SymbolNames.CrsModuleFolderAddProgram).apply((Flowable)env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)Compound.consFunc, (Flowable)env.lookupVariable(SymbolNames.PModule).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals); }
        /// <summary>
        /// Chooses the case in apply. An id with no case leaves frame1 null, so the fallback is
        /// skipped and null is returned.
        /// </summary>
        private int closureid = 0;

        public CrsModuleFolderOperations(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable alt = null;
            Flowable frame1 = null;
            switch (closureid)
            {
                case 1:
                    // Delete matches only an empty argument list, and any argument makes it fail.
                    // Its frame is an empty PairFrame because nothing needs binding.
                    if (args == (Compound)Compound.nil)
                    {
                        frame1 = PairFrame.nil;
                        alt = ExecDelete(env.adjoin((Frame)frame1.getHead()), globals);
                    }
                    else
                        frame1 = (Flowable)KStream.theEmptyStream;
                    break;

                case 0:
                    frame1 = MatchAddProgram(args, env, globals);
                    if (frame1 != KStream.theEmptyStream)
                        alt = ExecAddProgram(env.adjoin((Frame)frame1.getHead()), globals);
                    break;
            }
            // On a failed match, a CallXOperator expression yields the empty stream and any other
            // symbol is returned as is. Anything else throws UnknownErrorException with the
            // expression's text, or "Out of the language" when the expression is null.
            if (frame1 == KStream.theEmptyStream)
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
