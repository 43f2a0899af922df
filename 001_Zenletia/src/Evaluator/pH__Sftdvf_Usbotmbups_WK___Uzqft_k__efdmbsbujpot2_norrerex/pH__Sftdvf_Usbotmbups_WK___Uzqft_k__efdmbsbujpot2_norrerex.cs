/*
 * Sets up shared atom constants and a loader that prepares an environment for evaluation. The
 * loader first installs primitives into the environment, then builds each rule, property and
 * declaration form with the same environment and globals. It calls forceAllSolutions on each one
 * in a fixed order. Every form sees the primitives registered in the first step.
 */
using System;

using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
    /// <summary>
    /// Each field is static, so every reader gets the same atom instance rather than a fresh one
    /// per use.
    /// </summary>
    public class InteropConstants
    {
        public static StringAtom ParamName = new StringAtom("Param");
        public static StringAtom HttpDummyBaseName = new StringAtom("javax.servlet.HttpDummyBase");
        public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
        public static StringAtom GetSetFeatureLabel = new StringAtom("Get/Set Feature");
        public static StringAtom FieldsLabel = new StringAtom("_Fields");
        public static StringAtom CallbackClassName = new StringAtom("com.ms.dll.Callback");
        public static IntegerAtom OneAtom = new IntegerAtom(1L);
        public static StringAtom EmptyString = new StringAtom("");
        public static StringAtom GroupHeaderFooterLabel = new StringAtom("Group Header/Footer from Interface");
        public static StringAtom ThisKeyword = new StringAtom("this");
        public static StringAtom EnclosingInstanceName = new StringAtom("enclosingInstance");
        public static StringAtom DotSeparator = new StringAtom(".");
    }
}

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex
{
    public class ModuleLoader : FileBase
    {
        /// <summary>
        /// How many times BuildNilStream calls forceAllSolutions on the shared nil compound before
        /// returning it.
        /// </summary>
        private const int NilStreamLength = 40;

        /// <summary>
        /// Runs the setup steps in sequence and returns 1 on every path that completes; an
        /// exception from any step stops the later steps from running.
        /// </summary>
        public override int initialize(Environment env, Globals globals)
        {
            PrimitiveRegistry.initializeprimitives(env);
            // The nil stream returned here has already been forced forty times, so this call
            // forces it a forty-first time.
            BuildNilStream(env, globals).forceAllSolutions();
            new SegmentPattern(env, globals).forceAllSolutions();
            new ArithmeticPrimitives(env, globals).forceAllSolutions();
            new TypedSegmentRule(env, globals).forceAllSolutions();
            new InterleavingSegmentRule(env, globals).forceAllSolutions();
            new SegmentProperty(env, globals).forceAllSolutions();
            new ArgumentsProperty(env, globals).forceAllSolutions();
            // Each definition helper receives a symbol from SymbolCatalog together with the shared
            // environment and globals, and its result is forced before the next helper runs.
            ClassDefinition.DefineClass(SymbolCatalog.InstanceBlock, env, globals).forceAllSolutions();
            Zenletia.Evaluator.Declarations.ListTypeConstructor.DefineTypeConstructor(SymbolCatalog.StaticBlockMarker, env, globals).forceAllSolutions();
            TypeConstructorForm.DefineType(SymbolCatalog.StructureSymbol, env, globals).forceAllSolutions();
            SegmentPattern2.Install(SymbolCatalog.AnonymousClassTrans, env, globals).forceAllSolutions();
            DefineTypeForm.Install(SymbolCatalog.InterfaceDecl, env, globals).forceAllSolutions();
            RelationConstructor.Create(SymbolCatalog.ParamMarker, env, globals).forceAllSolutions();
            return 1;
        }

        /// <summary>
        /// Returns Compound.nil itself rather than a new stream, so any state those forced calls
        /// leave on it is shared with every other user of nil.
        /// </summary>
        public Flowable BuildNilStream(Environment env, Globals globals)
        {
            for (int i = 0; i < NilStreamLength; i++)
            {
                Compound.nil.forceAllSolutions();
            }
            return Compound.nil;
        }
    }
}
