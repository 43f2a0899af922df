/*
 * Registers the module type constructor and its three operations. Define declares
 * SymbolNames.CrsModule and builds the object, which binds itself under that symbol, and then
 * binds it under functor. execbody installs CrsModuleOperations closures whose ids pick the case
 * in that class's apply. The match binds PThis, which those closures read when building their
 * argument lists.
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

    public class CrsModuleType : TypeConstructor
    {

        /// <summary>Static utility to declare the type and define its constructor in the current environment.</summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolNames.CrsModule);
            return env.defineVariable(functor, new CrsModuleType(env, globals));
        }

        /// <summary>Defines the operations of the type as closures.</summary>
        public override void execbody(Environment env, Globals globals)
        {
            // Ids 0, 1 and 2 correspond to the AddFuncDef, AddDependency and FindFunction cases in
            // CrsModuleOperations.apply. Renumbering here without changing that switch would
            // misroute the operations.
            env.defineVariable(SymbolNames.AddFuncDef, new CrsModuleOperations(0, env, globals));
            env.defineVariable(SymbolNames.AddDependency, new CrsModuleOperations(1, env, globals));
            env.defineVariable(SymbolNames.FindFunction, new CrsModuleOperations(2, env, globals));
        }

        /// <summary>
        /// Only a single-element list matches, binding PThis to that element. () or (a b) returns
        /// the empty stream.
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

        public CrsModuleType(Environment e, Globals g) : base(SymbolNames.CrsModuleTag)
        {
            env = e;
            globals = g;
            type = SymbolNames.CrsModule;
            e.defineVariable(SymbolNames.CrsModule, this);
        }
    }
}
