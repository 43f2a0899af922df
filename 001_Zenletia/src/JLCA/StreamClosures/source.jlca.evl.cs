/*
 * Gathers in one class the SymbolAtom for each symbol name listed below, so other code can read a
 * static field instead of calling SymbolTable.getSymbol with a literal. Each public static field
 * is filled by exactly one getSymbol call with a fixed string, and no field reads another. Many
 * strings are requested under several identifiers, up to seven for one name, so the string decides
 * what a field holds, not its identifier. The only shared state is SymbolTable, which must accept
 * lookups by the time this class is first initialized.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.JLCA.StreamClosures
{
    /// <summary>
    /// Holds no instance state; every member is a static field, so the class is only used through
    /// its name. With no static constructor, the runtime may run the field initializers at any
    /// point before the first field read, in source order. If getSymbol throws during that run, the
    /// type fails to initialize, and every later read of any field here throws a
    /// TypeInitializationException.
    /// </summary>
    public class SymbolCatalog
    {
        /// <summary>
        /// Most identifiers from Cbody down to Mthrows come from the string they request.
        /// Hyphenated words become PascalCase, a leading $ becomes Dollar, st+ becomes St and ^
        /// becomes Caret. A trailing ? is dropped, and a name inside asterisks gains a Global
        /// suffix. So st+is-from-user? is StIsFromUser and *current-class* is CurrentClassGlobal.
        /// Operators and a few names take other identifiers instead, such as &gt; as GreaterThan,
        /// -&gt; as Arrow and get-type as GetTypeSymbol.
        /// </summary>
        public static SymbolAtom Cbody = SymbolTable.getSymbol("cbody");
        public static SymbolAtom And = SymbolTable.getSymbol("and");
        public static SymbolAtom GetHandle = SymbolTable.getSymbol("get-handle");
        public static SymbolAtom StIsFromUser = SymbolTable.getSymbol("st+is-from-user?");
        /// <summary>
        /// Inside this class, an expression that starts with the simple name Type binds to this
        /// field, because members of the enclosing class are found first. A static member of the
        /// reflection type must be written as System.Type there. Declarations that expect a type
        /// still resolve Type to System.Type.
        /// </summary>
        public static SymbolAtom Type = SymbolTable.getSymbol("type");
        public static SymbolAtom IsServletGlobal = SymbolTable.getSymbol("*is-servlet?*");
        public static SymbolAtom IsProfilingGetSetGlobal = SymbolTable.getSymbol("*is-profiling-get-set?*");
        public static SymbolAtom ReturnType = SymbolTable.getSymbol("return-type");
        public static SymbolAtom Or = SymbolTable.getSymbol("or");
        /// <summary>
        /// The $-prefixed texts held by Dollar fields are repeated by numbered fields: m52896 for
        /// $boolean, z153057 for $array, m52854 for $void and m53052 for $public.
        /// </summary>
        public static SymbolAtom DollarBoolean = SymbolTable.getSymbol("$boolean");
        public static SymbolAtom ProfilerGlobal = SymbolTable.getSymbol("*profiler*");
        public static SymbolAtom FunctionParamsChars = SymbolTable.getSymbol("function-params-chars");
        public static SymbolAtom FunctorChars = SymbolTable.getSymbol("functor-chars");
        /// <summary>
        /// *is-profiling?* is requested again by Debug, RuleList and m52520, and
        /// *is-profiling-get-set?* above by FallbackResult, Verbose and z152519. Each field simply
        /// receives what getSymbol returns for its text. Editing the string in one of them changes
        /// only that field, which then names a different symbol from the other three.
        /// </summary>
        public static SymbolAtom IsProfilingGlobal = SymbolTable.getSymbol("*is-profiling?*");
        public static SymbolAtom ProfilerResult = SymbolTable.getSymbol("profiler-result");
        public static SymbolAtom StIsNameInClass = SymbolTable.getSymbol("st+is-name-in-class");
        public static SymbolAtom FinishBlock = SymbolTable.getSymbol("finish-block");
        public static SymbolAtom DollarArray = SymbolTable.getSymbol("$array");
        public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
        public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
        /// <summary>
        /// epair is requested by six fields of this class: Epair, BuildFunction, FlagFunctor,
        /// LookupFunction, RuleFunctor and m52800. To rename the symbol, all six initializers have
        /// to change together; changing fewer leaves some fields on the old name.
        /// </summary>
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
        /// These operator texts are held as plain atoms, and nothing in this class evaluates them.
        /// The same three strings are requested again by z153519 (&gt;), z152537 (&gt;=) and m52536
        /// (&lt;=).
        /// </summary>
        public static SymbolAtom GreaterThan = SymbolTable.getSymbol(">");
        public static SymbolAtom GreaterOrEqual = SymbolTable.getSymbol(">=");
        public static SymbolAtom LessOrEqual = SymbolTable.getSymbol("<=");
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        public static SymbolAtom PossibleTypeCompleteName = SymbolTable.getSymbol("possible-type-complete-name");
        /// <summary>
        /// callxoperator is requested four times: here, by AllSolutions at the head of the second
        /// block, by StreamRequest and by z152445.
        /// </summary>
        public static SymbolAtom Callxoperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom StGetTypeHandle = SymbolTable.getSymbol("st+get-type-handle");
        public static SymbolAtom DollarFieldDecl = SymbolTable.getSymbol("$field-decl");
        public static SymbolAtom InitializerOpt = SymbolTable.getSymbol("initializer-opt");
        public static SymbolAtom Dimensions = SymbolTable.getSymbol("dimensions");
        public static SymbolAtom EnableInhibitRequests = SymbolTable.getSymbol("enable-inhibit-requests");
        public static SymbolAtom Cuarteto = SymbolTable.getSymbol("cuarteto");
        /// <summary>
        /// Like Type, this field wins simple-name lookup in expressions inside the class, so
        /// String.Format or String.Empty written here would bind to SymbolAtom members; the string
        /// keyword or System.String avoids that. The text string is also requested by
        /// ConvertFunction, ListToString, ListToStringFunction, MakeSymbol and m52516, six fields
        /// in all.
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
        /// The requested text keeps both dollar signs, and the identifier doubles Dollar to match.
        /// DollarDollarParamList below follows the same pattern, and z153051 and m53054 request
        /// these two strings again. With a single $ the text is a different name, for example
        /// $param, held by DollarParam and m53056.
        /// </summary>
        public static SymbolAtom DollarDollarModifiers = SymbolTable.getSymbol("$$modifiers");
        public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
        public static SymbolAtom StGetCompleteName = SymbolTable.getSymbol("st+get-complete-name");
        /// <summary>
        /// *current-class* (also requested by m53566) differs from *current-class-ref* and
        /// *current-class-name* below; the three are separate texts, each with its own set of
        /// fields.
        /// </summary>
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
        /// <summary>
        /// The asterisks belong to the text passed to getSymbol, so they must stay in the literal.
        /// *renaming-table* is requested as well by ContextVar, TargetVar and z153085.
        /// </summary>
        public static SymbolAtom RenamingTableGlobal = SymbolTable.getSymbol("*renaming-table*");
        public static SymbolAtom FieldDecls = SymbolTable.getSymbol("field-decls");
        public static SymbolAtom PreProcessServletFields = SymbolTable.getSymbol("pre-process-servlet-fields");
        /// <summary>
        /// The trailing ? is dropped from the identifier here, as with SegmentIncludes and Equal,
        /// while names that start with is keep it, as IsAConflictiveType does. The literal keeps
        /// the ? in every case, so inside-method would be a different string.
        /// </summary>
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
        /// <summary>
        /// is-servlet carries neither asterisks nor a question mark, so it is a different string
        /// from *is-servlet?*, which IsServletGlobal and z153599 request. The two identifiers
        /// differ only by the Global suffix and are not interchangeable.
        /// </summary>
        public static SymbolAtom IsServlet = SymbolTable.getSymbol("is-servlet");
        public static SymbolAtom Format = SymbolTable.getSymbol("format");
        public static SymbolAtom SetIsJspOrServlet = SymbolTable.getSymbol("set-is-jsp-or-servlet");
        public static SymbolAtom SearchConflictWithCallback = SymbolTable.getSymbol("search-conflict-with-callback");
        /// <summary>
        /// The segment texts nearby each reappear in a numbered field: append-segment in z152447,
        /// segment-length in m52856, map-segment in z152575, segment-first in z152835,
        /// segment-includes? in m53600 and segment in m52530. LengthFunction, Map and StringOf
        /// repeat three of them as well.
        /// </summary>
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
        public static SymbolAtom At = SymbolTable.getSymbol("@");
        public static SymbolAtom Block = SymbolTable.getSymbol("block");
        public static SymbolAtom DollarBlock = SymbolTable.getSymbol("$block");
        public static SymbolAtom DollarVoid = SymbolTable.getSymbol("$void");
        public static SymbolAtom DollarFieldsDecl = SymbolTable.getSymbol("$fields-decl");
        /// <summary>
        /// puthash is the most repeated text in the class, requested by seven fields: Puthash,
        /// CombineFunction, EmitFunction, RegisterFunction, StoreFunction, WrapFunction and
        /// z152827.
        /// </summary>
        public static SymbolAtom Puthash = SymbolTable.getSymbol("puthash");
        public static SymbolAtom Letter1 = SymbolTable.getSymbol("letter1");
        public static SymbolAtom RestLetters = SymbolTable.getSymbol("rest-letters");
        public static SymbolAtom DollarStatic = SymbolTable.getSymbol("$static");
        public static SymbolAtom CurrentMethodGlobal = SymbolTable.getSymbol("*current-method*");
        public static SymbolAtom ExpressionName = SymbolTable.getSymbol("expression-name");
        public static SymbolAtom PropertyName = SymbolTable.getSymbol("property-name");
        public static SymbolAtom SetPropertyClassification = SymbolTable.getSymbol("set-property-classification");
        /// <summary>
        /// equal? is also requested by EqualsFunction, NumEqual and m52534, four fields in all.
        /// string=? is a separate name, held by StringEquals, ResolveFunction and m53042.
        /// </summary>
        public static SymbolAtom Equal = SymbolTable.getSymbol("equal?");
        public static SymbolAtom Anything = SymbolTable.getSymbol("anything");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom StatementsControlGlobal = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom FName = SymbolTable.getSymbol("f-name");
        public static SymbolAtom FDims = SymbolTable.getSymbol("f-dims");
        /// <summary>
        /// The caret is part of each text, so ^test, ^or and ^t are names of their own. ^or (also
        /// requested by z153055) is a different string from or, which Or and z152533 request.
        /// </summary>
        public static SymbolAtom CaretTest = SymbolTable.getSymbol("^test");
        public static SymbolAtom CaretOr = SymbolTable.getSymbol("^or");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom DollarJsp = SymbolTable.getSymbol("$jsp");
        public static SymbolAtom DollarAbstract = SymbolTable.getSymbol("$abstract");
        public static SymbolAtom CaretT = SymbolTable.getSymbol("^t");
        public static SymbolAtom FilterPropertyModifiers = SymbolTable.getSymbol("filter-property-modifiers");
        /// <summary>
        /// *property-table* is requested by five fields: this one, KindVariable, ListFunction,
        /// Separator and m52830. *current-class-name* on the next line also has five:
        /// CurrentClassNameGlobal, Prefix, PrefixVar, PrefixVariable and z152801.
        /// </summary>
        public static SymbolAtom PropertyTableGlobal = SymbolTable.getSymbol("*property-table*");
        public static SymbolAtom CurrentClassNameGlobal = SymbolTable.getSymbol("*current-class-name*");
        /// <summary>
        /// The literal uses an underscore where the other multiword names of this class use
        /// hyphens, so no-prop would be a different string. ValueVariable and z152831 pass the same
        /// no_prop text.
        /// </summary>
        public static SymbolAtom NoProp = SymbolTable.getSymbol("no_prop");
        public static SymbolAtom IsProperty = SymbolTable.getSymbol("is-property");
        public static SymbolAtom InsideComDeclarationGlobal = SymbolTable.getSymbol("*inside-com-declaration*");
        public static SymbolAtom DollarParam = SymbolTable.getSymbol("$param");
        public static SymbolAtom PropType = SymbolTable.getSymbol("prop-type");
        /// <summary>
        /// com-ms-dll-callback-handle is passed as one hyphenated text and is requested again only
        /// by m53524.
        /// </summary>
        public static SymbolAtom ComMsDllCallbackHandle = SymbolTable.getSymbol("com-ms-dll-callback-handle");
        public static SymbolAtom TempType = SymbolTable.getSymbol("temp-type");
        public static SymbolAtom ComparePropertiesAndMerge = SymbolTable.getSymbol("compare-properties-and-merge");
        public static SymbolAtom IsPropertyCandidate = SymbolTable.getSymbol("is-property-candidate?");
        public static SymbolAtom Mthrows = SymbolTable.getSymbol("mthrows");
        /// <summary>
        /// The fields below are the names the module's closures read (the compiled m/z names and the
        /// role names the closure files use). The named list above is the module's own list of names;
        /// the spellings come from it and from the calls the closures make:
        /// - RuleSymbol1-9, the names RuntimeInitializer defines the clauses under, from what each group
        ///   takes, calls and builds: 1 filter-property-modifiers (any modifiers; one ($abstract) cut out
        ///   by append-segment); 2 is-property-candidate? (the name's character codes and a flag, as the
        ///   method rules call it: "get"/"is"/"set" then a capital, registered on *current-method* with
        ///   set-property-classification, the method object's slot property-name); 3 is-property (the
        ///   five values the method rules pass, and a one-argument clause answering #f); 4
        ///   compare-properties-and-merge (two (epair modifiers type get? set?) records merged into one
        ///   with both flags, else no_prop); 5 search-conflict-names (the class's ($block ...) and its
        ///   name, the call of the class pre-process; each clause renames one member of a pair of one
        ///   name and calls itself on the rest); 6 search-conflict-with-callback (name and parent's
        ///   complete name; a com.ms.dll.Callback parent gives NAME_Class); 7 pre-process-servlet-fields
        ///   (field-decls, modifiers, type: the field module's call); 8 jsp-find-token and 9
        ///   servlet-find-token (modifiers: ($jsp), and the servlet parents, with
        ///   set-is-jsp-or-servlet on *current-class*, *is-jsp-class*, *is-servlet?*).
        /// - The renaming entries are (puthash (epair complete-name classification) *renaming-table*
        ///   new-name), the key rename-if-needed reads (TranslationRules/LogicClosure); the
        ///   classifications type-name and constructor-name (a class and its constructor, as the class
        ///   rules rename them), expression-name (a field) and method-name (a method); the complete
        ///   name is *current-class-name* "." name. The members matched are the parse tree's forms
        ///   ($method-decl mods type name params throws body), ($class-decl mods name extends implements
        ///   body), ($fields-decl ... ($field-decl name dims init...)) and the names are compared with
        ///   string=?; values with equal? (m52534 also compares numbers and nodes, so it is the other
        ///   comparison of the list).
        /// - The profiling steps every clause runs (if *is-profiling?* and *is-profiling-get-set?*,
        ///   start-block / finish-block on *profiler* with the clause's head as format prints it) are
        ///   spelled as the other modules' same steps (TranslationRules/LogicClosure).
        /// - Thin: m52456 $abstract (the one tag of the list left for the modifier filter-property-modifiers
        ///   drops and servlet-find-token tests beside ($public)); z152861 *inside-com-declaration* (the
        ///   flag is-property's accessor clauses test first, as the method rules test it before their
        ///   conflict); z153055 ^or (the alternatives of the main method's parameters); in
        ///   search-conflict-with-callback's parent test m53522 st+is-from-user?, m52856 segment-length,
        ///   m53520 *inner-class-stack*, z153519 >; z152577 char-downcase (the set clause's lambda, as the
        ///   get and is clauses' QueryClosure 1 and 3).
        /// - Role names that stand for a local of one clause are spelled as the m/z field of the same
        ///   role (SecondArgVar, ExpectedPrefixVariable, ConditionVariable, ArgumentsVariable).
        /// Not spelled (no evidence; read only on pre-process-servlet-fields' path or when printing a
        /// clause's head): z153547, z153549, m53554, m52538, z152531, PatternPart2-6.
        /// </summary>
        public static SymbolAtom AllSolutions = SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// From here on, an identifier often differs from its string, so the literal tells a reader
        /// which symbol a field holds. AlternativeKeyword and AlternativeSymbol both request
        /// compare-properties-and-merge, as do ComparePropertiesAndMerge, RuleSymbol4 and m52900,
        /// and AllSolutions just above requests callxoperator. The role-named fields run in name
        /// order, followed by the m-numbered and then the z-numbered fields, each in ascending
        /// order.
        /// </summary>
        public static SymbolAtom AlternativeKeyword = SymbolTable.getSymbol("compare-properties-and-merge");
        public static SymbolAtom AlternativeSymbol = SymbolTable.getSymbol("compare-properties-and-merge");
        /// <summary>
        /// Some fields pass their own identifier as the text, as here and in BodySegment,
        /// FirstTerm, HeadVar, Query and PatternPart2 through PatternPart6. A refactoring rename of
        /// such a field leaves the literal untouched, so the identifier and the symbol's name then
        /// drift apart; to change the symbol, edit the string.
        /// </summary>
        public static SymbolAtom AlternativesSegmentVar = SymbolTable.getSymbol("AlternativesSegmentVar");
        public static SymbolAtom ArgumentsFunctor = SymbolTable.getSymbol("$class-decl");
        /// <summary>
        /// The text m52758 is the one the field m52758 requests, and ItemTypeVariable matches
        /// z152441 the same way. Each pair holds one name under two identifiers, and editing only
        /// one literal of a pair separates them.
        /// </summary>
        public static SymbolAtom ArgumentsVariable = SymbolTable.getSymbol("m52758");
        public static SymbolAtom BodyFunctor = SymbolTable.getSymbol("$block");
        public static SymbolAtom BodySegment = SymbolTable.getSymbol("BodySegment");
        public static SymbolAtom BuildFunction = SymbolTable.getSymbol("epair");
        public static SymbolAtom CharDowncase = SymbolTable.getSymbol("char-downcase");
        /// <summary>
        /// Character is passed with its capital C, while Expression, Result and Tail pass
        /// expression, result and tail in lower case. None of these four strings is requested by a
        /// field of the first block.
        /// </summary>
        public static SymbolAtom Character = SymbolTable.getSymbol("Character");
        public static SymbolAtom CombineFunction = SymbolTable.getSymbol("puthash");
        public static SymbolAtom ConcatFunction = SymbolTable.getSymbol("string-append");
        public static SymbolAtom ConditionVariable = SymbolTable.getSymbol("z152795");
        public static SymbolAtom ConjunctSegment = SymbolTable.getSymbol("ConjunctSegment");
        public static SymbolAtom ConjunctionFunctor = SymbolTable.getSymbol("$field-decl");
        public static SymbolAtom ContainsFunction = SymbolTable.getSymbol("st+is-name-in-class");
        public static SymbolAtom ContextVar = SymbolTable.getSymbol("*renaming-table*");
        public static SymbolAtom ConvertFunction = SymbolTable.getSymbol("string");
        public static SymbolAtom Debug = SymbolTable.getSymbol("*is-profiling?*");
        public static SymbolAtom DisjunctSegment = SymbolTable.getSymbol("DisjunctSegment");
        /// <summary>
        /// Whatever their identifiers, Display and ValueMessage hold the atom for start-block, as
        /// StartBlock and z152469 do. NewLine and PlainMessage hold the one for finish-block, as
        /// FinishBlock and m52522 do.
        /// </summary>
        public static SymbolAtom Display = SymbolTable.getSymbol("start-block");
        public static SymbolAtom EmitFunction = SymbolTable.getSymbol("puthash");
        public static SymbolAtom EntriesMessage = SymbolTable.getSymbol("get-handle");
        public static SymbolAtom EqualsFunction = SymbolTable.getSymbol("equal?");
        public static SymbolAtom ExecutingContext = SymbolTable.getSymbol("*current-method*");
        public static SymbolAtom ExecutingSymbol = SymbolTable.getSymbol("property-name");
        public static SymbolAtom ExpectedPrefixVariable = SymbolTable.getSymbol("m52792");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom ExpressionVar = SymbolTable.getSymbol("ExpressionVar");
        public static SymbolAtom ExpressionVariable = SymbolTable.getSymbol("ExpressionVariable");
        public static SymbolAtom FallbackResult = SymbolTable.getSymbol("*is-profiling-get-set?*");
        public static SymbolAtom FifthTerm = SymbolTable.getSymbol("FifthTerm");
        public static SymbolAtom FirstArgument = SymbolTable.getSymbol("FirstArgument");
        public static SymbolAtom FirstGoalVar = SymbolTable.getSymbol("FirstGoalVar");
        public static SymbolAtom FirstOperand = SymbolTable.getSymbol("FirstOperand");
        public static SymbolAtom FirstTerm = SymbolTable.getSymbol("FirstTerm");
        public static SymbolAtom FiveTermFunctor = SymbolTable.getSymbol("$class-decl");
        public static SymbolAtom FlagFunctor = SymbolTable.getSymbol("epair");
        public static SymbolAtom FormArgument = SymbolTable.getSymbol("anything");
        public static SymbolAtom FormHead = SymbolTable.getSymbol("is-property");
        public static SymbolAtom FourthTerm = SymbolTable.getSymbol("FourthTerm");
        public static SymbolAtom GoalsFunctor = SymbolTable.getSymbol("$fields-decl");
        public static SymbolAtom Guard = SymbolTable.getSymbol("Guard");
        public static SymbolAtom HeadSegment = SymbolTable.getSymbol("HeadSegment");
        public static SymbolAtom HeadTerm = SymbolTable.getSymbol("HeadTerm");
        public static SymbolAtom HeadVar = SymbolTable.getSymbol("HeadVar");
        public static SymbolAtom InputVar = SymbolTable.getSymbol("InputVar");
        public static SymbolAtom Item = SymbolTable.getSymbol("Item");
        public static SymbolAtom ItemTypeVariable = SymbolTable.getSymbol("z152441");
        public static SymbolAtom JoinFunction = SymbolTable.getSymbol("string-append");
        public static SymbolAtom KindVariable = SymbolTable.getSymbol("*property-table*");
        public static SymbolAtom LeadingVar = SymbolTable.getSymbol("LeadingVar");
        public static SymbolAtom LengthFunction = SymbolTable.getSymbol("segment-length");
        public static SymbolAtom ListFunction = SymbolTable.getSymbol("*property-table*");
        public static SymbolAtom ListToString = SymbolTable.getSymbol("string");
        public static SymbolAtom ListToStringFunction = SymbolTable.getSymbol("string");
        public static SymbolAtom LookupFunction = SymbolTable.getSymbol("epair");
        public static SymbolAtom MakeSymbol = SymbolTable.getSymbol("string");
        public static SymbolAtom Map = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom Match = SymbolTable.getSymbol("is-property-candidate?");
        public static SymbolAtom NameVariable = SymbolTable.getSymbol("property-name");
        public static SymbolAtom NewLine = SymbolTable.getSymbol("finish-block");
        public static SymbolAtom NumEqual = SymbolTable.getSymbol("equal?");
        public static SymbolAtom OperandVar = SymbolTable.getSymbol("OperandVar");
        public static SymbolAtom Output = SymbolTable.getSymbol("*profiler*");
        public static SymbolAtom PairFirstVar = SymbolTable.getSymbol("PairFirstVar");
        public static SymbolAtom PairFunctor = SymbolTable.getSymbol("$field-decl");
        public static SymbolAtom PairRestSegmentVar = SymbolTable.getSymbol("PairRestSegmentVar");
        public static SymbolAtom PairSecondVar = SymbolTable.getSymbol("PairSecondVar");
        /// <summary>
        /// PatternPart1 requests is-property, like IsProperty, FormHead and RuleSymbol3, while
        /// PatternPart2 through PatternPart6 each request their own identifier. The shared prefix
        /// does not make the six a group of related names.
        /// </summary>
        public static SymbolAtom PatternPart1 = SymbolTable.getSymbol("is-property");
        public static SymbolAtom PatternPart2 = SymbolTable.getSymbol("PatternPart2");
        public static SymbolAtom PatternPart3 = SymbolTable.getSymbol("PatternPart3");
        public static SymbolAtom PatternPart4 = SymbolTable.getSymbol("PatternPart4");
        public static SymbolAtom PatternPart5 = SymbolTable.getSymbol("PatternPart5");
        public static SymbolAtom PatternPart6 = SymbolTable.getSymbol("PatternPart6");
        public static SymbolAtom PlainMessage = SymbolTable.getSymbol("finish-block");
        public static SymbolAtom Prefix = SymbolTable.getSymbol("*current-class-name*");
        public static SymbolAtom PrefixVar = SymbolTable.getSymbol("*current-class-name*");
        public static SymbolAtom PrefixVariable = SymbolTable.getSymbol("*current-class-name*");
        public static SymbolAtom Query = SymbolTable.getSymbol("Query");
        public static SymbolAtom QueryArgVar = SymbolTable.getSymbol("QueryArgVar");
        public static SymbolAtom ReadFunction = SymbolTable.getSymbol("format");
        public static SymbolAtom Register = SymbolTable.getSymbol("set-property-classification");
        public static SymbolAtom RegisterFunction = SymbolTable.getSymbol("puthash");
        /// <summary>
        /// *current-method* is requested here and by CurrentMethodGlobal, ExecutingContext and
        /// z152581. RegistryObject on the next line requests a different global,
        /// *current-class-ref*, the same text as CurrentClassRefGlobal.
        /// </summary>
        public static SymbolAtom Registry = SymbolTable.getSymbol("*current-method*");
        public static SymbolAtom RegistryObject = SymbolTable.getSymbol("*current-class-ref*");
        public static SymbolAtom ResolveFunction = SymbolTable.getSymbol("string=?");
        public static SymbolAtom RestGoalsSegmentVar = SymbolTable.getSymbol("RestGoalsSegmentVar");
        public static SymbolAtom RestSegment = SymbolTable.getSymbol("RestSegment");
        public static SymbolAtom RestSegmentVar = SymbolTable.getSymbol("RestSegmentVar");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom ResultFunction = SymbolTable.getSymbol("search-conflict-names");
        public static SymbolAtom ResultVariable = SymbolTable.getSymbol("ResultVariable");
        public static SymbolAtom RuleFunctor = SymbolTable.getSymbol("epair");
        public static SymbolAtom RuleList = SymbolTable.getSymbol("*is-profiling?*");
        /// <summary>
        /// RuleSymbol1 through RuleSymbol9 request, in order, the same nine texts as
        /// FilterPropertyModifiers, IsPropertyCandidate, IsProperty, ComparePropertiesAndMerge,
        /// SearchConflictNames, SearchConflictWithCallback, PreProcessServletFields, JspFindToken
        /// and ServletFindToken. Renaming one of these symbols means editing the literal in the
        /// matching first-block field and in the RuleSymbol field. Any other field that repeats it
        /// must change too, such as Match and z152467 for is-property-candidate? or ResultFunction
        /// and m53026 for search-conflict-names.
        /// </summary>
        public static SymbolAtom RuleSymbol1 = SymbolTable.getSymbol("filter-property-modifiers");
        public static SymbolAtom RuleSymbol2 = SymbolTable.getSymbol("is-property-candidate?");
        public static SymbolAtom RuleSymbol3 = SymbolTable.getSymbol("is-property");
        public static SymbolAtom RuleSymbol4 = SymbolTable.getSymbol("compare-properties-and-merge");
        public static SymbolAtom RuleSymbol5 = SymbolTable.getSymbol("search-conflict-names");
        public static SymbolAtom RuleSymbol6 = SymbolTable.getSymbol("search-conflict-with-callback");
        public static SymbolAtom RuleSymbol7 = SymbolTable.getSymbol("pre-process-servlet-fields");
        public static SymbolAtom RuleSymbol8 = SymbolTable.getSymbol("jsp-find-token");
        public static SymbolAtom RuleSymbol9 = SymbolTable.getSymbol("servlet-find-token");
        /// <summary>
        /// ScopeVar requests expression-name, the text ExpressionName and z153143 also request. In
        /// the same way, type-name, constructor-name and method-name are each held twice, by
        /// TypeName, ConstructorName and MethodName and again by m53410, m53412 and m53084.
        /// </summary>
        public static SymbolAtom ScopeVar = SymbolTable.getSymbol("expression-name");
        public static SymbolAtom SecondArgVar = SymbolTable.getSymbol("z153043");
        public static SymbolAtom SecondArgument = SymbolTable.getSymbol("SecondArgument");
        public static SymbolAtom SecondOperand = SymbolTable.getSymbol("SecondOperand");
        public static SymbolAtom SecondTerm = SymbolTable.getSymbol("SecondTerm");
        public static SymbolAtom Segment2Var = SymbolTable.getSymbol("Segment2Var");
        public static SymbolAtom SegmentMarker = SymbolTable.getSymbol("SegmentMarker");
        public static SymbolAtom SegmentVariable = SymbolTable.getSymbol("SegmentVariable");
        public static SymbolAtom Separator = SymbolTable.getSymbol("*property-table*");
        public static SymbolAtom SingletonVar = SymbolTable.getSymbol("SingletonVar");
        public static SymbolAtom StoreFunction = SymbolTable.getSymbol("puthash");
        public static SymbolAtom StreamRequest = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom StringOf = SymbolTable.getSymbol("segment");
        public static SymbolAtom Tail = SymbolTable.getSymbol("tail");
        public static SymbolAtom TailSegment = SymbolTable.getSymbol("TailSegment");
        public static SymbolAtom TailVariable = SymbolTable.getSymbol("TailVariable");
        public static SymbolAtom TargetObject = SymbolTable.getSymbol("*profiler*");
        public static SymbolAtom TargetVar = SymbolTable.getSymbol("*renaming-table*");
        public static SymbolAtom ThirdTerm = SymbolTable.getSymbol("ThirdTerm");
        public static SymbolAtom TrailingSegment = SymbolTable.getSymbol("TrailingSegment");
        public static SymbolAtom TripleFirstVar = SymbolTable.getSymbol("TripleFirstVar");
        public static SymbolAtom TripleSecondVar = SymbolTable.getSymbol("TripleSecondVar");
        public static SymbolAtom TripleThirdVar = SymbolTable.getSymbol("TripleThirdVar");
        public static SymbolAtom ValueMessage = SymbolTable.getSymbol("start-block");
        public static SymbolAtom ValueVariable = SymbolTable.getSymbol("no_prop");
        public static SymbolAtom Verbose = SymbolTable.getSymbol("*is-profiling-get-set?*");
        public static SymbolAtom WrapFunction = SymbolTable.getSymbol("puthash");
        /// <summary>
        /// The m- and z-numbered fields either request their own identifier, as m52448 does, or a
        /// text some other field of this class already requests, as m52456 does with $abstract.
        /// Nothing in this class reads the number, so the string alone decides which symbol such a
        /// field holds.
        /// </summary>
        public static SymbolAtom m52448 = SymbolTable.getSymbol("m52448");
        public static SymbolAtom m52456 = SymbolTable.getSymbol("$abstract");
        public static SymbolAtom m52470 = SymbolTable.getSymbol("*profiler*");
        public static SymbolAtom m52476 = SymbolTable.getSymbol("m52476");
        public static SymbolAtom m52512 = SymbolTable.getSymbol("m52512");
        public static SymbolAtom m52516 = SymbolTable.getSymbol("string");
        public static SymbolAtom m52520 = SymbolTable.getSymbol("*is-profiling?*");
        public static SymbolAtom m52522 = SymbolTable.getSymbol("finish-block");
        public static SymbolAtom m52530 = SymbolTable.getSymbol("segment");
        public static SymbolAtom m52532 = SymbolTable.getSymbol("m52532");
        public static SymbolAtom m52534 = SymbolTable.getSymbol("equal?");
        public static SymbolAtom m52536 = SymbolTable.getSymbol("<=");
        public static SymbolAtom m52538 = SymbolTable.getSymbol("m52538");
        public static SymbolAtom m52574 = SymbolTable.getSymbol("m52574");
        public static SymbolAtom m52580 = SymbolTable.getSymbol("set-property-classification");
        public static SymbolAtom m52756 = SymbolTable.getSymbol("m52756");
        public static SymbolAtom m52758 = SymbolTable.getSymbol("m52758");
        public static SymbolAtom m52792 = SymbolTable.getSymbol("m52792");
        public static SymbolAtom m52794 = SymbolTable.getSymbol("st+get-type-handle");
        public static SymbolAtom m52800 = SymbolTable.getSymbol("epair");
        public static SymbolAtom m52804 = SymbolTable.getSymbol("m52804");
        public static SymbolAtom m52828 = SymbolTable.getSymbol("string-append");
        public static SymbolAtom m52830 = SymbolTable.getSymbol("*property-table*");
        public static SymbolAtom m52834 = SymbolTable.getSymbol("get-type");
        public static SymbolAtom m52840 = SymbolTable.getSymbol("$dot");
        public static SymbolAtom m52848 = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom m52854 = SymbolTable.getSymbol("$void");
        public static SymbolAtom m52856 = SymbolTable.getSymbol("segment-length");
        public static SymbolAtom m52896 = SymbolTable.getSymbol("$boolean");
        public static SymbolAtom m52900 = SymbolTable.getSymbol("compare-properties-and-merge");
        public static SymbolAtom m53026 = SymbolTable.getSymbol("search-conflict-names");
        public static SymbolAtom m53034 = SymbolTable.getSymbol("m53034");
        public static SymbolAtom m53042 = SymbolTable.getSymbol("string=?");
        public static SymbolAtom m53050 = SymbolTable.getSymbol("m53050");
        public static SymbolAtom m53052 = SymbolTable.getSymbol("$public");
        public static SymbolAtom m53054 = SymbolTable.getSymbol("$$param-list");
        public static SymbolAtom m53056 = SymbolTable.getSymbol("$param");
        public static SymbolAtom m53066 = SymbolTable.getSymbol("m53066");
        public static SymbolAtom m53082 = SymbolTable.getSymbol("$block");
        public static SymbolAtom m53084 = SymbolTable.getSymbol("method-name");
        public static SymbolAtom m53100 = SymbolTable.getSymbol("m53100");
        public static SymbolAtom m53116 = SymbolTable.getSymbol("m53116");
        public static SymbolAtom m53126 = SymbolTable.getSymbol("m53126");
        public static SymbolAtom m53150 = SymbolTable.getSymbol("m53150");
        public static SymbolAtom m53152 = SymbolTable.getSymbol("m53152");
        public static SymbolAtom m53154 = SymbolTable.getSymbol("m53154");
        public static SymbolAtom m53410 = SymbolTable.getSymbol("type-name");
        public static SymbolAtom m53412 = SymbolTable.getSymbol("constructor-name");
        public static SymbolAtom m53520 = SymbolTable.getSymbol("*inner-class-stack*");
        public static SymbolAtom m53522 = SymbolTable.getSymbol("st+is-from-user?");
        public static SymbolAtom m53524 = SymbolTable.getSymbol("com-ms-dll-callback-handle");
        public static SymbolAtom m53540 = SymbolTable.getSymbol("m53540");
        public static SymbolAtom m53542 = SymbolTable.getSymbol("m53542");
        public static SymbolAtom m53550 = SymbolTable.getSymbol("m53550");
        public static SymbolAtom m53552 = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom m53554 = SymbolTable.getSymbol("m53554");
        public static SymbolAtom m53566 = SymbolTable.getSymbol("*current-class*");
        public static SymbolAtom m53574 = SymbolTable.getSymbol("$jsp");
        public static SymbolAtom m53594 = SymbolTable.getSymbol("m53594");
        public static SymbolAtom m53600 = SymbolTable.getSymbol("segment-includes?");
        public static SymbolAtom z152441 = SymbolTable.getSymbol("z152441");
        public static SymbolAtom z152445 = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom z152447 = SymbolTable.getSymbol("append-segment");
        public static SymbolAtom z152449 = SymbolTable.getSymbol("z152449");
        public static SymbolAtom z152467 = SymbolTable.getSymbol("is-property-candidate?");
        public static SymbolAtom z152469 = SymbolTable.getSymbol("start-block");
        public static SymbolAtom z152473 = SymbolTable.getSymbol("format");
        public static SymbolAtom z152475 = SymbolTable.getSymbol("anything");
        public static SymbolAtom z152501 = SymbolTable.getSymbol("z152501");
        public static SymbolAtom z152517 = SymbolTable.getSymbol("z152517");
        public static SymbolAtom z152519 = SymbolTable.getSymbol("*is-profiling-get-set?*");
        public static SymbolAtom z152521 = SymbolTable.getSymbol("z152521");
        public static SymbolAtom z152531 = SymbolTable.getSymbol("z152531");
        public static SymbolAtom z152533 = SymbolTable.getSymbol("or");
        public static SymbolAtom z152535 = SymbolTable.getSymbol("and");
        public static SymbolAtom z152537 = SymbolTable.getSymbol(">=");
        public static SymbolAtom z152539 = SymbolTable.getSymbol("z152539");
        public static SymbolAtom z152575 = SymbolTable.getSymbol("map-segment");
        /// <summary>
        /// char-downcase is requested only here and by CharDowncase. Among the z fields that do not
        /// request their own identifier, this is the only text that no first-block field requests.
        /// </summary>
        public static SymbolAtom z152577 = SymbolTable.getSymbol("char-downcase");
        public static SymbolAtom z152581 = SymbolTable.getSymbol("*current-method*");
        public static SymbolAtom z152755 = SymbolTable.getSymbol("property-name");
        public static SymbolAtom z152757 = SymbolTable.getSymbol("z152757");
        public static SymbolAtom z152793 = SymbolTable.getSymbol("st+get-complete-name");
        public static SymbolAtom z152795 = SymbolTable.getSymbol("z152795");
        public static SymbolAtom z152801 = SymbolTable.getSymbol("*current-class-name*");
        public static SymbolAtom z152815 = SymbolTable.getSymbol("z152815");
        public static SymbolAtom z152827 = SymbolTable.getSymbol("puthash");
        public static SymbolAtom z152831 = SymbolTable.getSymbol("no_prop");
        public static SymbolAtom z152833 = SymbolTable.getSymbol("z152833");
        public static SymbolAtom z152835 = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom z152839 = SymbolTable.getSymbol("$id");
        public static SymbolAtom z152861 = SymbolTable.getSymbol("*inside-com-declaration*");
        public static SymbolAtom z153035 = SymbolTable.getSymbol("$constructor");
        public static SymbolAtom z153041 = SymbolTable.getSymbol("z153041");
        public static SymbolAtom z153043 = SymbolTable.getSymbol("z153043");
        public static SymbolAtom z153049 = SymbolTable.getSymbol("z153049");
        public static SymbolAtom z153051 = SymbolTable.getSymbol("$$modifiers");
        public static SymbolAtom z153053 = SymbolTable.getSymbol("$static");
        public static SymbolAtom z153055 = SymbolTable.getSymbol("^or");
        public static SymbolAtom z153057 = SymbolTable.getSymbol("$array");
        public static SymbolAtom z153059 = SymbolTable.getSymbol("z153059");
        public static SymbolAtom z153065 = SymbolTable.getSymbol("z153065");
        public static SymbolAtom z153069 = SymbolTable.getSymbol("$method-decl");
        public static SymbolAtom z153085 = SymbolTable.getSymbol("*renaming-table*");
        public static SymbolAtom z153093 = SymbolTable.getSymbol("z153093");
        public static SymbolAtom z153099 = SymbolTable.getSymbol("z153099");
        public static SymbolAtom z153103 = SymbolTable.getSymbol("$field-decl");
        public static SymbolAtom z153105 = SymbolTable.getSymbol("z153105");
        public static SymbolAtom z153115 = SymbolTable.getSymbol("z153115");
        public static SymbolAtom z153129 = SymbolTable.getSymbol("$fields-decl");
        public static SymbolAtom z153143 = SymbolTable.getSymbol("expression-name");
        public static SymbolAtom z153149 = SymbolTable.getSymbol("$class-decl");
        public static SymbolAtom z153151 = SymbolTable.getSymbol("z153151");
        public static SymbolAtom z153153 = SymbolTable.getSymbol("z153153");
        public static SymbolAtom z153155 = SymbolTable.getSymbol("z153155");
        public static SymbolAtom z153495 = SymbolTable.getSymbol("z153495");
        public static SymbolAtom z153505 = SymbolTable.getSymbol("z153505");
        public static SymbolAtom z153519 = SymbolTable.getSymbol(">");
        public static SymbolAtom z153523 = SymbolTable.getSymbol("st+inherits?");
        public static SymbolAtom z153543 = SymbolTable.getSymbol("z153543");
        public static SymbolAtom z153547 = SymbolTable.getSymbol("z153547");
        public static SymbolAtom z153549 = SymbolTable.getSymbol("z153549");
        /// <summary>
        /// enable-inhibit-requests and disable-inhibit-requests are two separate texts, the same
        /// ones EnableInhibitRequests and DisableInhibitRequests request. *staticfield-container*
        /// between them matches StaticfieldContainerGlobal.
        /// </summary>
        public static SymbolAtom z153551 = SymbolTable.getSymbol("enable-inhibit-requests");
        public static SymbolAtom z153553 = SymbolTable.getSymbol("*staticfield-container*");
        public static SymbolAtom z153555 = SymbolTable.getSymbol("disable-inhibit-requests");
        public static SymbolAtom z153559 = SymbolTable.getSymbol("z153559");
        public static SymbolAtom z153565 = SymbolTable.getSymbol("set-is-jsp-or-servlet");
        public static SymbolAtom z153567 = SymbolTable.getSymbol("*is-jsp-class*");
        public static SymbolAtom z153593 = SymbolTable.getSymbol("z153593");
        /// <summary>
        /// This is the last initializer, so once it has run every field of the class holds its
        /// atom. It requests *is-servlet?*, as IsServletGlobal does, and z153567 just above
        /// requests *is-jsp-class*, as IsJspClassGlobal does.
        /// </summary>
        public static SymbolAtom z153599 = SymbolTable.getSymbol("*is-servlet?*");
    }
}
