/*
 * Registers a constructor for the SymbolNames.CirsModule type in an evaluator environment and
 * recognizes values of that type by their one-argument form. Define declares the type name and
 * builds the constructor, which binds itself under the type symbol. Define then binds the same
 * instance again under the caller's functor. The type defines no operations, because execbody does
 * nothing.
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

    public class CirsModuleType : TypeConstructor
    {

        /// <summary>Static utility to declare the type and define its constructor in the current environment.</summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolNames.CirsModule);
            // The constructor call has already bound this instance under SymbolNames.CirsModule,
            // so after this line it is reachable under both that symbol and functor.
            return env.defineVariable(functor, new CirsModuleType(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
        }

        /// <summary>
        /// Accepts only a one-element argument list. For (x) it returns a frame binding PThis to x.
        /// For () or (x y) it returns the empty stream, which signals no match.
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

        public CirsModuleType(Environment e, Globals g) : base(SymbolNames.CirsModuleTag)
        {
            env = e;
            globals = g;
            type = SymbolNames.CirsModule;
            e.defineVariable(SymbolNames.CirsModule, this);
        }
    }
}
