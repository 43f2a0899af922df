/*
 * Holds a fixed set of symbol atoms, one per public static field, each obtained by passing a
 * lowercase, hyphenated name to SymbolTable.getSymbol. The fields are set by static field
 * initializers, which run in textual order when the type is initialized, so every getSymbol call
 * has happened before any field can be read. The class keeps no other state, and its only method
 * is an empty constructor; callers read the fields directly. Each C# field name is a Pascal-cased
 * form of the symbol text, with punctuation either dropped or spelled out, so the string literal,
 * not the field name, shows exactly what each field holds.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

/// <summary>
/// Only static fields carry data here. The class is neither static nor sealed, so it can still be
/// instantiated or derived from, but an instance holds nothing of its own.
/// </summary>
public class SymbolNames
{
	/// <summary>
	/// Each initializer calls getSymbol once for its own field. The fields are not readonly, so any
	/// later assignment to one of them changes the value every reader sees. If any getSymbol call
	/// throws during type initialization, the runtime raises a TypeInitializationException, and
	/// later access to any field of this type fails as well.
	/// </summary>
	public static SymbolAtom InitConstantTypeHandles = SymbolTable.getSymbol("init-constant-type-handles");
	/// <summary>
	/// A trailing question mark in the text is dropped from the field name. For example,
	/// "segment-includes?" becomes SegmentIncludes, so only the literal shows that the name ends in
	/// a question mark.
	/// </summary>
	public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
	public static SymbolAtom JavaAwtFrameHandle = SymbolTable.getSymbol("java-awt-frame-handle");
	public static SymbolAtom JavaAwtFiledialogHandle = SymbolTable.getSymbol("java-awt-filedialog-handle");
	public static SymbolAtom Filename = SymbolTable.getSymbol("filename");
	/// <summary>
	/// Asterisks around the text are kept in the string but not in the field name. CurrentInterface
	/// therefore passes "*current-interface*", and a plain "current-interface" would be a different
	/// string sent to getSymbol.
	/// </summary>
	public static SymbolAtom CurrentInterface = SymbolTable.getSymbol("*current-interface*");
	public static SymbolAtom IsProfilingSymbolTable = SymbolTable.getSymbol("*is-profiling-symbol-table?*");
	public static SymbolAtom JavaAwtContainerHandle = SymbolTable.getSymbol("java-awt-container-handle");
	/// <summary>
	/// A plus sign is dropped from the field name. "st+get-type-handle-complete" gives
	/// StGetTypeHandleComplete, and StSetCurrentFile, StAddImport, StGetPackageHandle,
	/// StIsSystemImport, StIsActivex and StGetTypeHandle follow the same rule.
	/// </summary>
	public static SymbolAtom StGetTypeHandleComplete = SymbolTable.getSymbol("st+get-type-handle-complete");
	public static SymbolAtom JavaAwtComponentHandle = SymbolTable.getSymbol("java-awt-component-handle");
	public static SymbolAtom JavaAwtButtonHandle = SymbolTable.getSymbol("java-awt-button-handle");
	public static SymbolAtom JavaAwtMenuitemHandle = SymbolTable.getSymbol("java-awt-menuitem-handle");
	public static SymbolAtom JavaAwtTextfieldHandle = SymbolTable.getSymbol("java-awt-textfield-handle");
	public static SymbolAtom JavaAwtListHandle = SymbolTable.getSymbol("java-awt-list-handle");
	public static SymbolAtom JavaAwtCheckboxHandle = SymbolTable.getSymbol("java-awt-checkbox-handle");
	public static SymbolAtom JavaAwtCheckboxmenuitemHandle = SymbolTable.getSymbol("java-awt-checkboxmenuitem-handle");
	public static SymbolAtom JavaAwtChoiceHandle = SymbolTable.getSymbol("java-awt-choice-handle");
	public static SymbolAtom JavaAwtTextcomponentHandle = SymbolTable.getSymbol("java-awt-textcomponent-handle");
	public static SymbolAtom JavaAwtTextareaHandle = SymbolTable.getSymbol("java-awt-textarea-handle");
	public static SymbolAtom JavaAwtWindowHandle = SymbolTable.getSymbol("java-awt-window-handle");
	public static SymbolAtom JavaAwtAwteventHandle = SymbolTable.getSymbol("java-awt-awtevent-handle");
	/// <summary>
	/// This run of fields uses one scheme: each string is a series of lowercase words joined by
	/// hyphens and ending in "-handle", and the field name is those words Pascal-cased. For
	/// example, ComMsWfcCoreEnumHandle holds "com-ms-wfc-core-enum-handle".
	/// </summary>
	public static SymbolAtom ComMsWfcCoreEnumHandle = SymbolTable.getSymbol("com-ms-wfc-core-enum-handle");
	public static SymbolAtom ComMsDxmediaBehaviorHandle = SymbolTable.getSymbol("com-ms-dxmedia-behavior-handle");
	public static SymbolAtom ComMsWfcUiAxhostHandle = SymbolTable.getSymbol("com-ms-wfc-ui-axhost-handle");
	public static SymbolAtom ComMsWfcCoreEventhandlerHandle = SymbolTable.getSymbol("com-ms-wfc-core-eventhandler-handle");
	public static SymbolAtom ComMsWfcCoreEventHandle = SymbolTable.getSymbol("com-ms-wfc-core-event-handle");
	public static SymbolAtom ComMsLangMulticastdelegateHandle = SymbolTable.getSymbol("com-ms-lang-multicastdelegate-handle");
	public static SymbolAtom ProcessStatementFromBlock = SymbolTable.getSymbol("process-statement-from-block");
	/// <summary>
	/// Dollar signs are spelled out in the field name. "$$imports" becomes DollarDollarImports and
	/// "$import" becomes DollarImport, so one and two leading dollars give different fields and
	/// different strings.
	/// </summary>
	public static SymbolAtom DollarDollarImports = SymbolTable.getSymbol("$$imports");
	public static SymbolAtom ImportsOrComments = SymbolTable.getSymbol("imports-or-comments");
	public static SymbolAtom Classes = SymbolTable.getSymbol("classes");
	public static SymbolAtom Comments2 = SymbolTable.getSymbol("comments2");
	public static SymbolAtom PackageNameOpt = SymbolTable.getSymbol("package-name-opt");
	public static SymbolAtom Comments1 = SymbolTable.getSymbol("comments1");
	public static SymbolAtom StSetCurrentFile = SymbolTable.getSymbol("st+set-current-file");
	public static SymbolAtom TargetLanguage = SymbolTable.getSymbol("*target-language*");
	/// <summary>
	/// Digits stay attached to the preceding word, so "vb7" becomes Vb7; the field holds only that
	/// lowercase text.
	/// </summary>
	public static SymbolAtom Vb7 = SymbolTable.getSymbol("vb7");
	public static SymbolAtom NewVarCountersDecls = SymbolTable.getSymbol("*new-var-counters-decls*");
	public static SymbolAtom RenamingLabels = SymbolTable.getSymbol("*renaming-labels*");
	public static SymbolAtom StringType = SymbolTable.getSymbol("*string-type*");
	public static SymbolAtom CurrentFileName = SymbolTable.getSymbol("*current-file-name*");
	public static SymbolAtom CodeBehindManager = SymbolTable.getSymbol("*code-behind-manager*");
	public static SymbolAtom StAddImport = SymbolTable.getSymbol("st+add-import");
	public static SymbolAtom DollarImport = SymbolTable.getSymbol("$import");
	public static SymbolAtom ImpContents = SymbolTable.getSymbol("imp-contents");
	public static SymbolAtom InitFile = SymbolTable.getSymbol("init-file");
	public static SymbolAtom AdvanceControl = SymbolTable.getSymbol("*advance-control*");
	public static SymbolAtom InitNewBlock = SymbolTable.getSymbol("init-new-block");
	public static SymbolAtom ResultantBlock = SymbolTable.getSymbol("resultant-block");
	public static SymbolAtom Stat = SymbolTable.getSymbol("stat");
	public static SymbolAtom AdvanceFile = SymbolTable.getSymbol("advance-file");
	public static SymbolAtom Content = SymbolTable.getSymbol("content");
	public static SymbolAtom CloseBlock = SymbolTable.getSymbol("close-block");
	public static SymbolAtom FinishFile = SymbolTable.getSymbol("finish-file");
	public static SymbolAtom TranslatedImportStat = SymbolTable.getSymbol("translated-import-stat");
	public static SymbolAtom ImportStat = SymbolTable.getSymbol("import-stat");
	public static SymbolAtom ResultUnit = SymbolTable.getSymbol("result-unit");
	/// <summary>
	/// A leading percent sign becomes the word Percent, so "%unit" is PercentUnit.
	/// PercentNamespace, PercentImports, PercentId, PercentDot, PercentSeq, PercentImport,
	/// PercentExtends and PercentImplements follow the same rule.
	/// </summary>
	public static SymbolAtom PercentUnit = SymbolTable.getSymbol("%unit");
	public static SymbolAtom PercentNamespace = SymbolTable.getSymbol("%namespace");
	public static SymbolAtom PercentImports = SymbolTable.getSymbol("%imports");
	public static SymbolAtom ChangeEventMethods = SymbolTable.getSymbol("change-event-methods");
	public static SymbolAtom AwtSpecialMethods = SymbolTable.getSymbol("*awt-special-methods*");
	public static SymbolAtom GlobalSender = SymbolTable.getSymbol("*global-sender*");
	public static SymbolAtom DollarUnit = SymbolTable.getSymbol("$unit");
	public static SymbolAtom PreProcess = SymbolTable.getSymbol("pre-process");
	public static SymbolAtom PackageRef = SymbolTable.getSymbol("package-ref");
	/// <summary>
	/// The question mark is again dropped, so AllClasses holds "all-classes?". A symbol spelled
	/// without the mark would need a separate field with its own literal.
	/// </summary>
	public static SymbolAtom AllClasses = SymbolTable.getSymbol("all-classes?");
	public static SymbolAtom PackageName = SymbolTable.getSymbol("package-name");
	public static SymbolAtom LongName = SymbolTable.getSymbol("long-name");
	public static SymbolAtom AppendNames = SymbolTable.getSymbol("append-names");
	public static SymbolAtom RenamedLongName = SymbolTable.getSymbol("renamed-long-name");
	public static SymbolAtom StGetPackageHandle = SymbolTable.getSymbol("st+get-package-handle");
	public static SymbolAtom StIsSystemImport = SymbolTable.getSymbol("st+is-system-import?");
	public static SymbolAtom TempPatchContract = SymbolTable.getSymbol("temp-patch-contract");
	public static SymbolAtom CompleteDotnetName = SymbolTable.getSymbol("complete-dotnet-name");
	public static SymbolAtom Ref = SymbolTable.getSymbol("ref");
	public static SymbolAtom StIsActivex = SymbolTable.getSymbol("st+is-activex");
	public static SymbolAtom DotnetSymbolTable = SymbolTable.getSymbol("*dotnet-symbol-table*");
	public static SymbolAtom SealedClasses = SymbolTable.getSymbol("*sealed-classes*");
	public static SymbolAtom Imps = SymbolTable.getSymbol("imps");
	/// <summary>
	/// The field name mirrors this literal letter for letter. Changing the spelling of one without
	/// the other breaks that correspondence, and changing the literal changes the exact text passed
	/// to getSymbol.
	/// </summary>
	public static SymbolAtom CompleteNameContrated = SymbolTable.getSymbol("complete-name-contrated");
	public static SymbolAtom VjImplements = SymbolTable.getSymbol("vj-implements");
	public static SymbolAtom VjExtends = SymbolTable.getSymbol("vj-extends");
	public static SymbolAtom VjImportDecl = SymbolTable.getSymbol("vj-import-decl");
	public static SymbolAtom Gethash = SymbolTable.getSymbol("gethash");
	public static SymbolAtom Result = SymbolTable.getSymbol("result");
	public static SymbolAtom CrsprojectinfoGetsimpobject = SymbolTable.getSymbol("crsprojectinfo-getsimpobject");
	public static SymbolAtom StartBlock = SymbolTable.getSymbol("start-block");
	public static SymbolAtom ComMsDllCallbackHandle = SymbolTable.getSymbol("com-ms-dll-callback-handle");
	public static SymbolAtom HashTable = SymbolTable.getSymbol("hash-table");
	public static SymbolAtom FinishBlock = SymbolTable.getSymbol("finish-block");
	public static SymbolAtom GetProject = SymbolTable.getSymbol("getproject");
	/// <summary>
	/// "equal?" maps to Equal, just as "null?" maps to Null further down; neither field holds the
	/// bare word.
	/// </summary>
	public static SymbolAtom Equal = SymbolTable.getSymbol("equal?");
	public static SymbolAtom WriteDebug = SymbolTable.getSymbol("write-debug");
	/// <summary>
	/// Names beginning "logm-" end in a number that appears in both the string and the field name:
	/// 1077 here, then 1147, 1206, 1207 and 1102. The number is part of the symbol text, so two
	/// such names that differ only in it are different strings.
	/// </summary>
	public static SymbolAtom LogmClassInheritNotSup1077 = SymbolTable.getSymbol("logm-class-inherit-not-sup-1077");
	public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
	public static SymbolAtom ComMsWfcCoreComponentHandle = SymbolTable.getSymbol("com-ms-wfc-core-component-handle");
	public static SymbolAtom LogmNotInheritableClass1147 = SymbolTable.getSymbol("logm-not-inheritable-class-1147");
	public static SymbolAtom CurrentClassRef = SymbolTable.getSymbol("*current-class-ref*");
	public static SymbolAtom CleanCurrentClassGlobalVars = SymbolTable.getSymbol("clean-current-class-global-vars");
	/// <summary>
	/// InnerClassStack holds "*inner-class-stack*", and InnerClassStackComplete below holds
	/// "*inner-class-stack-complete*". They come from two separate getSymbol calls on two separate
	/// strings; neither is derived from the other.
	/// </summary>
	public static SymbolAtom InnerClassStack = SymbolTable.getSymbol("*inner-class-stack*");
	public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
	public static SymbolAtom Trans = SymbolTable.getSymbol("trans");
	public static SymbolAtom SetContextClassification = SymbolTable.getSymbol("set-context-classification");
	public static SymbolAtom TypeName = SymbolTable.getSymbol("type-name");
	public static SymbolAtom Profiler = SymbolTable.getSymbol("*profiler*");
	public static SymbolAtom FunctionParamsChars = SymbolTable.getSymbol("function-params-chars");
	public static SymbolAtom FunctorChars = SymbolTable.getSymbol("functor-chars");
	public static SymbolAtom CurrentMigFilename = SymbolTable.getSymbol("*current-mig-filename*");
	public static SymbolAtom ProfilerResult = SymbolTable.getSymbol("profiler-result");
	public static SymbolAtom CurrentSection = SymbolTable.getSymbol("*current-section*");
	public static SymbolAtom CurrentPackageName = SymbolTable.getSymbol("*current-package-name*");
	public static SymbolAtom CurrentClassName = SymbolTable.getSymbol("*current-class-name*");
	public static SymbolAtom GetRightSide = SymbolTable.getSymbol("get-right-side");
	public static SymbolAtom LogmMigratedProjectRequiresCompilation1206 = SymbolTable.getSymbol("logm-migrated-project-requires-compilation-1206");
	public static SymbolAtom LogmTypesExtendingComObjectsShouldOverrideMethods1207 = SymbolTable.getSymbol("logm-types-extending-com-objects-should-override-methods-1207");
	public static SymbolAtom PercentId = SymbolTable.getSymbol("%id");
	public static SymbolAtom PercentDot = SymbolTable.getSymbol("%dot");
	public static SymbolAtom JavaxServletJspTagextBodytagsupportHandle = SymbolTable.getSymbol("javax-servlet-jsp-tagext-bodytagsupport-handle");
	public static SymbolAtom JavaxServletJspTagextTagsupportHandle = SymbolTable.getSymbol("javax-servlet-jsp-tagext-tagsupport-handle");
	public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
	public static SymbolAtom CurrentClass = SymbolTable.getSymbol("*current-class*");
	public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
	public static SymbolAtom ComMsWfcUiFormHandle = SymbolTable.getSymbol("com-ms-wfc-ui-form-handle");
	public static SymbolAtom ComMsWfcUiUsercontrolHandle = SymbolTable.getSymbol("com-ms-wfc-ui-usercontrol-handle");
	public static SymbolAtom Impl = SymbolTable.getSymbol("impl");
	public static SymbolAtom JavaxServletJspTagextBodycontentHandle = SymbolTable.getSymbol("javax-servlet-jsp-tagext-bodycontent-handle");
	public static SymbolAtom JavaxServletJspTagextBodytagHandle = SymbolTable.getSymbol("javax-servlet-jsp-tagext-bodytag-handle");
	public static SymbolAtom PercentSeq = SymbolTable.getSymbol("%seq");
	public static SymbolAtom JavaxServletJspTagextTagHandle = SymbolTable.getSymbol("javax-servlet-jsp-tagext-tag-handle");
	public static SymbolAtom JavaUtilIteratorHandle = SymbolTable.getSymbol("java-util-iterator-handle");
	public static SymbolAtom JavaUtilEnumerationHandle = SymbolTable.getSymbol("java-util-enumeration-handle");
	public static SymbolAtom ImportSegment = SymbolTable.getSymbol("*import-segment*");
	public static SymbolAtom PercentImport = SymbolTable.getSymbol("%import");
	/// <summary>
	/// StringName holds the bare word "string", while StringType holds "*string-type*" and
	/// StringAppend holds "string-append". The Name suffix appears only in the field name, not in
	/// the text.
	/// </summary>
	public static SymbolAtom StringName = SymbolTable.getSymbol("string");
	public static SymbolAtom PreProcessObject = SymbolTable.getSymbol("pre-process-object");
	public static SymbolAtom IsJspClass = SymbolTable.getSymbol("*is-jsp-class*");
	public static SymbolAtom RenameIfNeeded = SymbolTable.getSymbol("rename-if-needed");
	public static SymbolAtom DollarDollarImplements = SymbolTable.getSymbol("$$implements");
	public static SymbolAtom DollarId = SymbolTable.getSymbol("$id");
	public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
	/// <summary>
	/// The field named Null holds "null?", not "null". Because the question mark is dropped, the
	/// field name alone does not show that the symbol ends in one.
	/// </summary>
	public static SymbolAtom Null = SymbolTable.getSymbol("null?");
	public static SymbolAtom VjCompilationUnit = SymbolTable.getSymbol("vj-compilation-unit");
	public static SymbolAtom LogmClassCallSuperclass1102 = SymbolTable.getSymbol("logm-class-call-superclass-1102");
	public static SymbolAtom Init = SymbolTable.getSymbol("init");
	public static SymbolAtom PercentExtends = SymbolTable.getSymbol("%extends");
	public static SymbolAtom InnerClassStackComplete = SymbolTable.getSymbol("*inner-class-stack-complete*");
	public static SymbolAtom PercentImplements = SymbolTable.getSymbol("%implements");
	/// <summary>
	/// StGetTypeHandle holds "st+get-type-handle", which is shorter than the
	/// "st+get-type-handle-complete" held by StGetTypeHandleComplete. The two fields differ only in
	/// that suffix, so picking the wrong one changes the text passed to getSymbol.
	/// </summary>
	public static SymbolAtom StGetTypeHandle = SymbolTable.getSymbol("st+get-type-handle");
	public static SymbolAtom JavaLangThreadHandle = SymbolTable.getSymbol("java-lang-thread-handle");
	public static SymbolAtom GetHandle = SymbolTable.getSymbol("get-handle");
	public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
	public static SymbolAtom IsProfiling = SymbolTable.getSymbol("*is-profiling?*");
	public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
	/// <summary>
	/// "-&gt;" has no letters to carry over, so the field is named Arrow. Its string is exactly the
	/// two characters hyphen and greater-than.
	/// </summary>
	public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
	public static SymbolAtom LeftSide = SymbolTable.getSymbol("left-side");
	public static SymbolAtom JavaLangRunnableHandle = SymbolTable.getSymbol("java-lang-runnable-handle");
	public static SymbolAtom CsldprojectinfoGetclasstitle = SymbolTable.getSymbol("csldprojectinfo-getclasstitle");
	public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
	/// <summary>
	/// Single-letter text such as "x" gives a one-letter field name, and "tl" below gives Tl; each
	/// holds only that lowercase text.
	/// </summary>
	public static SymbolAtom X = SymbolTable.getSymbol("x");
	public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
	public static SymbolAtom Name = SymbolTable.getSymbol("name");
	public static SymbolAtom Implements = SymbolTable.getSymbol("implements");
	public static SymbolAtom Format = SymbolTable.getSymbol("format");
	public static SymbolAtom JavaAppletAppletHandle = SymbolTable.getSymbol("java-applet-applet-handle");
	public static SymbolAtom VolatileVars = SymbolTable.getSymbol("*volatile-vars*");
	public static SymbolAtom Tl = SymbolTable.getSymbol("tl");
	public static SymbolAtom DollarExtends = SymbolTable.getSymbol("$extends");
	public static SymbolAtom JavaxServletJspTagextIterationtagHandle = SymbolTable.getSymbol("javax-servlet-jsp-tagext-iterationtag-handle");
	/// <summary>
	/// EmptySegment holds "empty-segment?", with the question mark dropped from the field name.
	/// SegmentLength, MapSegment and SegmentFirst below, like Segment and SegmentIncludes earlier,
	/// reuse the word "segment" in their hyphenated text.
	/// </summary>
	public static SymbolAtom EmptySegment = SymbolTable.getSymbol("empty-segment?");
	public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");
	public static SymbolAtom JavaAwtScrollbarHandle = SymbolTable.getSymbol("java-awt-scrollbar-handle");
	public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
	public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
	/// <summary>
	/// The empty public constructor creates an instance with no state. Every field is static and
	/// read through the type itself, so no instance is needed to use any of them.
	/// </summary>
	public SymbolNames()
	{
	}
}
