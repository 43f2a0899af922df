/*
 * Declares the SymbolNames.CrsDocument type and binds its constructor both under the type symbol
 * and under the functor passed to Define. Matching accepts a single argument and binds it as
 * PThis. The type carries no operations.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using System;

namespace Zenletia.JLCA.Closures
{
    public class CrsDocumentType : TypeConstructor
    {

        /// <summary>Static utility to declare the type and define its constructor in the current environment.</summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolNames.CrsDocument);
            return env.defineVariable(functor, new CrsDocumentType(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
        }

        /// <summary>
        /// A match needs exactly one argument, which is bound to PThis. An empty list or a list of
        /// two or more arguments yields the empty stream.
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

        public CrsDocumentType(Environment e, Globals g) : base(SymbolNames.CrsDocumentTag)
        {
            env = e;
            globals = g;
            type = SymbolNames.CrsDocument;
            // The constructor performs this binding on every construction, so each call to Define
            // rebinds SymbolNames.CrsDocument to the new instance.
            e.defineVariable(SymbolNames.CrsDocument, this);
        }
    }
}
