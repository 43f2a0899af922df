/*
 * Declares the SymbolNames.CrsTargetModule type and binds its constructor under both the type
 * symbol and the caller's functor. Matching takes one argument and binds it as PThis. No
 * operations are attached.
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
    public class CrsTargetModuleType : TypeConstructor
    {

        /// <summary>Static utility to declare the type and define its constructor in the current environment.</summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolNames.CrsTargetModule);
            return env.defineVariable(functor, new CrsTargetModuleType(env, globals));
        }

        /// <summary>
        /// Defines no operations, so the environment passed in is left unchanged.
        /// </summary>
        public override void execbody(Environment env, Globals globals)
        {
        }

        /// <summary>
        /// For (x) it returns a frame with PThis bound to x. Every other argument count returns the
        /// empty stream.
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

        public CrsTargetModuleType(Environment e, Globals g) : base(SymbolNames.CrsTargetModuleTag)
        {
            env = e;
            globals = g;
            type = SymbolNames.CrsTargetModule;
            // Runs on each construction, so a repeated Define rebinds SymbolNames.CrsTargetModule
            // to the newest instance.
            e.defineVariable(SymbolNames.CrsTargetModule, this);
        }
    }
}
