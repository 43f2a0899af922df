/*
 * Supplies the native closures for three module operations in one class, with closureid 0 for
 * add-function-definition, 1 for add-dependency and 2 for find-function. apply runs the matcher
 * for its id, extends the closure's environment with the first frame of the match, and calls the
 * matching Exec method. Each Exec method looks up a native function by symbol and applies it to
 * the list (this argument). Failed matches share a fallback that returns the empty stream, echoes
 * a symbol, or throws.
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
    public class CrsModuleOperations : ClosureAtom
    {
        /// <summary>
        /// Binds FuncName to the sole argument. For (name) the frame holds that single binding, and
        /// any other length gives the empty stream.
        /// </summary>
        public Flowable MatchFindFunction(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.FuncName, exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Calls CrsModuleFindFunction with (this name). PThis comes from the closure's
        /// environment, because the match frame holds only FuncName.
        /// </summary>
        public Flowable ExecFindFunction(Environment env, Globals globals) { return env.lookupVariable(SymbolNames.CrsModuleFindFunction).apply((Flowable)env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)Compound.consFunc, (Flowable)env.lookupVariable(SymbolNames.FuncName).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals); }

        /// <summary>
        /// Binds PModule to the one argument. An empty list or extra arguments give the empty
        /// stream.
        /// </summary>
        public Flowable MatchAddDependency(Compound exp, Environment env, Globals globals)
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
        /// Applies CrsModuleAddDependency to (this module), consed right to left onto nil. The
        /// expression argument is null.
        /// </summary>
        public Flowable ExecAddDependency(Environment env, Globals globals) { return env.lookupVariable(SymbolNames.CrsModuleAddDependency).apply((Flowable)env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)Compound.consFunc, (Flowable)env.lookupVariable(SymbolNames.PModule).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals); }

        /// <summary>
        /// Binds PDef to the one argument. Any other argument count returns the empty stream.
        /// </summary>
        public Flowable MatchAddFuncDef(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.PDef, exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies CrsModuleAddFuncDef to (this definition), with PThis resolved outside the match
        /// frame.
        /// </summary>
        public Flowable ExecAddFuncDef(Environment env, Globals globals) { return env.lookupVariable(SymbolNames.CrsModuleAddFuncDef).apply((Flowable)env.lookupVariable(SymbolNames.PThis).cross((InternalFunction)Compound.consFunc, (Flowable)env.lookupVariable(SymbolNames.PDef).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals); }
        /// <summary>
        /// Holds the ids set by CrsModuleType.execbody: 0 for AddFuncDef, 1 for AddDependency and 2
        /// for FindFunction. An id outside these leaves frame1 null, and apply returns null.
        /// </summary>
        private int closureid = 0;

        public CrsModuleOperations(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable alt = null;
            Flowable frame1 = null;
            // Example: with id 1 and args (m), MatchAddDependency binds PModule to m. The adjoined
            // environment then resolves both PThis and PModule, and CrsModuleAddDependency is
            // applied to (this m).
            switch (closureid)
            {
                case 2:
                    frame1 = MatchFindFunction(args, env, globals);
                    if (frame1 != KStream.theEmptyStream)
                        alt = ExecFindFunction(env.adjoin((Frame)frame1.getHead()), globals);
                    break;

                case 1:
                    frame1 = MatchAddDependency(args, env, globals);
                    if (frame1 != KStream.theEmptyStream)
                        alt = ExecAddDependency(env.adjoin((Frame)frame1.getHead()), globals);
                    break;

                case 0:
                    frame1 = MatchAddFuncDef(args, env, globals);
                    if (frame1 != KStream.theEmptyStream)
                        alt = ExecAddFuncDef(env.adjoin((Frame)frame1.getHead()), globals);
                    break;
            }
            // When the match fails, CallXOperator yields the empty stream and any other symbol is
            // returned unchanged. Non-symbols throw UnknownErrorException with their text, or "Out
            // of the language" when null.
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
