/*
 * Sets up the invocation module in an evaluator environment and holds a set of shared string and
 * integer atoms. InvocationFile.initialize runs the setup in a fixed order. It loads primitives
 * into env, then drives the nil compound through ForceNilFlowable, then builds the stream,
 * flowable and rule type constructors under SymbolNames.DollarCall, and finally binds
 * WithoutMapArrow. Each step's result is forced before the next call begins. SexpConstants exposes
 * its atoms as public static fields that every caller shares. PrimitiveInitializer has an
 * initializeprimitives entry that takes an environment and has an empty body.
 */
using System ;
using Zenletia.Kablok.Runtime.utils ;
using Zenletia.Kablok.Runtime.evaluator ;
using Zenletia.Kablok.Runtime.evaluator.environments ;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.Invocations
{
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex;
    /// <summary>
    /// Shared atom table. The fields are public static and not readonly, so they are built once
    /// when the type is first initialized, but any code can reassign them. A reassignment would
    /// then be seen by every later reader in the process.
    /// </summary>
    public  class SexpConstants 
    {
        /// <summary>
        /// Because the field is shared, code that compares against this atom or reuses it gets the
        /// same instance each time, unless some caller reassigns the field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetAppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getAppearance");    
        /// <summary>
        /// A single-character atom holding a dot. InstanceSuffix below also starts with a dot, so a
        /// maintainer changing one of the two should check whether they are used together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");    
        /// <summary>
        /// Holds a dotted, fully qualified type name as one atom. If any caller matches against
        /// this text, it must agree with it exactly, dots included.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DelegateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.lang.Delegate");    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InvokeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("invoke");    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MonthViewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("monthView1");    
        /// <summary>
        /// The label is kept character for character as written. Changing its spelling or its slash
        /// changes the text of the atom itself, and with it any match made against that text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSetInvocationsLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Get/Set Invokations");    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InstanceSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Instance");    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnclosingInstanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("enclosingInstance");    
        /// <summary>
        /// The integer atoms from here down are stored as plain numbers. The names give the only
        /// link between each value and a character; the code does not check it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom UnderscoreCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(95);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerNCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(110);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerDCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(100);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerACode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(97);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerECode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(101);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerGCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(103);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerTCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(116);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerMCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(109);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerSCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(115);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerRCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(114);    
        /// <summary>
        /// This atom (65) and UpperZCode (90) are the ends of a span of 26 consecutive integers.
        /// Any range test built from them is inclusive only if the caller compares with &gt;= and
        /// &lt;=.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom UpperACode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(65);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom UpperZCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(90);    
        /// <summary>
        /// Zero and one are kept as shared atoms, so callers can reuse one object rather than build
        /// a new IntegerAtom each time.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerZero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Value304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(304);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom UpperOCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(79);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerVCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(118);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerOCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(111);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom LowerICode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(105);    
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);    
    }
    /// <summary>
    /// Module object for the invocation code. It inherits from FileBase, and all of its setup work
    /// happens in initialize, which must run against the environment and globals the module will
    /// later use.
    /// </summary>
    public  class InvocationFile : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Fills env in four stages: primitives, nil forcing, three type constructors keyed by
        /// SymbolNames.DollarCall, and the self-bound WithoutMapArrow symbol. The same env and
        /// globals are passed to every stage, so each one sees what the earlier stages defined.
        /// </summary>
        public  int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Runs first, so the primitives are already in env when the type constructors below
            // are defined. The call goes through PrimitiveRegistry, not through the
            // PrimitiveInitializer class declared later in this file.
            PrimitiveRegistry.initializeprimitives(env);
            // ForceNilFlowable already forces nil many times inside. Here its return value, which
            // is that same nil compound, gets one more forceAllSolutions call.
            this.ForceNilFlowable(env, globals).forceAllSolutions();
            // The stream, flowable and rule constructors all take DollarCall as their name. Each
            // returned flowable is forced at once, so any definition it makes in env is finished
            // before the next constructor runs. Reordering these lines changes what each one finds
            // in env.
            StreamTypeConstructor.Define(SymbolNames.DollarCall, env, globals).forceAllSolutions();
            FlowableTypeConstructor.Install(SymbolNames.DollarCall, env, globals).forceAllSolutions();
            // This is the last of the DollarCall constructors. Its forcing must finish before
            // WithoutMapArrow is bound below.
            RuleTypeConstructor.DefineInstance(SymbolNames.DollarCall, env, globals).forceAllSolutions();
            // The rules apply WithoutMapArrow to no arguments and hand the node (>>without-map) to the
            // translation of a call's method reference (labels 2246, 2251, 2253), as the method
            // module's >>not-map: bound to itself, applied it builds that node, as a tag does.
            env.defineVariable(SymbolNames.WithoutMapArrow, SymbolNames.WithoutMapArrow).forceAllSolutions();
            // Always returns 1; no path in this method returns anything else. A failure inside any
            // stage surfaces only as an exception escaping initialize.
            return 1;
        }
        /// <summary>
        /// Casts Compound.nil to Sexp and calls forceAllSolutions on it 40 times in a row, with no
        /// arguments. The env and globals parameters are never read. The returned value is nil
        /// itself, typed as Flowable, so a caller can force it again, as initialize does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceNilFlowable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            // Returns the shared nil compound, not a new object. Anything the caller does to the
            // result is done to Compound.nil itself.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}}
}
namespace Zenletia.Evaluator.Primitives
{
    /// <summary>
    /// Holds a static initializeprimitives with the same method name that InvocationFile.initialize
    /// calls. That call, however, goes to PrimitiveRegistry, not to this class.
    /// </summary>
    public  class PrimitiveInitializer
    {
        /// <summary>
        /// Takes an environment and returns at once. Its body is empty, so calling it adds nothing
        /// to env and leaves env as it was.
        /// </summary>
        public static void initializeprimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
        }
    }
}
