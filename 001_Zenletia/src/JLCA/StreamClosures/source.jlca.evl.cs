using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.JLCA.StreamClosures
{
    /// <summary>
    /// Holds every named symbol the conversion rules refer to, each fetched once from SymbolTable
    /// when the class is first touched, so C# code can compare against shared SymbolAtom instances
    /// instead of looking names up by text.
    /// </summary>
    public class SymbolCatalog
    {
        /// <summary>
        /// Each field is a public static, not readonly, so any code can reassign it; a reassigned
        /// field would no longer match the atom that SymbolTable hands the rules for the same name.
        /// </summary>
        public static SymbolAtom Cbody = SymbolTable.getSymbol("cbody");
        public static SymbolAtom And = SymbolTable.getSymbol("and");
        public static SymbolAtom GetHandle = SymbolTable.getSymbol("get-handle");
        /// <summary>
        /// The st+ prefix and the trailing question mark are part of the symbol text; the lookup
        /// key must match character for character, so renaming the C# field is harmless but editing
        /// the string changes which symbol is meant.
        /// </summary>
        public static SymbolAtom StIsFromUser = SymbolTable.getSymbol("st+is-from-user?");
        public static SymbolAtom Type = SymbolTable.getSymbol("type");
        /// <summary>
        /// Names wrapped in asterisks are kept distinct from the plain names, so *is-servlet?* here
        /// and is-servlet further down are two separate symbols.
        /// </summary>
        public static SymbolAtom IsServletGlobal = SymbolTable.getSymbol("*is-servlet?*");
        public static SymbolAtom IsProfilingGetSetGlobal = SymbolTable.getSymbol("*is-profiling-get-set?*");
        public static SymbolAtom ReturnType = SymbolTable.getSymbol("return-type");
        public static SymbolAtom Or = SymbolTable.getSymbol("or");
        /// <summary>
        /// The dollar prefix is part of the symbol name, so $boolean and boolean would be different
        /// atoms; only the dollar forms are fetched here.
        /// </summary>
        public static SymbolAtom DollarBoolean = SymbolTable.getSymbol("$boolean");
        public static SymbolAtom ProfilerGlobal = SymbolTable.getSymbol("*profiler*");
        public static SymbolAtom FunctionParamsChars = SymbolTable.getSymbol("function-params-chars");
        public static SymbolAtom FunctorChars = SymbolTable.getSymbol("functor-chars");
        public static SymbolAtom IsProfilingGlobal = SymbolTable.getSymbol("*is-profiling?*");
        public static SymbolAtom ProfilerResult = SymbolTable.getSymbol("profiler-result");
        public static SymbolAtom StIsNameInClass = SymbolTable.getSymbol("st+is-name-in-class");
        public static SymbolAtom FinishBlock = SymbolTable.getSymbol("finish-block");
        public static SymbolAtom DollarArray = SymbolTable.getSymbol("$array");
        /// <summary>
        /// Single letters and letter-digit names such as s1, x and f are fetched exactly as
        /// written; nothing in this class says what they stand for.
        /// </summary>
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
        public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
        public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
        public static SymbolAtom StartBlock = SymbolTable.getSymbol("start-block");
        public static SymbolAtom DollarPublic = SymbolTable.getSymbol("$public");
        public static SymbolAtom Fmods = SymbolTable.getSymbol("fmods");
        public static SymbolAtom Ftype = SymbolTable.getSymbol("ftype");
        public static SymbolAtom S3 = SymbolTable.getSymbol("s3");
        public static SymbolAtom PropModifiers = SymbolTable.getSymbol("prop-modifiers");
        public static SymbolAtom ParamName = SymbolTable.getSymbol("param-name");
        public static SymbolAtom PropName = SymbolTable.getSymbol("prop-name");
        public static SymbolAtom DollarClassDecl = SymbolTable.getSymbol("$class-decl");
        public static SymbolAtom DollarDot = SymbolTable.getSymbol("$dot");
        public static SymbolAtom DollarId = SymbolTable.getSymbol("$id");
        public static SymbolAtom CName = SymbolTable.getSymbol("c-name");
        /// <summary>
        /// Operator symbols are ordinary entries keyed by their characters, so "&gt;" and "&gt;="
        /// are two atoms and an edit to either string points the field at a different symbol.
        /// </summary>
        public static SymbolAtom GreaterThan = SymbolTable.getSymbol(">");
        public static SymbolAtom GreaterOrEqual = SymbolTable.getSymbol(">=");
        public static SymbolAtom LessOrEqual = SymbolTable.getSymbol("<=");
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        public static SymbolAtom PossibleTypeCompleteName = SymbolTable.getSymbol("possible-type-complete-name");
        public static SymbolAtom Callxoperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom StGetTypeHandle = SymbolTable.getSymbol("st+get-type-handle");
        public static SymbolAtom DollarFieldDecl = SymbolTable.getSymbol("$field-decl");
        public static SymbolAtom InitializerOpt = SymbolTable.getSymbol("initializer-opt");
        public static SymbolAtom Dimensions = SymbolTable.getSymbol("dimensions");
        public static SymbolAtom EnableInhibitRequests = SymbolTable.getSymbol("enable-inhibit-requests");
        public static SymbolAtom Cuarteto = SymbolTable.getSymbol("cuarteto");
        /// <summary>
        /// A field named String hides System.String inside this class, so code added here must
        /// write System.String or the string keyword to mean the type.
        /// </summary>
        public static SymbolAtom String = SymbolTable.getSymbol("string");
        public static SymbolAtom StaticfieldContainerGlobal = SymbolTable.getSymbol("*staticfield-container*");
        public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
        public static SymbolAtom StInherits = SymbolTable.getSymbol("st+inherits?");
        public static SymbolAtom DisableInhibitRequests = SymbolTable.getSymbol("disable-inhibit-requests");
        public static SymbolAtom ServletFindToken = SymbolTable.getSymbol("servlet-find-token");
        public static SymbolAtom StringEquals = SymbolTable.getSymbol("string=?");
        public static SymbolAtom ClassHandle = SymbolTable.getSymbol("class-handle");
        /// <summary>
        /// The doubled dollar makes $$modifiers a distinct symbol from $modifiers, and also from
        /// the plain modifiers fetched on the next line.
        /// </summary>
        public static SymbolAtom DollarDollarModifiers = SymbolTable.getSymbol("$$modifiers");
        public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
        public static SymbolAtom StGetCompleteName = SymbolTable.getSymbol("st+get-complete-name");
        public static SymbolAtom CurrentClassGlobal = SymbolTable.getSymbol("*current-class*");
        public static SymbolAtom Extends = SymbolTable.getSymbol("extends");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom DollarConstructor = SymbolTable.getSymbol("$constructor");
        public static SymbolAtom DollarDollarParamList = SymbolTable.getSymbol("$$param-list");
        public static SymbolAtom IntegerToChar = SymbolTable.getSymbol("integer->char");
        public static SymbolAtom CurrentClassRefGlobal = SymbolTable.getSymbol("*current-class-ref*");
        public static SymbolAtom Wd = SymbolTable.getSymbol("wd");
        public static SymbolAtom InnerClassStackGlobal = SymbolTable.getSymbol("*inner-class-stack*");
        public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
        public static SymbolAtom RenamingTableGlobal = SymbolTable.getSymbol("*renaming-table*");
        public static SymbolAtom FieldDecls = SymbolTable.getSymbol("field-decls");
        public static SymbolAtom PreProcessServletFields = SymbolTable.getSymbol("pre-process-servlet-fields");
        public static SymbolAtom InsideMethod = SymbolTable.getSymbol("inside-method?");
        public static SymbolAtom IsAConflictiveType = SymbolTable.getSymbol("is-a-conflictive-type?");
        public static SymbolAtom Name1Letters = SymbolTable.getSymbol("name1-letters");
        public static SymbolAtom Mtype = SymbolTable.getSymbol("mtype");
        public static SymbolAtom MName = SymbolTable.getSymbol("m-name");
        public static SymbolAtom Mparams = SymbolTable.getSymbol("mparams");
        public static SymbolAtom Mmods = SymbolTable.getSymbol("mmods");
        public static SymbolAtom DollarMethodDecl = SymbolTable.getSymbol("$method-decl");
        public static SymbolAtom Mbody = SymbolTable.getSymbol("mbody");
        public static SymbolAtom FInit = SymbolTable.getSymbol("f-init");
        public static SymbolAtom Cmods = SymbolTable.getSymbol("cmods");
        public static SymbolAtom Cextends = SymbolTable.getSymbol("cextends");
        public static SymbolAtom Cimplements = SymbolTable.getSymbol("cimplements");
        public static SymbolAtom F1 = SymbolTable.getSymbol("f1");
        public static SymbolAtom F = SymbolTable.getSymbol("f");
        public static SymbolAtom JspFindToken = SymbolTable.getSymbol("jsp-find-token");
        public static SymbolAtom IsServlet = SymbolTable.getSymbol("is-servlet");
        public static SymbolAtom Format = SymbolTable.getSymbol("format");
        public static SymbolAtom SetIsJspOrServlet = SymbolTable.getSymbol("set-is-jsp-or-servlet");
        public static SymbolAtom SearchConflictWithCallback = SymbolTable.getSymbol("search-conflict-with-callback");
        public static SymbolAtom AppendSegment = SymbolTable.getSymbol("append-segment");
        public static SymbolAtom Classification = SymbolTable.getSymbol("classification");
        public static SymbolAtom SearchConflictNames = SymbolTable.getSymbol("search-conflict-names");
        public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
        public static SymbolAtom F2 = SymbolTable.getSymbol("f2");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom IsJspClassGlobal = SymbolTable.getSymbol("*is-jsp-class*");
        public static SymbolAtom ConstructorName = SymbolTable.getSymbol("constructor-name");
        public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");
        public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        /// <summary>
        /// A lone "@" is a legal symbol name, so it is fetched like any other word.
        /// </summary>
        public static SymbolAtom At = SymbolTable.getSymbol("@");
        public static SymbolAtom Block = SymbolTable.getSymbol("block");
        public static SymbolAtom DollarBlock = SymbolTable.getSymbol("$block");
        public static SymbolAtom DollarVoid = SymbolTable.getSymbol("$void");
        public static SymbolAtom DollarFieldsDecl = SymbolTable.getSymbol("$fields-decl");
        public static SymbolAtom Puthash = SymbolTable.getSymbol("puthash");
        public static SymbolAtom Letter1 = SymbolTable.getSymbol("letter1");
        public static SymbolAtom RestLetters = SymbolTable.getSymbol("rest-letters");
        public static SymbolAtom DollarStatic = SymbolTable.getSymbol("$static");
        public static SymbolAtom CurrentMethodGlobal = SymbolTable.getSymbol("*current-method*");
        public static SymbolAtom ExpressionName = SymbolTable.getSymbol("expression-name");
        public static SymbolAtom PropertyName = SymbolTable.getSymbol("property-name");
        public static SymbolAtom SetPropertyClassification = SymbolTable.getSymbol("set-property-classification");
        public static SymbolAtom Equal = SymbolTable.getSymbol("equal?");
        public static SymbolAtom Anything = SymbolTable.getSymbol("anything");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom StatementsControlGlobal = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom FName = SymbolTable.getSymbol("f-name");
        public static SymbolAtom FDims = SymbolTable.getSymbol("f-dims");
        /// <summary>
        /// The caret is part of the name, so ^test, ^or and ^t are not the same atoms as test, or
        /// and t.
        /// </summary>
        public static SymbolAtom CaretTest = SymbolTable.getSymbol("^test");
        public static SymbolAtom CaretOr = SymbolTable.getSymbol("^or");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom DollarJsp = SymbolTable.getSymbol("$jsp");
        public static SymbolAtom DollarAbstract = SymbolTable.getSymbol("$abstract");
        public static SymbolAtom CaretT = SymbolTable.getSymbol("^t");
        public static SymbolAtom FilterPropertyModifiers = SymbolTable.getSymbol("filter-property-modifiers");
        public static SymbolAtom PropertyTableGlobal = SymbolTable.getSymbol("*property-table*");
        public static SymbolAtom CurrentClassNameGlobal = SymbolTable.getSymbol("*current-class-name*");
        /// <summary>
        /// This name uses an underscore while the others use hyphens; the key must keep the
        /// underscore to match.
        /// </summary>
        public static SymbolAtom NoProp = SymbolTable.getSymbol("no_prop");
        public static SymbolAtom IsProperty = SymbolTable.getSymbol("is-property");
        public static SymbolAtom InsideComDeclarationGlobal = SymbolTable.getSymbol("*inside-com-declaration*");
        public static SymbolAtom DollarParam = SymbolTable.getSymbol("$param");
        public static SymbolAtom PropType = SymbolTable.getSymbol("prop-type");
        /// <summary>
        /// Field initializers run in the order written, so any symbol SymbolTable first creates
        /// here is made in this order.
        /// </summary>
        public static SymbolAtom ComMsDllCallbackHandle = SymbolTable.getSymbol("com-ms-dll-callback-handle");
        public static SymbolAtom TempType = SymbolTable.getSymbol("temp-type");
        public static SymbolAtom ComparePropertiesAndMerge = SymbolTable.getSymbol("compare-properties-and-merge");
        public static SymbolAtom IsPropertyCandidate = SymbolTable.getSymbol("is-property-candidate?");
        public static SymbolAtom Mthrows = SymbolTable.getSymbol("mthrows");
    }
}
