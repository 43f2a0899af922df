/*
 * Registers the module-function type constructor and installs its single operation. Define
 * declares SymbolNames.CrsModuleFunction and constructs the object, which binds itself under that
 * symbol, before binding it under functor. Values are recognized by a one-argument form whose
 * element becomes PThis.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using Zenletia.JLCA.Closures;

namespace Zenletia.JLCA.Closures
{

    public class CrsModuleFunctionType : TypeConstructor
    {

        /// <summary>Static utility to declare the type and define its constructor in the current environment.</summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolNames.CrsModuleFunction);
            return env.defineVariable(functor, new CrsModuleFunctionType(env, globals));
        }

        /// <summary>Defines the operations of the type as closures.</summary>
        public override void execbody(Environment env, Globals globals) { env.defineVariable(SymbolNames.AddFuncCall, new CrsModuleFunctionOperations(0, env, globals)); }

        /// <summary>
        /// Exactly one argument is required, and it is bound to PThis for the operation closure to
        /// read. Other lengths return the empty stream.
        /// </summary>
        override public Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new Binding(SymbolNames.PThis, exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }

        public CrsModuleFunctionType(Environment e, Globals g) : base(SymbolNames.CrsModuleFunctionTag)
        {
            env = e;
            globals = g;
            type = SymbolNames.CrsModuleFunction;
            // This binding happens on every construction, so after Define the instance is
            // reachable under both this symbol and functor.
            e.defineVariable(SymbolNames.CrsModuleFunction, this);
        }
    }
}
