/*
 * Binds six closures to three symbols in an interpreter environment, using shared symbol and
 * literal atoms. SymbolAtoms and LiteralAtoms hold atoms built once, when each class is first
 * used, so every use of a name shares the same atom instance. SpecialDeclarationLoader.initialize
 * calls the primitive initializer first, then defines each closure with env.defineVariable. It
 * casts each returned value to Sexp and calls forceAllSolutions on it before the next definition,
 * so the bindings happen strictly in the written order. Every closure created receives the same
 * environment and globals.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.ExpressionRules
{
    public class PrimitiveInitializer
    {
        public static void initializeprimitives(Environment env)
        {
        }
    }
    /// <summary>
    /// Each field is looked up through SymbolTable.getSymbol during static initialization, so any
    /// code that reads these fields gets the atom returned by that one lookup. The fields are
    /// public and not readonly, so reassigning one would change what every later reader sees.
    /// </summary>
    public class SymbolAtoms
    {
        public static SymbolAtom ExpressionName = SymbolTable.getSymbol("expression-name");
        public static SymbolAtom NewSymbol = SymbolTable.getSymbol("$new");
        public static SymbolAtom Modif = SymbolTable.getSymbol("modif");
        public static SymbolAtom XParam = SymbolTable.getSymbol("x");
        public static SymbolAtom EqualP = SymbolTable.getSymbol("equal?");
        public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
        public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
        public static SymbolAtom TempBlock = SymbolTable.getSymbol("%temp-block");
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom RenameIfNeeded = SymbolTable.getSymbol("rename-if-needed");
        public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
        public static SymbolAtom DotSymbol = SymbolTable.getSymbol("$dot");
        public static SymbolAtom FieldsDecl = SymbolTable.getSymbol("%fields-decl");
        public static SymbolAtom FieldDecl = SymbolTable.getSymbol("%field-decl");
        public static SymbolAtom PercentNew = SymbolTable.getSymbol("%new");
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol("id");
        /// <summary>
        /// initialize defines this symbol twice in a row, with RuleClosure indices 0 and 1, so any
        /// change to its definitions must keep both calls and their order.
        /// </summary>
        public static SymbolAtom AwtScrollbarLikeClassField = SymbolTable.getSymbol("awt-scrollbar-like-class-field");
        public static SymbolAtom NameRef = SymbolTable.getSymbol("name-ref");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        /// <summary>
        /// Bound once in initialize, to RuleClosure index 2.
        /// </summary>
        public static SymbolAtom AwtFileDialogLikeClassField = SymbolTable.getSymbol("awt-filedialog-like-class-field");
        /// <summary>
        /// Bound three times in initialize: first to RuleClosure index 3, then to
        /// CompiledClosureBody indices 0 and 1, in that order.
        /// </summary>
        public static SymbolAtom AwtSpecialDeclaration = SymbolTable.getSymbol("awt-special-declaration");
        public static SymbolAtom JavaAwtScrollbarHandle = SymbolTable.getSymbol("java-awt-scrollbar-handle");
        public static SymbolAtom StGetCompleteName = SymbolTable.getSymbol("st+get-complete-name");
        public static SymbolAtom MethodRef = SymbolTable.getSymbol("method-ref");
        public static SymbolAtom StAddNewVar = SymbolTable.getSymbol("st+add-new-var");
        public static SymbolAtom ArraySymbol = SymbolTable.getSymbol("$array");
        public static SymbolAtom Dim = SymbolTable.getSymbol("dim");
        public static SymbolAtom OuterLocalVars = SymbolTable.getSymbol("*outer-local-vars*");
        public static SymbolAtom P4 = SymbolTable.getSymbol("p4");
        public static SymbolAtom P5 = SymbolTable.getSymbol("p5");
        public static SymbolAtom CallSymbol = SymbolTable.getSymbol("$call");
        public static SymbolAtom CurrentClassName = SymbolTable.getSymbol("*current-class-name*");
        public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
        public static SymbolAtom Res = SymbolTable.getSymbol("res");
        public static SymbolAtom NullType = SymbolTable.getSymbol("$null-type");
        public static SymbolAtom JavaAwtFrameHandle = SymbolTable.getSymbol("java-awt-frame-handle");
        public static SymbolAtom JavaAwtFileDialogHandle = SymbolTable.getSymbol("java-awt-filedialog-handle");
        public static SymbolAtom Fields = SymbolTable.getSymbol("fields");
        public static SymbolAtom PercentId = SymbolTable.getSymbol("%id");
        public static SymbolAtom PercentDot = SymbolTable.getSymbol("%dot");
        public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
        public static SymbolAtom StInheritsP = SymbolTable.getSymbol("st+inherits?");
        public static SymbolAtom InsideFunction = SymbolTable.getSymbol("*inside-function*");
        public static SymbolAtom Field = SymbolTable.getSymbol("field");
        public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
        public static SymbolAtom P1Modif = SymbolTable.getSymbol("p1-modif");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom InstanceBlocks = SymbolTable.getSymbol("*instance-blocks*");
        public static SymbolAtom P3 = SymbolTable.getSymbol("p3");
        public static SymbolAtom GetHandle = SymbolTable.getSymbol("get-handle");
        public static SymbolAtom PercentEquals = SymbolTable.getSymbol("%=");
        public static SymbolAtom Param = SymbolTable.getSymbol("param");
        public static SymbolAtom DollarFieldDecl = SymbolTable.getSymbol("$field-decl");
        public static SymbolAtom DollarModifiers = SymbolTable.getSymbol("$$modifiers");
        public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
        public static SymbolAtom PercentCall = SymbolTable.getSymbol("%call");
        public static SymbolAtom PercentParam = SymbolTable.getSymbol("%param");
    }

    /// <summary>
    /// Literal atoms built once with fixed text or numbers, so that code using these fields shares
    /// one instance per value rather than allocating a new atom each time.
    /// </summary>
    public class LiteralAtoms
    {
        public static StringAtom ValueText = new StringAtom("Value");
        public static StringAtom HorizontalText = new StringAtom("HORIZONTAL");
        public static StringAtom FileDialogClassName = new StringAtom("java.awt.FileDialog.FileDialog");
        /// <summary>
        /// Built from long literals (1L, 0L), matching the long value these IntegerAtom constructor
        /// calls take.
        /// </summary>
        public static IntegerAtom One = new IntegerAtom(1L);
        public static IntegerAtom Zero = new IntegerAtom(0L);
        public static StringAtom OpenFileDialogClassName = new StringAtom("System.Windows.Forms.OpenFileDialog");
        /// <summary>
        /// Its text is the same as OpenFileDialogClassName plus one trailing space, so the two
        /// atoms do not hold equal strings. The same holds for the SaveFileDialog pair below.
        /// </summary>
        public static StringAtom OpenFileDialogClassNameSpaced = new StringAtom("System.Windows.Forms.OpenFileDialog ");
        public static StringAtom Dot = new StringAtom(".");
        public static StringAtom ScrollbarClassName = new StringAtom("java.awt.Scrollbar.Scrollbar");
        public static StringAtom LoadText = new StringAtom("LOAD");
        public static StringAtom MinimumText = new StringAtom("Minimum");
        public static StringAtom SaveFileDialogClassName = new StringAtom("System.Windows.Forms.SaveFileDialog");
        public static StringAtom SaveFileDialogClassNameSpaced = new StringAtom("System.Windows.Forms.SaveFileDialog ");
        public static StringAtom MaximumText = new StringAtom("Maximum");
        public static StringAtom VerticalText = new StringAtom("VERTICAL");
        public static StringAtom VScrollBarClassName = new StringAtom("System.Windows.Forms.VScrollBar");
        public static StringAtom HScrollBarClassName = new StringAtom("System.Windows.Forms.HScrollBar");
        public static StringAtom TitleText = new StringAtom("Title");
        public static StringAtom SaveText = new StringAtom("SAVE");
    }
    /// <summary>
    /// Loads one group of definitions into an environment by way of a single initialize call.
    /// </summary>
    public class SpecialDeclarationLoader : FileBase
    {
        /// <summary>
        /// Returns only after all six definitions have been made and forced, one after another.
        /// Calling it a second time on the same environment makes the six defineVariable calls
        /// again, with new closure objects.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // Runs before any closure is defined, so whatever it sets up in env is already in
            // place when the first definition is forced.
            PrimitiveInitializer.initializeprimitives(env);
            ((Sexp)env.defineVariable(SymbolAtoms.AwtScrollbarLikeClassField, (Flowable)new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.AwtScrollbarLikeClassField, (Flowable)new RuleClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.AwtFileDialogLikeClassField, (Flowable)new RuleClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.AwtSpecialDeclaration, (Flowable)new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.AwtSpecialDeclaration, (Flowable)new CompiledClosureBody(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.AwtSpecialDeclaration, (Flowable)new CompiledClosureBody(1, env, globals))).forceAllSolutions();

            // This is the only return in the method, so a caller that gets a value back always
            // gets 1. An exception from any earlier step leaves this line unreached.
            return 1;
        }
    }
}
