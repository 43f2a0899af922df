/*
 * Gathers the symbol atoms the program refers to by constant. Each one is obtained by passing its
 * text to SymbolTable.getSymbol while the class's static fields are initialized, which happens
 * once and in written order before any field is first read. Callers then share these fields
 * instead of repeating the lookup. BootstrapFile.initialize uses ten of them as the names it binds
 * closures to, from get-map down to insert-drag-and-drop-event-handler-method.
 */
namespace Zenletia.JLCA.Closures3 {
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    
    
    public class SymbolNames {
        
        /// <summary>
        /// The leading percent sign is part of the text passed to getSymbol. The same holds for
        /// IdSymbol, DotSymbol, ArraySymbol and the other %-prefixed names below.
        /// </summary>
        public static readonly SymbolAtom AssignSymbol = SymbolTable.getSymbol("%=");
        
        public static readonly SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
        
        public static readonly SymbolAtom FormatSymbol = SymbolTable.getSymbol("format");
        
        public static readonly SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
        
        /// <summary>
        /// Names that contain -&gt; or end in ?, such as char-&gt;integer, pl-&gt;string and
        /// string?, are passed to getSymbol exactly as written. C# treats these characters as
        /// ordinary string content.
        /// </summary>
        public static readonly SymbolAtom CharToIntegerSymbol = SymbolTable.getSymbol("char->integer");
        
        public static readonly SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        
        public static readonly SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        
        public static readonly SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        
        public static readonly SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        
        public static readonly SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
        
        /// <summary>
        /// This is the first of the ten names BootstrapFile binds, and it receives a single
        /// closure, RuleClosure2 with index 0.
        /// </summary>
        public static readonly SymbolAtom GetMapSymbol = SymbolTable.getSymbol("get-map");
        
        /// <summary>
        /// Text wrapped in asterisks, as in *is-profiling?* and *current-class*, keeps the
        /// asterisks as part of the name.
        /// </summary>
        public static readonly SymbolAtom ProfilerSymbol = SymbolTable.getSymbol("*profiler*");
        
        public static readonly SymbolAtom CompleteNameSymbol = SymbolTable.getSymbol("complete-name");
        
        public static readonly SymbolAtom FunctionParamsCharsSymbol = SymbolTable.getSymbol("function-params-chars");
        
        public static readonly SymbolAtom FunctorCharsSymbol = SymbolTable.getSymbol("functor-chars");
        
        public static readonly SymbolAtom IsProfilingMapsSymbol = SymbolTable.getSymbol("*is-profiling-maps?*");
        
        public static readonly SymbolAtom IsProfilingSymbol = SymbolTable.getSymbol("*is-profiling?*");
        
        public static readonly SymbolAtom ProfilerResultSymbol = SymbolTable.getSymbol("profiler-result");
        
        /// <summary>
        /// BootstrapFile binds this twice, to RuleClosure2 indexes 1 and 2, in that order.
        /// </summary>
        public static readonly SymbolAtom GetLeftSideSymbol = SymbolTable.getSymbol("get-left-side");
        
        public static readonly SymbolAtom SingleNameSymbol = SymbolTable.getSymbol("single-name");
        
        public static readonly SymbolAtom LeftSideSymbol = SymbolTable.getSymbol("left-side");
        
        public static readonly SymbolAtom RightSideSymbol = SymbolTable.getSymbol("right-side");
        
        /// <summary>
        /// Bound twice: first to RuleClosure2 index 3, then to RuleClosure1 index 0.
        /// </summary>
        public static readonly SymbolAtom GetRightSideSymbol = SymbolTable.getSymbol("get-right-side");
        
        /// <summary>
        /// Bound to RuleClosure1 indexes 1 and 2, in that order.
        /// </summary>
        public static readonly SymbolAtom GetWholeRightSideSymbol = SymbolTable.getSymbol("get-whole-right-side");
        
        /// <summary>
        /// Receives the most definitions in BootstrapFile, four in all: RuleClosure1 index 3, then
        /// ClosureRule indexes 0, 1 and 2.
        /// </summary>
        public static readonly SymbolAtom PlToStringSymbol = SymbolTable.getSymbol("pl->string");
        
        public static readonly SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
        
        public static readonly SymbolAtom DotSymbol = SymbolTable.getSymbol("%dot");
        
        public static readonly SymbolAtom ArraySymbol = SymbolTable.getSymbol("%array");
        
        public static readonly SymbolAtom DimsSymbol = SymbolTable.getSymbol("dims");
        
        /// <summary>
        /// Bound three times: first to ClosureRule index 3, then to SpecialFormClosure indexes 0
        /// and 1.
        /// </summary>
        public static readonly SymbolAtom PlIdAuxSymbol = SymbolTable.getSymbol("pl->id-aux");
        
        /// <summary>
        /// Has a single binding, to SpecialFormClosure index 2. It is a separate symbol from
        /// PlIdAuxSymbol despite the shared prefix.
        /// </summary>
        public static readonly SymbolAtom PlIdSymbol = SymbolTable.getSymbol("pl->id");
        
        /// <summary>
        /// Bound to SpecialFormClosure index 3, the last of the four indexes used for that closure
        /// type.
        /// </summary>
        public static readonly SymbolAtom StringToNumbersSymbol = SymbolTable.getSymbol("string->numbers");
        
        public static readonly SymbolAtom LettersSymbol = SymbolTable.getSymbol("letters");
        
        /// <summary>
        /// Bound to RuleClosure index 0.
        /// </summary>
        public static readonly SymbolAtom GeneralNameCorrectionSymbol = SymbolTable.getSymbol("general-name-correction");
        
        /// <summary>
        /// This is the longest name here, and it is bound last in BootstrapFile.initialize, to
        /// RuleClosure index 1.
        /// </summary>
        public static readonly SymbolAtom InsertDragAndDropHandlerSymbol = SymbolTable.getSymbol("insert-drag-and-drop-event-handler-method");
        
        public static readonly SymbolAtom AddClassExtraMethodSymbol = SymbolTable.getSymbol("add-class-extra-method");
        
        public static readonly SymbolAtom CurrentClassSymbol = SymbolTable.getSymbol("*current-class*");
        
        public static readonly SymbolAtom MethodSymbol = SymbolTable.getSymbol("%method");
        
        public static readonly SymbolAtom FinishBlockSymbol = SymbolTable.getSymbol("finish-block");
        
        public static readonly SymbolAtom VoidSymbol = SymbolTable.getSymbol("%void");
        
        public static readonly SymbolAtom ArgsSymbol = SymbolTable.getSymbol("%args");
        
        public static readonly SymbolAtom VariableSymbol = SymbolTable.getSymbol("%variable");
        
        public static readonly SymbolAtom ByValSymbol = SymbolTable.getSymbol("%byval");
        
        public static readonly SymbolAtom VarSymbol = SymbolTable.getSymbol("%var");
        
        public static readonly SymbolAtom ExpSymbol = SymbolTable.getSymbol("exp");
        
        public static readonly SymbolAtom StartBlockSymbol = SymbolTable.getSymbol("start-block");
        
        public static readonly SymbolAtom PrivateSymbol = SymbolTable.getSymbol("%private");
        
        public static readonly SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
        
        public static readonly SymbolAtom SuggestedMethodNameSymbol = SymbolTable.getSymbol("suggested-method-name");
        
        public static readonly SymbolAtom IsStringSymbol = SymbolTable.getSymbol("string?");
        
        public static readonly SymbolAtom StrSymbol = SymbolTable.getSymbol("str");
        
        public static readonly SymbolAtom SeqSymbol = SymbolTable.getSymbol("%seq");
    }
}
