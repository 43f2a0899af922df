/*
 * Registers the module-folder type constructor and, through execbody, its two operations. Define
 * declares SymbolNames.CrsModuleFolder and constructs the object, which binds itself under that
 * symbol, and then binds it again under functor. execbody installs CrsModuleFolderOperations
 * closures, and their ids must agree with the cases in that class's apply.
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

    public class CrsModuleFolderType : TypeConstructor
    {

        /// <summary>Static utility to declare the type and define its constructor in the current environment.</summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolNames.CrsModuleFolder);
            return env.defineVariable(functor, new CrsModuleFolderType(env, globals));
        }

        /// <summary>Defines the operations of the type as closures.</summary>
        public override void execbody(Environment env, Globals globals)
        {
            // Id 0 selects the add-program case and id 1 the delete case in
            // CrsModuleFolderOperations.apply. Exchanging the ids would route each name to the
            // other native function.
            env.defineVariable(SymbolNames.AddProgram, new CrsModuleFolderOperations(0, env, globals));
            env.defineVariable(SymbolNames.Delete, new CrsModuleFolderOperations(1, env, globals));
        }

        /// <summary>
        /// Binds PThis to the single argument, and the folder operations later read that binding
        /// when they build their argument lists. Zero or several arguments give the empty stream.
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

        public CrsModuleFolderType(Environment e, Globals g) : base(SymbolNames.CrsModuleFolderTag)
        {
            env = e;
            globals = g;
            type = SymbolNames.CrsModuleFolder;
            e.defineVariable(SymbolNames.CrsModuleFolder, this);
        }
    }
}
