/*
 * Holds shared string and integer atoms for Java class and namespace names, and runs the
 * evaluator's bootstrap for field declarations. BootstrapFile.initialize works in a fixed order.
 * It sets up primitives, then forces EmptyFlow. It then binds the group-declarations symbol to a
 * goal closure and declares constructors for the fields and field symbols. Last, it binds items to
 * whatever the list symbol holds. Every step is forced at once with forceAllSolutions.
 */
namespace Zenletia.Evaluator.FieldDeclarations 
{
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    
    /// <summary>
    /// Public static atoms built once when the class is first used. ScrollBarClass and
    /// ScrollbarClassAlias differ only in the case of the "b".
    /// </summary>
    public class JavaTypeNames 
    {
        
        
        /// <summary>
        /// Integer atoms hold long values, so these are built from -1L and 0L.
        /// </summary>
        public static IntegerAtom MinusOne = new IntegerAtom(-1L);
        
        public static StringAtom ScrollBarClass = new StringAtom("java.awt.ScrollBar");
        
        public static StringAtom InteropServicesNamespace = new StringAtom("System.Runtime.InteropServices");
        
        public static StringAtom ServletClass = new StringAtom("javax.servlet.Servlet");
        
        public static StringAtom HttpDummyBaseClass = new StringAtom("javax.servlet.HttpDummyBase");
        
        public static IntegerAtom Zero = new IntegerAtom(0L);
        
        public static StringAtom Dot = new StringAtom(".");
        
        public static StringAtom FileDialogClass = new StringAtom("java.awt.FileDialog");
        
        public static StringAtom InitBlockName = new StringAtom("InitBlock");
        
        public static StringAtom StaticMethodLabel = new StringAtom("static method");
        
        public static StringAtom Space = new StringAtom(" ");
        
        public static StringAtom ScrollbarClassAlias = new StringAtom("java.awt.Scrollbar");
        
        public static StringAtom GenericServletClass = new StringAtom("javax.servlet.GenericServlet");
    }
    
    /// <summary>
    /// Bootstrap that fills the given environment with the field-declaration bindings.
    /// </summary>
    public class BootstrapFile : FileBase 
    {
        
        /// <summary>
        /// Each step is forced right away, so every binding exists before the next step runs.
        /// </summary>
        public int initialize(Environment env, Globals globals) 
        {
            // Runs first, before any step that binds or looks up a symbol.
            PrimitiveBootstrap.initializeprimitives(env);
            this.EmptyFlow(env, globals).forceAllSolutions();
            (env.defineVariable(SymbolRegistry.GroupDeclsSymbol, new GoalClosure(0, env, globals))).forceAllSolutions();
            // Declares a type constructor for the fields symbol, then a segment constructor for
            // the single-field symbol, both in the same environment.
            RecordTypeConstructor.DeclareTypeConstructor(SymbolRegistry.FieldsDeclSymbol, env, globals).forceAllSolutions();
            SegmentConstructor.DefineSegmentConstructor(SymbolRegistry.FieldDeclSymbol, env, globals).forceAllSolutions();
            // items, which no file defines: the entry of *temp-jspfields-container* for one field,
            // applied to its type, name and dimensions and then spliced into the container
            // (TranslateFieldDeclaration) or sought in it with segment-includes? (the JLCA rules'
            // SchemeClosure case 128); the plainest such entry is the list of the three.
            (env.defineVariable(SymbolRegistry.ItemsSymbol, env.lookupVariable(SymbolRegistry.ListSymbol))).forceAllSolutions();
            // Returns 1 in every case once all the steps have run.
            return 1;
        }
        
        /// <summary>
        /// Forces Compound.nil forty times and binds nothing itself. It returns nil, which
        /// initialize then forces once more.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Automatically generated code.")]
        public Flowable EmptyFlow(Environment env, Globals globals) 
        {
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            (Compound.nil).forceAllSolutions();
            // The caller gets the empty compound back.
            return Compound.nil;
        }
    }
}
