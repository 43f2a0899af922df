/*
 * Holds a fixed set of symbol atoms, each fetched by name from p57.SymbolTable.getSymbol and kept
 * in a public static field of SymbolConstants, so other code can use the field instead of
 * repeating the name string. No method is defined, and all the work happens in the static field
 * initializers. C# runs these once, in the order they are written, when the type is initialized.
 * The symbol table must therefore accept getSymbol calls before any member of SymbolConstants is
 * first read. Which atom a field gets depends only on its string literal, not on the field name.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Hmpcbm_Wbst_norrerex {
    using p51 = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using p57 = Zenletia.Kablok.Runtime.parser;

    /// <summary>
    /// Only static members are declared. The fields are public and not readonly, so an assignment
    /// anywhere replaces the atom for every later reader of that field. The string shown here is
    /// then only the initial value.
    /// </summary>
    public class SymbolConstants {
        public static p51.SymbolAtom SpecialCaseToolbarButton = p57.SymbolTable.getSymbol("special-case-toolbarbutton");
        /// <summary>
        /// The asterisks are part of the string given to getSymbol, so a lookup of
        /// "inside-finally-clause" without them passes a different name.
        /// </summary>
        public static p51.SymbolAtom InsideFinallyClause = p57.SymbolTable.getSymbol("*inside-finally-clause*");
        public static p51.SymbolAtom SegmentIntersection = p57.SymbolTable.getSymbol("segment-intersection");
        public static p51.SymbolAtom MapsLinker = p57.SymbolTable.getSymbol("*maps-linker*");
        /// <summary>
        /// Handle fields turn a hyphenated lower-case string into a PascalCase name and drop the
        /// hyphens. For example, "java-awt-frame-handle" becomes JavaAwtFrameHandle. The name
        /// pieces are kept as they stand.
        /// </summary>
        public static p51.SymbolAtom JavaAwtFrameHandle = p57.SymbolTable.getSymbol("java-awt-frame-handle");
        public static p51.SymbolAtom JavaAwtFileDialogHandle = p57.SymbolTable.getSymbol("java-awt-filedialog-handle");
        /// <summary>
        /// The arrow "-&gt;" is passed inside one name string. "hashtable" here has no hyphen,
        /// unlike "hash-table" in HashTable, so the two are different strings.
        /// </summary>
        public static p51.SymbolAtom SegmentToHashtable = p57.SymbolTable.getSymbol("segment->hashtable");
        public static p51.SymbolAtom CurrentInterface = p57.SymbolTable.getSymbol("*current-interface*");
        /// <summary>
        /// The question mark sits inside the asterisks and belongs to the name, but the field name
        /// drops it. The other IsProfiling fields follow the same pattern.
        /// </summary>
        public static p51.SymbolAtom IsProfilingSymbolTable = p57.SymbolTable.getSymbol("*is-profiling-symbol-table?*");
        public static p51.SymbolAtom JavaAwtContainerHandle = p57.SymbolTable.getSymbol("java-awt-container-handle");
        public static p51.SymbolAtom CurrentClassRef = p57.SymbolTable.getSymbol("*current-class-ref*");
        public static p51.SymbolAtom JavaAwtComponentHandle = p57.SymbolTable.getSymbol("java-awt-component-handle");
        public static p51.SymbolAtom JavaAwtButtonHandle = p57.SymbolTable.getSymbol("java-awt-button-handle");
        public static p51.SymbolAtom JavaAwtMenuItemHandle = p57.SymbolTable.getSymbol("java-awt-menuitem-handle");
        public static p51.SymbolAtom JavaAwtTextFieldHandle = p57.SymbolTable.getSymbol("java-awt-textfield-handle");
        public static p51.SymbolAtom JavaAwtListHandle = p57.SymbolTable.getSymbol("java-awt-list-handle");
        public static p51.SymbolAtom JavaAwtCheckboxHandle = p57.SymbolTable.getSymbol("java-awt-checkbox-handle");
        /// <summary>
        /// "checkboxmenuitem" is written as one word in the string, while the field name
        /// capitalizes each part. The string is what getSymbol receives.
        /// </summary>
        public static p51.SymbolAtom JavaAwtCheckboxMenuItemHandle = p57.SymbolTable.getSymbol("java-awt-checkboxmenuitem-handle");
        public static p51.SymbolAtom JavaAwtChoiceHandle = p57.SymbolTable.getSymbol("java-awt-choice-handle");
        public static p51.SymbolAtom JavaAwtTextComponentHandle = p57.SymbolTable.getSymbol("java-awt-textcomponent-handle");
        public static p51.SymbolAtom JavaAwtTextAreaHandle = p57.SymbolTable.getSymbol("java-awt-textarea-handle");
        public static p51.SymbolAtom JavaAwtWindowHandle = p57.SymbolTable.getSymbol("java-awt-window-handle");
        public static p51.SymbolAtom JavaAwtAwtEventHandle = p57.SymbolTable.getSymbol("java-awt-awtevent-handle");
        /// <summary>
        /// Each hyphen-separated piece is capitalized as it stands. For example,
        /// "com-ms-wfc-core-enum-handle" becomes ComMsWfcCoreEnumHandle, with no piece expanded.
        /// </summary>
        public static p51.SymbolAtom ComMsWfcCoreEnumHandle = p57.SymbolTable.getSymbol("com-ms-wfc-core-enum-handle");
        public static p51.SymbolAtom ComMsDxmediaBehaviorHandle = p57.SymbolTable.getSymbol("com-ms-dxmedia-behavior-handle");
        public static p51.SymbolAtom ComMsWfcUiAxhostHandle = p57.SymbolTable.getSymbol("com-ms-wfc-ui-axhost-handle");
        public static p51.SymbolAtom ComMsWfcCoreEventHandlerHandle = p57.SymbolTable.getSymbol("com-ms-wfc-core-eventhandler-handle");
        public static p51.SymbolAtom ComMsWfcCoreEventHandle = p57.SymbolTable.getSymbol("com-ms-wfc-core-event-handle");
        public static p51.SymbolAtom ComMsLangMulticastDelegateHandle = p57.SymbolTable.getSymbol("com-ms-lang-multicastdelegate-handle");
        /// <summary>
        /// Strings wrapped in asterisks, like this one, are used for most non-handle fields. Only
        /// the literal decides the lookup.
        /// </summary>
        public static p51.SymbolAtom CurrentSwitchType = p57.SymbolTable.getSymbol("*current-switch-type*");
        public static p51.SymbolAtom CallbackChanged = p57.SymbolTable.getSymbol("*callback-changed*");
        public static p51.SymbolAtom PropertyTable = p57.SymbolTable.getSymbol("*property-table*");
        public static p51.SymbolAtom MapsUserTable = p57.SymbolTable.getSymbol("*maps-user-table*");
        /// <summary>
        /// "makehash" and "makehash-equal" (MakeHashEqual, further down) are two different strings,
        /// so they are two separate getSymbol calls.
        /// </summary>
        public static p51.SymbolAtom MakeHash = p57.SymbolTable.getSymbol("makehash");
        public static p51.SymbolAtom RsWin32Api = p57.SymbolTable.getSymbol("*rs-win32api*");
        public static p51.SymbolAtom TargetLanguage = p57.SymbolTable.getSymbol("*target-language*");
        /// <summary>
        /// "rest" is a shorter string than "rest-chars" (RestChars, near the end), so a lookup of
        /// one does not give the other's name.
        /// </summary>
        public static p51.SymbolAtom Rest = p57.SymbolTable.getSymbol("rest");
        public static p51.SymbolAtom InsideComDeclaration = p57.SymbolTable.getSymbol("*inside-com-declaration*");
        public static p51.SymbolAtom RenamingLabels = p57.SymbolTable.getSymbol("*renaming-labels*");
        /// <summary>
        /// "*string-type*" and the plain "string" used by StringSymbol are different names passed
        /// to getSymbol.
        /// </summary>
        public static p51.SymbolAtom StringType = p57.SymbolTable.getSymbol("*string-type*");
        public static p51.SymbolAtom CurrentFileName = p57.SymbolTable.getSymbol("*current-file-name*");
        /// <summary>
        /// "hash-table" keeps its hyphen, while SegmentToHashtable's string writes "hashtable" as
        /// one word.
        /// </summary>
        public static p51.SymbolAtom HashTable = p57.SymbolTable.getSymbol("hash-table");
        public static p51.SymbolAtom CurrentMigFilename = p57.SymbolTable.getSymbol("*current-mig-filename*");
        /// <summary>
        /// Compare this with AdvanceControlRedirect. That name is built from this one by replacing
        /// the asterisks with a "&gt;&gt;" prefix: "*advance-control*" becomes
        /// "&gt;&gt;advance-control".
        /// </summary>
        public static p51.SymbolAtom AdvanceControl = p57.SymbolTable.getSymbol("*advance-control*");
        public static p51.SymbolAtom CurrentSection = p57.SymbolTable.getSymbol("*current-section*");
        public static p51.SymbolAtom CurrentPackageName = p57.SymbolTable.getSymbol("*current-package-name*");
        public static p51.SymbolAtom CurrentClassName = p57.SymbolTable.getSymbol("*current-class-name*");
        public static p51.SymbolAtom MakeHashEqual = p57.SymbolTable.getSymbol("makehash-equal");
        /// <summary>
        /// The field is named Slot1Symbol but its string is only "s1". Slot2Symbol and Slot3Symbol,
        /// declared further down, follow the same pattern with "s2" and "s3".
        /// </summary>
        public static p51.SymbolAtom Slot1Symbol = p57.SymbolTable.getSymbol("s1");
        public static p51.SymbolAtom AwtSpecialMethods = p57.SymbolTable.getSymbol("*awt-special-methods*");
        public static p51.SymbolAtom GlobalSender = p57.SymbolTable.getSymbol("*global-sender*");
        /// <summary>
        /// The "+" is kept inside the name string, and the field name leaves it out. StManager does
        /// the same with "*st+manager*".
        /// </summary>
        public static p51.SymbolAtom MtLastMapStatus = p57.SymbolTable.getSymbol("mt+last-map-status");
        public static p51.SymbolAtom Epair = p57.SymbolTable.getSymbol("epair");
        /// <summary>
        /// The string includes the question mark, so getSymbol receives "equal?" and not "equal".
        /// </summary>
        public static p51.SymbolAtom Equal = p57.SymbolTable.getSymbol("equal?");
        /// <summary>
        /// "&gt;&gt;profiler" and the "*profiler*" string of the Profiler field are different names
        /// passed to getSymbol.
        /// </summary>
        public static p51.SymbolAtom ProfilerRedirect = p57.SymbolTable.getSymbol(">>profiler");
        public static p51.SymbolAtom Result = p57.SymbolTable.getSymbol("result");
        /// <summary>
        /// The name is "*advance-control*" with its asterisks replaced by a "&gt;&gt;" prefix, so
        /// the two fields pass different strings.
        /// </summary>
        public static p51.SymbolAtom AdvanceControlRedirect = p57.SymbolTable.getSymbol(">>advance-control");
        public static p51.SymbolAtom DotnetSymbolTable = p57.SymbolTable.getSymbol("*dotnet-symbol-table*");
        /// <summary>
        /// The field name capitalizes each hyphen-separated word of the string, with no words
        /// dropped.
        /// </summary>
        public static p51.SymbolAtom CurrentSourceMappingContextClassification = p57.SymbolTable.getSymbol("*current-source-mapping-context-classification*");
        public static p51.SymbolAtom CurrentSourceMappingCompleteName = p57.SymbolTable.getSymbol("*current-source-mapping-complete-name*");
        public static p51.SymbolAtom Segment = p57.SymbolTable.getSymbol("segment");
        public static p51.SymbolAtom AwtEventArg = p57.SymbolTable.getSymbol("*awt-event-arg*");
        /// <summary>
        /// Unlike the AdvanceControl and StatementsControl pairs, this is not the control string
        /// with a "&gt;&gt;" prefix. StatisticsControl passes "*statistics-control*", while this
        /// field passes "&gt;&gt;statistics".
        /// </summary>
        public static p51.SymbolAtom StatisticsRedirect = p57.SymbolTable.getSymbol(">>statistics");
        public static p51.SymbolAtom Slot2Symbol = p57.SymbolTable.getSymbol("s2");
        public static p51.SymbolAtom AwtMethodInside = p57.SymbolTable.getSymbol("*awt-method-inside*");
        public static p51.SymbolAtom VolatileVars = p57.SymbolTable.getSymbol("*volatile-vars*");
        public static p51.SymbolAtom ComMsDllCallbackHandle = p57.SymbolTable.getSymbol("com-ms-dll-callback-handle");
        public static p51.SymbolAtom AwtVarEventName = p57.SymbolTable.getSymbol("*awt-var-event-name*");
        public static p51.SymbolAtom AwtMethodSender = p57.SymbolTable.getSymbol("*awt-method-sender*");
        public static p51.SymbolAtom ImportSegment = p57.SymbolTable.getSymbol("*import-segment*");
        public static p51.SymbolAtom MethodModifiersConflicts = p57.SymbolTable.getSymbol("*method-modifiers-conflicts*");
        /// <summary>
        /// One of several IsProfiling fields, each with its own distinct string. They share a
        /// prefix, not a value.
        /// </summary>
        public static p51.SymbolAtom IsProfilingEnvironments = p57.SymbolTable.getSymbol("*is-profiling-environments?*");
        public static p51.SymbolAtom InterfaceInit = p57.SymbolTable.getSymbol("*interface-init*");
        /// <summary>
        /// This is one of four related strings. The others are "just-continue-references",
        /// "no-label-references" and "break-&amp;-continue-references", all without asterisks.
        /// </summary>
        public static p51.SymbolAtom JustBreakReferences = p57.SymbolTable.getSymbol("just-break-references");
        public static p51.SymbolAtom AddHandlersInfo = p57.SymbolTable.getSymbol("*add-handlers-info*");
        public static p51.SymbolAtom ComParameters = p57.SymbolTable.getSymbol("*com-parameters*");
        public static p51.SymbolAtom RsSupport = p57.SymbolTable.getSymbol("*rs-support*");
        public static p51.SymbolAtom BlockNewArrays = p57.SymbolTable.getSymbol("*block-new-arrays*");
        public static p51.SymbolAtom InsideFunction = p57.SymbolTable.getSymbol("*inside-function*");
        public static p51.SymbolAtom InsideInterface = p57.SymbolTable.getSymbol("*inside-interface*");
        /// <summary>
        /// "*inner-class-stack*" and the "*inner-class-stack-complete*" of InnerClassStackComplete
        /// are separate names, so each field gets its own lookup.
        /// </summary>
        public static p51.SymbolAtom InnerClassStack = p57.SymbolTable.getSymbol("*inner-class-stack*");
        public static p51.SymbolAtom StatementsControl = p57.SymbolTable.getSymbol("*statements-control*");
        public static p51.SymbolAtom PropertyDeclarations = p57.SymbolTable.getSymbol("*property-declarations*");
        public static p51.SymbolAtom StatisticsControl = p57.SymbolTable.getSymbol("*statistics-control*");
        public static p51.SymbolAtom StaticBlocks = p57.SymbolTable.getSymbol("*static-blocks*");
        public static p51.SymbolAtom InstanceBlocks = p57.SymbolTable.getSymbol("*instance-blocks*");
        public static p51.SymbolAtom CurrentIterativeStructure = p57.SymbolTable.getSymbol("*current-iterative-structure*");
        public static p51.SymbolAtom MapToNonVirtualMethods = p57.SymbolTable.getSymbol("*map-to-non-virtual-methods*");
        public static p51.SymbolAtom MigratedClassName = p57.SymbolTable.getSymbol("*migrated-class-name*");
        public static p51.SymbolAtom InitBlockInConstructor = p57.SymbolTable.getSymbol("*init-block-in-constructor*");
        public static p51.SymbolAtom ReferencesSpec = p57.SymbolTable.getSymbol("*references-spec*");
        /// <summary>
        /// The field name matches its string word for word once the hyphens and asterisks are
        /// removed.
        /// </summary>
        public static p51.SymbolAtom ListOfServletMethod = p57.SymbolTable.getSymbol("*list-of-servlet-method*");
        public static p51.SymbolAtom Profiler = p57.SymbolTable.getSymbol("*profiler*");
        public static p51.SymbolAtom CurrentStatement = p57.SymbolTable.getSymbol("*current-statement*");
        public static p51.SymbolAtom MapsDeclTable = p57.SymbolTable.getSymbol("*maps-decl-table*");
        public static p51.SymbolAtom IsProfilingMaps = p57.SymbolTable.getSymbol("*is-profiling-maps?*");
        /// <summary>
        /// "*is-profiling?*" is its own string. It is not a shared prefix of the specific
        /// IsProfiling fields, so each of them is a separate lookup.
        /// </summary>
        public static p51.SymbolAtom IsProfiling = p57.SymbolTable.getSymbol("*is-profiling?*");
        public static p51.SymbolAtom CurrentClassNameForLogInstructions = p57.SymbolTable.getSymbol("*current-class-name-for-log-instructions*");
        public static p51.SymbolAtom PropertyName = p57.SymbolTable.getSymbol("*property-name*");
        public static p51.SymbolAtom AnonymousParam = p57.SymbolTable.getSymbol("*anonymous-param*");
        public static p51.SymbolAtom MapsCounter = p57.SymbolTable.getSymbol("*maps-counter*");
        public static p51.SymbolAtom AwtGlobalGetModifierVar = p57.SymbolTable.getSymbol("*awt-global-getmodifier-var*");
        /// <summary>
        /// "vb7", "for-vb" and, near the end, "for-csharp" are short strings without asterisks.
        /// </summary>
        public static p51.SymbolAtom Vb7 = p57.SymbolTable.getSymbol("vb7");
        public static p51.SymbolAtom ForVb = p57.SymbolTable.getSymbol("for-vb");
        public static p51.SymbolAtom AwtIncludeGetModifier = p57.SymbolTable.getSymbol("*awt-include-getmodifier*");
        public static p51.SymbolAtom JavaxServletJspTagextBodyTagSupportHandle = p57.SymbolTable.getSymbol("javax-servlet-jsp-tagext-bodytagsupport-handle");
        public static p51.SymbolAtom JavaxServletJspTagextTagSupportHandle = p57.SymbolTable.getSymbol("javax-servlet-jsp-tagext-tagsupport-handle");
        public static p51.SymbolAtom MapsExceptionsTable = p57.SymbolTable.getSymbol("*maps-exceptions-table*");
        public static p51.SymbolAtom PropertiesConflicts = p57.SymbolTable.getSymbol("*properties-conflicts*");
        /// <summary>
        /// "*appletvarname*" and the "*appletvar*" of AppletVar are different strings, even though
        /// one starts with the other.
        /// </summary>
        public static p51.SymbolAtom AppletVarName = p57.SymbolTable.getSymbol("*appletvarname*");
        public static p51.SymbolAtom CurrentClass = p57.SymbolTable.getSymbol("*current-class*");
        public static p51.SymbolAtom JavaAppletAppletHandle = p57.SymbolTable.getSymbol("java-applet-applet-handle");
        public static p51.SymbolAtom ComMsWfcUiFormHandle = p57.SymbolTable.getSymbol("com-ms-wfc-ui-form-handle");
        public static p51.SymbolAtom ComMsWfcUiUsercontrolHandle = p57.SymbolTable.getSymbol("com-ms-wfc-ui-usercontrol-handle");
        public static p51.SymbolAtom JavaxServletJspTagextBodyContentHandle = p57.SymbolTable.getSymbol("javax-servlet-jsp-tagext-bodycontent-handle");
        public static p51.SymbolAtom JavaxServletJspTagextBodyTagHandle = p57.SymbolTable.getSymbol("javax-servlet-jsp-tagext-bodytag-handle");
        public static p51.SymbolAtom JavaxServletJspTagextIterationTagHandle = p57.SymbolTable.getSymbol("javax-servlet-jsp-tagext-iterationtag-handle");
        public static p51.SymbolAtom JavaxServletJspTagextTagHandle = p57.SymbolTable.getSymbol("javax-servlet-jsp-tagext-tag-handle");
        public static p51.SymbolAtom JavaUtilIteratorHandle = p57.SymbolTable.getSymbol("java-util-iterator-handle");
        public static p51.SymbolAtom JavaUtilEnumerationHandle = p57.SymbolTable.getSymbol("java-util-enumeration-handle");
        /// <summary>
        /// Slot3Symbol passes "s3", following the Slot1Symbol and Slot2Symbol pattern.
        /// </summary>
        public static p51.SymbolAtom Slot3Symbol = p57.SymbolTable.getSymbol("s3");
        public static p51.SymbolAtom CurrentMapCompleteNameWithAllInfo = p57.SymbolTable.getSymbol("*current-map-complete-name-with-all-info*");
        public static p51.SymbolAtom StringSymbol = p57.SymbolTable.getSymbol("string");
        /// <summary>
        /// This is one of three modifier flags. HasStaticFinalModifier passes its own string,
        /// "*has-static-final-modifier*", rather than combining the other two.
        /// </summary>
        public static p51.SymbolAtom HasFinalModifier = p57.SymbolTable.getSymbol("*has-final-modifier*");
        public static p51.SymbolAtom HasStaticModifier = p57.SymbolTable.getSymbol("*has-static-modifier*");
        public static p51.SymbolAtom HasStaticFinalModifier = p57.SymbolTable.getSymbol("*has-static-final-modifier*");
        public static p51.SymbolAtom IsJspClass = p57.SymbolTable.getSymbol("*is-jsp-class*");
        public static p51.SymbolAtom SealedClasses = p57.SymbolTable.getSymbol("*sealed-classes*");
        /// <summary>
        /// "$id" starts with a dollar sign and has no asterisks. The field name IdMarker does not
        /// appear in the string.
        /// </summary>
        public static p51.SymbolAtom IdMarker = p57.SymbolTable.getSymbol("$id");
        public static p51.SymbolAtom DebugFile = p57.SymbolTable.getSymbol("*debug-file*");
        /// <summary>
        /// The asterisk in "list*" is only at the end, not wrapped around the name, and the field
        /// name ListAll does not appear in the string.
        /// </summary>
        public static p51.SymbolAtom ListAll = p57.SymbolTable.getSymbol("list*");
        public static p51.SymbolAtom AwtSpecialMapsTable = p57.SymbolTable.getSymbol("*awt-special-maps-table*");
        public static p51.SymbolAtom InsideStaticScope = p57.SymbolTable.getSymbol("*inside-static-scope*");
        public static p51.SymbolAtom ComMsWfcCoreComponentHandle = p57.SymbolTable.getSymbol("com-ms-wfc-core-component-handle");
        public static p51.SymbolAtom DefaultValues = p57.SymbolTable.getSymbol("*default-values*");
        public static p51.SymbolAtom MethodModifiersTable = p57.SymbolTable.getSymbol("*method-modifiers-table*");
        /// <summary>
        /// The string names the same words as the field, lower-case and hyphenated.
        /// </summary>
        public static p51.SymbolAtom InheritsFromCallbackAndInsidePackageWin32 = p57.SymbolTable.getSymbol("*inherits-from-callback-and-inside-package-win32*");
        public static p51.SymbolAtom EnclosureInConstructor = p57.SymbolTable.getSymbol("*enclosure-in-constructor*");
        /// <summary>
        /// "anothers" is spelled this way in both the string and the field name.
        /// </summary>
        public static p51.SymbolAtom ThereWasAnothersMethodsWithEventArgParam = p57.SymbolTable.getSymbol("*there-was-anothers-methods-with-event-arg-param*");
        public static p51.SymbolAtom InsideFlowControlStatement = p57.SymbolTable.getSymbol("*inside-flow-control-statement*");
        public static p51.SymbolAtom InnerClassStackComplete = p57.SymbolTable.getSymbol("*inner-class-stack-complete*");
        public static p51.SymbolAtom EventDeclarations = p57.SymbolTable.getSymbol("*event-declarations*");
        public static p51.SymbolAtom SetContextClassification = p57.SymbolTable.getSymbol("set-context-classification");
        public static p51.SymbolAtom JavaLangThreadHandle = p57.SymbolTable.getSymbol("java-lang-thread-handle");
        /// <summary>
        /// "*st+manager*" keeps the "+" inside the name, and the field name drops it.
        /// </summary>
        public static p51.SymbolAtom StManager = p57.SymbolTable.getSymbol("*st+manager*");
        public static p51.SymbolAtom InsideInitForm = p57.SymbolTable.getSymbol("*inside-init-form*");
        /// <summary>
        /// This is "*statements-control*" with its asterisks replaced by a "&gt;&gt;" prefix,
        /// matching the AdvanceControl pattern rather than StatisticsRedirect.
        /// </summary>
        public static p51.SymbolAtom StatementsControlRedirect = p57.SymbolTable.getSymbol(">>statements-control");
        /// <summary>
        /// The "&amp;" is part of the name string given to getSymbol.
        /// </summary>
        public static p51.SymbolAtom BreakAndContinueReferences = p57.SymbolTable.getSymbol("break-&-continue-references");
        public static p51.SymbolAtom IsServlet = p57.SymbolTable.getSymbol("*is-servlet?*");
        public static p51.SymbolAtom ServletClass = p57.SymbolTable.getSymbol("*servlet-class*");
        public static p51.SymbolAtom NoLabelReferences = p57.SymbolTable.getSymbol("no-label-references");
        public static p51.SymbolAtom TypeName = p57.SymbolTable.getSymbol("type-name");
        public static p51.SymbolAtom JavaLangRunnableHandle = p57.SymbolTable.getSymbol("java-lang-runnable-handle");
        public static p51.SymbolAtom IsProfilingGetSet = p57.SymbolTable.getSymbol("*is-profiling-get-set?*");
        public static p51.SymbolAtom JustContinueReferences = p57.SymbolTable.getSymbol("just-continue-references");
        /// <summary>
        /// "staticfield" is one word in the string, while the field name capitalizes it as
        /// StaticField.
        /// </summary>
        public static p51.SymbolAtom StaticFieldContainer = p57.SymbolTable.getSymbol("*staticfield-container*");
        public static p51.SymbolAtom CallXOperator = p57.SymbolTable.getSymbol("callxoperator");
        public static p51.SymbolAtom CurrentMethod = p57.SymbolTable.getSymbol("*current-method*");
        /// <summary>
        /// YSymbol is declared before XSymbol. Initializers follow the written order, so "y" is
        /// requested from getSymbol before "x".
        /// </summary>
        public static p51.SymbolAtom YSymbol = p57.SymbolTable.getSymbol("y");
        public static p51.SymbolAtom XSymbol = p57.SymbolTable.getSymbol("x");
        public static p51.SymbolAtom TempJspFieldsContainer = p57.SymbolTable.getSymbol("*temp-jspfields-container*");
        /// <summary>
        /// "&gt;&gt;label-search" shares no string with "*search-of-label-references*" or
        /// "*label-index*" below. Each is a separate lookup.
        /// </summary>
        public static p51.SymbolAtom LabelSearchRedirect = p57.SymbolTable.getSymbol(">>label-search");
        public static p51.SymbolAtom KeyChars = p57.SymbolTable.getSymbol("key-chars");
        public static p51.SymbolAtom AppletVar = p57.SymbolTable.getSymbol("*appletvar*");
        public static p51.SymbolAtom StatsFile = p57.SymbolTable.getSymbol("*stats-file*");
        public static p51.SymbolAtom IsProfilingAwt = p57.SymbolTable.getSymbol("*is-profiling-awt?*");
        /// <summary>
        /// "append-segments" and "append-segment" (AppendSegment, below) differ only by the final
        /// "s", so they are two separate names.
        /// </summary>
        public static p51.SymbolAtom AppendSegments = p57.SymbolTable.getSymbol("append-segments");
        /// <summary>
        /// Both this and "declarations-maps-path" have no asterisks, so the bare strings are what
        /// getSymbol receives.
        /// </summary>
        public static p51.SymbolAtom StandardMapsPath = p57.SymbolTable.getSymbol("standard-maps-path");
        public static p51.SymbolAtom DeclarationsMapsPath = p57.SymbolTable.getSymbol("declarations-maps-path");
        public static p51.SymbolAtom UsingAdo = p57.SymbolTable.getSymbol("*using-ado*");
        public static p51.SymbolAtom FlowControlStatsStack = p57.SymbolTable.getSymbol("*flow-control-stats-stack*");
        /// <summary>
        /// "*maps-linker-active*" and the "*maps-linker*" of MapsLinker are separate strings.
        /// </summary>
        public static p51.SymbolAtom MapsLinkerActive = p57.SymbolTable.getSymbol("*maps-linker-active*");
        public static p51.SymbolAtom MapsTable = p57.SymbolTable.getSymbol("*maps-table*");
        public static p51.SymbolAtom AppendSegment = p57.SymbolTable.getSymbol("append-segment");
        /// <summary>
        /// "merge-references-spec" has no asterisks and differs from the "*references-spec*" of
        /// ReferencesSpec.
        /// </summary>
        public static p51.SymbolAtom MergeReferencesSpec = p57.SymbolTable.getSymbol("merge-references-spec");
        public static p51.SymbolAtom RestChars = p57.SymbolTable.getSymbol("rest-chars");
        /// <summary>
        /// References2 is declared before References1, so its getSymbol call runs first.
        /// </summary>
        public static p51.SymbolAtom References2 = p57.SymbolTable.getSymbol("references2");
        public static p51.SymbolAtom References1 = p57.SymbolTable.getSymbol("references1");
        /// <summary>
        /// The string is spelled "posible" with one "s", unlike the field name. Any lookup by
        /// string must use the spelling written here.
        /// </summary>
        public static p51.SymbolAtom PossibleDefaultValues = p57.SymbolTable.getSymbol("*posible-default-values*");
        public static p51.SymbolAtom JavaAwtScrollbarHandle = p57.SymbolTable.getSymbol("java-awt-scrollbar-handle");
        public static p51.SymbolAtom EventName = p57.SymbolTable.getSymbol("*event-name*");
        public static p51.SymbolAtom RenamingTable = p57.SymbolTable.getSymbol("*renaming-table*");
        /// <summary>
        /// "*dont-change-to-property-table*" is a distinct name from the "*property-table*" of
        /// PropertyTable.
        /// </summary>
        public static p51.SymbolAtom DontChangeToPropertyTable = p57.SymbolTable.getSymbol("*dont-change-to-property-table*");
        public static p51.SymbolAtom SearchOfLabelReferences = p57.SymbolTable.getSymbol("*search-of-label-references*");
        public static p51.SymbolAtom LabelIndex = p57.SymbolTable.getSymbol("*label-index*");
        public static p51.SymbolAtom OuterLocalVars = p57.SymbolTable.getSymbol("*outer-local-vars*");
        public static p51.SymbolAtom ForCsharp = p57.SymbolTable.getSymbol("for-csharp");
        /// <summary>
        /// "init-statistics" and "write-file" have no asterisks. Their getSymbol calls are the last
        /// ones made during type initialization.
        /// </summary>
        public static p51.SymbolAtom InitStatistics = p57.SymbolTable.getSymbol("init-statistics");
        public static p51.SymbolAtom WriteFile = p57.SymbolTable.getSymbol("write-file");
    }
}
