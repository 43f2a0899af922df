/*
 * Calls SymbolTable.getSymbol once for each name in a fixed list and stores each returned
 * SymbolAtom in a public static field, so other code can refer to a name through a C# identifier
 * instead of repeating its string. No method takes part; all work happens in field initializers,
 * which C# runs in the order they are written. The strings fall into groups by spelling: logm-
 * names, ids- names ending in -token, crsprojectinfo- and cvjproject- names, names shaped like
 * Scheme procedures, and names wrapped in asterisks. Nothing in the class reads, compares or
 * changes a field after its initializer sets it.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.ClosureAtoms
{
	/// <summary>
	/// Without a static constructor, the runtime may run the field initializers at any point up to
	/// the first read of a static field. The first read of any one field therefore runs getSymbol
	/// for all 261 names, not just the one read. If any of those calls throws, the runtime wraps
	/// the exception in a TypeInitializationException, and every later access to any field of the
	/// class throws again. The class is not static, so new MigrationSymbols() compiles, but an
	/// instance holds no data.
	/// </summary>
	public class MigrationSymbols
	{
		/// <summary>
		/// Initializers run top to bottom, so an initializer that read a field declared further
		/// down would see null. None of them reads another field, so reordering lines changes only
		/// the order of the getSymbol calls, not the values stored. The fields are not readonly, so
		/// an assignment anywhere would change the atom that every later reader gets.
		/// </summary>
		public static SymbolAtom DifferenceParam = SymbolTable.getSymbol("difference-param");
		public static SymbolAtom SourceMapping = SymbolTable.getSymbol("source-mapping");
		/// <summary>
		/// The string is spelled less-unneccesary, which differs from the field name. getSymbol
		/// receives the string as written, so a name built elsewhere from the field's spelling
		/// would be a different string.
		/// </summary>
		public static SymbolAtom LessUnnecessary = SymbolTable.getSymbol("less-unneccesary");
		/// <summary>
		/// From here on, most strings start with logm- and end in a numeric suffix. The suffix is
		/// part of the text passed to getSymbol. Two fields whose words match but whose suffixes
		/// differ therefore request two different names, as with the param-count-changed pair
		/// further down.
		/// </summary>
		public static SymbolAtom AppletGetParameterRenamed = SymbolTable.getSymbol("logm-applet-getparameter-parameter-was-renamed-1168");
		public static SymbolAtom MappedStructContainsNull = SymbolTable.getSymbol("logm-mapped-to-struct-cannot-contains-null-1170");
		public static SymbolAtom GetSourceConversion = SymbolTable.getSymbol("logm-getsource-conversion-1171");
		public static SymbolAtom InputProjectCorrupt = SymbolTable.getSymbol("logm-input-project-corrupt-1172");
		public static SymbolAtom HexadecimalLiteralDifferent = SymbolTable.getSymbol("logm-hexadecimal-literal-different-1173");
		public static SymbolAtom BinaryFileLoadDifferent = SymbolTable.getSymbol("logm-binary-file-load-different-1174");
		public static SymbolAtom UnsignedLongDetected = SymbolTable.getSymbol("logm-unsigned-long-detected-1175");
		public static SymbolAtom FocusEventDifferent = SymbolTable.getSymbol("logm-focus-event-different-1176");
		public static SymbolAtom InterfaceConvertedToSingleClass = SymbolTable.getSymbol("logm-interface-converted-to-single-class-1177");
		/// <summary>
		/// The string reads has-to-modified, without the be that the field name contains. Here, as
		/// everywhere in this class, getSymbol gets the string, and the C# name can be renamed
		/// without changing which name is requested.
		/// </summary>
		public static SymbolAtom MethodHasToBeModified = SymbolTable.getSymbol("logm-method-has-to-modified-1178");
		/// <summary>
		/// These three names share the cvjproject- prefix. Names with similar words appear further
		/// down without the prefix: add-reference, add-assemblyinfo and generate-strongnamekey.
		/// Those are separate strings in separate fields, and neither group stands in for the
		/// other.
		/// </summary>
		public static SymbolAtom CvjProjectAddReference = SymbolTable.getSymbol("cvjproject-addreference");
		public static SymbolAtom CvjProjectAddAssemblyInfo = SymbolTable.getSymbol("cvjproject-addassemblyinfo");
		public static SymbolAtom CvjProjectGenerateStrongNameKey = SymbolTable.getSymbol("cvjproject-generatestrongnamekey");
		public static SymbolAtom ServletInitRuntimeBehaviorNotEqual = SymbolTable.getSymbol("logm-servlet-init-runtime-behavior-not-equal-1183");
		public static SymbolAtom ChangeTypeOfReceivingInstance = SymbolTable.getSymbol("logm-change-type-of-receiving-instance-1184");
		public static SymbolAtom QueueAccessDifferent = SymbolTable.getSymbol("logm-queue-access-different-1185");
		public static SymbolAtom ClassHierarchyDifferences = SymbolTable.getSymbol("logm-class-hierarchy-differences-1186");
		public static SymbolAtom MemberExecutedEveryAspLoading = SymbolTable.getSymbol("logm-member-executed-every-asp-loading-1187");
		public static SymbolAtom FieldConvertedToStatic = SymbolTable.getSymbol("logm-field-converted-to-static-1191");
		public static SymbolAtom ChangedModifierForNonVirtualMethod = SymbolTable.getSymbol("logm-changed-modifier-for-non-virtual-method-1195");
		public static SymbolAtom DelegateInstantiatedWithString = SymbolTable.getSymbol("logm-delegate-instantiated-with-string-1197");
		public static SymbolAtom ServletWrongVariablesManipulation = SymbolTable.getSymbol("logm-servlet-wrong-variables-manipulation-1198");
		public static SymbolAtom JavadocsMerged = SymbolTable.getSymbol("logm-javadocs-merged-1199");
		/// <summary>
		/// This string has no prefix and no suffix, unlike the logm- names around it. Fields are
		/// not grouped by kind in this list, so related entries are found by searching on a prefix
		/// rather than by position.
		/// </summary>
		public static SymbolAtom Filename = SymbolTable.getSymbol("filename");
		public static SymbolAtom ReferencesNeedsModifications = SymbolTable.getSymbol("logm-references-needs-modifications-1202");
		public static SymbolAtom InterfaceExposesPublicMembers = SymbolTable.getSymbol("logm-interface-exposes-public-members-1203");
		public static SymbolAtom AccessModifiersChanged = SymbolTable.getSymbol("logm-access-modifiers-changed-1204");
		public static SymbolAtom GenerateStrongNameKey = SymbolTable.getSymbol("generate-strongnamekey");
		public static SymbolAtom InitSupportManager = SymbolTable.getSymbol("init-support-manager");
		public static SymbolAtom TypesExtendingComObjectsShouldOverride = SymbolTable.getSymbol("logm-types-extending-com-objects-should-override-methods-1207");
		public static SymbolAtom OledbPackageCanBeReplaced = SymbolTable.getSymbol("logm-oledb-package-can-be-replaced-1208");
		public static SymbolAtom MethodNotConvertedToProperty = SymbolTable.getSymbol("logm-method-not-converted-to-property-1209");
		public static SymbolAtom ResetMethodMustBeImplemented = SymbolTable.getSymbol("logm-reset-method-must-be-implemented-1220");
		public static SymbolAtom WrongInvokationToParent = SymbolTable.getSymbol("logm-wrong-invokation-to-parent-1221");
		public static SymbolAtom BidirectionalLanguagesOutput = SymbolTable.getSymbol("logm-bidirectional-languages-output-1223");
		public static SymbolAtom MethodReturnsDifferentType = SymbolTable.getSymbol("logm-method-returns-different-type-1224");
		public static SymbolAtom TypeCastingBetweenPrimitiveTypes = SymbolTable.getSymbol("logm-type-casting-between-primitive-types-1225");
		/// <summary>
		/// Suffixes are not in numeric order. This entry carries 1157 right after one with 1225,
		/// and later lines go back to 1102 and then jump to 4013. Order does not affect the atoms,
		/// so a new entry can go anywhere, but checking whether a suffix is already in use means
		/// searching the whole list.
		/// </summary>
		public static SymbolAtom MethodWithSameParameterTypes = SymbolTable.getSymbol("logm-method-with-same-parameter-types-1157");
		/// <summary>
		/// This logm- name, like logm-different-exceptions-thrown further down, has no numeric
		/// suffix. It is passed exactly as written.
		/// </summary>
		public static SymbolAtom ErrMapToNonVirtual = SymbolTable.getSymbol("logm-err-map-to-non-virtual");
		public static SymbolAtom PathsDependOnWorkingDirs = SymbolTable.getSymbol("logm-paths-depends-on-working-dirs-1159");
		public static SymbolAtom InterfaceWithFuncionalityOfAnother = SymbolTable.getSymbol("logm-interface-with-funcionality-of-another-1160");
		public static SymbolAtom AppletGetParameterInvocationNotSupported = SymbolTable.getSymbol("logm-applet-getparameter-invocation-not-supported-1167");
		public static SymbolAtom ClassCallSuperclass = SymbolTable.getSymbol("logm-class-call-superclass-1102");
		public static SymbolAtom DifferentTypeField = SymbolTable.getSymbol("logm-different-type-field-1103");
		public static SymbolAtom LoginSetConnString = SymbolTable.getSymbol("logm-login-set-connstring-1104");
		public static SymbolAtom DyncolsSpecialMap = SymbolTable.getSymbol("logm-dyncols-special-map-1105");
		public static SymbolAtom JspTldFileNotParsed = SymbolTable.getSymbol("logm-jsp-tld-file-not-parsed-4013");
		public static SymbolAtom UserControlIdChanged = SymbolTable.getSymbol("logm-user-control-id-changed-4015");
		public static SymbolAtom InternalMember = SymbolTable.getSymbol("logm-internal-member-1113");
		public static SymbolAtom SetfilterParamChange = SymbolTable.getSymbol("logm-setfilter-param-change-1114");
		public static SymbolAtom SynchMethNotSup = SymbolTable.getSymbol("logm-synch-meth-not-sup-1027");
		public static SymbolAtom RequestOleDbManagerConnection = SymbolTable.getSymbol("logm-request-ole-db-manager-connection-1179");
		public static SymbolAtom ExpressionUsedMoreThanOnce = SymbolTable.getSymbol("logm-expression-used-more-than-once-1181");
		public static SymbolAtom UniqueServerSideTagsRepeated = SymbolTable.getSymbol("logm-unique-server-side-tags-repeated-2001");
		public static SymbolAtom DynamicFileInclusionNotAllowed = SymbolTable.getSymbol("logm-dynamic-file-inclusion-not-allowed-in-aspx-2002");
		public static SymbolAtom AttributeBufferTwoValues = SymbolTable.getSymbol("logm-attribute-buffer-can-have-two-values-2003");
		public static SymbolAtom RequestScopeChangedToSession = SymbolTable.getSymbol("logm-request-scope-changed-to-session-scope-2004");
		public static SymbolAtom ModePropertyMustBeOn = SymbolTable.getSymbol("logm-mode-property-must-be-set-to-on-2005");
		public static SymbolAtom FileNotMigrated = SymbolTable.getSymbol("logm-file-not-migrated-2006");
		public static SymbolAtom ScriptVariablesOutOfScope = SymbolTable.getSymbol("logm-script-variables-out-of-scope-2007");
		public static SymbolAtom ChackResFiles = SymbolTable.getSymbol("logm-chack-res-files-1078");
		public static SymbolAtom NullValDef = SymbolTable.getSymbol("logm-null-val-def-1088");
		public static SymbolAtom ThreadNameSetOnce = SymbolTable.getSymbol("logm-thread-name-can-be-set-once-1140");
		public static SymbolAtom CommentedJavaCallableWrapper = SymbolTable.getSymbol("logm-commented-java-callable-wrapper-class-for-com-1141");
		public static SymbolAtom EventMethodNeedOverride = SymbolTable.getSymbol("logm-event-method-need-override-1142");
		public static SymbolAtom SharedFieldsRedeclared = SymbolTable.getSymbol("logm-shared-fields-redeclared-1200");
		public static SymbolAtom NotInheritableClass = SymbolTable.getSymbol("logm-not-inheritable-class-1147");
		/// <summary>
		/// The string ends in not-supp with two p's, while nearby names such as
		/// logm-local-class-decl-not-sup-1022 end in not-sup. The field name MethodDeclNotSup does
		/// not show that difference.
		/// </summary>
		public static SymbolAtom MethodDeclNotSup = SymbolTable.getSymbol("logm-method-decl-not-supp-1143");
		public static SymbolAtom ExtraLogicIntoComponentHidden = SymbolTable.getSymbol("logm-extra-logic-into-component-hidden-1144");
		public static SymbolAtom OverloadedMethodsWithPrimitiveWrapper = SymbolTable.getSymbol("logm-overloaded-methods-with-primitive-wrapper-1205");
		public static SymbolAtom MigratedProjectRequiresCompilation = SymbolTable.getSymbol("logm-migrated-project-requires-compilation-1206");
		public static SymbolAtom SynchronizedKeywordRemoved = SymbolTable.getSymbol("logm-synchronized-keyword-removed-1148");
		public static SymbolAtom ClassInaccessibleConstructor = SymbolTable.getSymbol("logm-class-inaccesible-constructor-1151");
		public static SymbolAtom DifferentRegistryAccess = SymbolTable.getSymbol("logm-different-registry-access-1152");
		public static SymbolAtom UntranslatedStatement = SymbolTable.getSymbol("logm-untranslated-statement-1153");
		public static SymbolAtom ParameterPassedToDatanavigatorConstructor = SymbolTable.getSymbol("logm-parameter-passed-to-datanavigator-constructor-1154");
		public static SymbolAtom ClassCannotDeriveOfDelegate = SymbolTable.getSymbol("logm-class-cannot-derive-of-delegate-1155");
		public static SymbolAtom WrongStatementNotConverted = SymbolTable.getSymbol("logm-wrong-statement-not-converted-1156");
		public static SymbolAtom ParameterDefChanged = SymbolTable.getSymbol("logm-parameter-def-changed-1092");
		public static SymbolAtom FileAccessModified = SymbolTable.getSymbol("logm-file-access-modified-1158");
		public static SymbolAtom DifferentExceptionsThrown = SymbolTable.getSymbol("logm-different-exceptions-thrown");
		public static SymbolAtom ParamsThrowException = SymbolTable.getSymbol("logm-params-throw-exception-1101");
		public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
		public static SymbolAtom WriteDebug = SymbolTable.getSymbol("write-debug");
		public static SymbolAtom LocalClassDeclNotSup = SymbolTable.getSymbol("logm-local-class-decl-not-sup-1022");
		public static SymbolAtom FinalVarCopiedAsMemberField = SymbolTable.getSymbol("logm-final-var-copied-as-member-field-1023");
		public static SymbolAtom NestedInterfacesNotSup = SymbolTable.getSymbol("logm-nested-interfaces-not-sup-1025");
		public static SymbolAtom DeclChanged = SymbolTable.getSymbol("logm-decl-changed-1003");
		public static SymbolAtom ComCustMarsh = SymbolTable.getSymbol("logm-com-cust-marsh-1116");
		public static SymbolAtom CheckboxDontProvideMutualEx = SymbolTable.getSymbol("logm-checkbox-dont-provide-mutual-ex-1118");
		public static SymbolAtom EventAttNotValid = SymbolTable.getSymbol("logm-event-att-not-valid-1119");
		public static SymbolAtom SessionParamsDifferentOrder = SymbolTable.getSymbol("logm-session-params-in-different-order-1182");
		public static SymbolAtom FinalizeMethodCodeRemoved = SymbolTable.getSymbol("logm-finalize-method-code-removed-1124");
		public static SymbolAtom InvalidReturnInFinally = SymbolTable.getSymbol("logm-invalid-return-in-finally-1128");
		public static SymbolAtom DatabaseMetadataEquivalentHandles = SymbolTable.getSymbol("logm-database-metadata-equivalent-handles-query-results-1130");
		public static SymbolAtom NoThrowMalformedUrlException = SymbolTable.getSymbol("logm-no-throw-malformed-url-exception-1132");
		public static SymbolAtom ConfSettFormat = SymbolTable.getSymbol("logm-conf-sett-format-1089");
		public static SymbolAtom ClassMembAccess = SymbolTable.getSymbol("logm-class-memb-access-1093");
		public static SymbolAtom ClassElementNotMap = SymbolTable.getSymbol("logm-class-element-not-map-1095");
		public static SymbolAtom DiffReturnVal = SymbolTable.getSymbol("logm-diff-return-val-1043");
		public static SymbolAtom DbNullValue = SymbolTable.getSymbol("logm-db-null-value-1062");
		public static SymbolAtom ConnectStrChange = SymbolTable.getSymbol("logm-connect-str-change-1063");
		/// <summary>
		/// The field name ends in Second, but the string ends in change2 followed by its own
		/// suffix, 1064. It is a separate name from logm-connect-str-change-1063 on the line above.
		/// </summary>
		public static SymbolAtom ConnectStrChangeSecond = SymbolTable.getSymbol("logm-connect-str-change2-1064");
		public static SymbolAtom ConnLoginParam = SymbolTable.getSymbol("logm-conn-login-param-1066");
		public static SymbolAtom ExtraLogicIntoComponentShown = SymbolTable.getSymbol("logm-extra-logic-into-component-shown-1145");
		public static SymbolAtom CanNotConvertDeclAndConstruction = SymbolTable.getSymbol("logm-can-not-convert-decl-and-construction-in-different-lines-1146");
		public static SymbolAtom AnonymousDeclNotSup = SymbolTable.getSymbol("logm-anonymous-decl-not-sup-1024");
		public static SymbolAtom DependOnParam = SymbolTable.getSymbol("logm-depend-on-param-1070");
		public static SymbolAtom ParamCountChanged = SymbolTable.getSymbol("logm-param-count-changed-1091");
		/// <summary>
		/// This shares the words param-count-changed with the line above but carries suffix 1222
		/// instead of 1091, so it requests a different name. Second appears only in the C#
		/// identifier.
		/// </summary>
		public static SymbolAtom ParamCountChangedSecond = SymbolTable.getSymbol("logm-param-count-changed-1222");
		public static SymbolAtom NarrowConv = SymbolTable.getSymbol("logm-narrow-conv-1042");
		public static SymbolAtom FieldsMappedToEnums = SymbolTable.getSymbol("logm-fields-mapped-to-enums-1096");
		/// <summary>
		/// The string logm-invalid-error here and invaliderror further down are different strings
		/// held in different fields. InvalidErrorSymbol is the field with no logm- prefix and no
		/// hyphen.
		/// </summary>
		public static SymbolAtom InvalidError = SymbolTable.getSymbol("logm-invalid-error");
		/// <summary>
		/// Each ids- name ends in -token and pairs an element kind with upper-context or
		/// lower-context, but not every kind has both. Class, event and parameter appear only as
		/// upper. The static constructor appears only as lower. The destructor's upper entry is not
		/// in this block but sits further down, among unrelated names.
		/// </summary>
		public static SymbolAtom IdsClassUpperContextToken = SymbolTable.getSymbol("ids-class-upper-context-token");
		public static SymbolAtom IdsInterfaceUpperContextToken = SymbolTable.getSymbol("ids-interface-upper-context-token");
		public static SymbolAtom IdsConstructorUpperContextToken = SymbolTable.getSymbol("ids-constructor-upper-context-token");
		public static SymbolAtom IdsMethodUpperContextToken = SymbolTable.getSymbol("ids-method-upper-context-token");
		public static SymbolAtom IdsFieldUpperContextToken = SymbolTable.getSymbol("ids-field-upper-context-token");
		public static SymbolAtom IdsEventUpperContextToken = SymbolTable.getSymbol("ids-event-upper-context-token");
		public static SymbolAtom IdsPropertyUpperContextToken = SymbolTable.getSymbol("ids-property-upper-context-token");
		public static SymbolAtom IdsParameterUpperContextToken = SymbolTable.getSymbol("ids-parameter-upper-context-token");
		public static SymbolAtom IdsConstructorLowerContextToken = SymbolTable.getSymbol("ids-constructor-lower-context-token");
		public static SymbolAtom IdsStaticConstructorLowerContextToken = SymbolTable.getSymbol("ids-static-constructor-lower-context-token");
		public static SymbolAtom IdsMethodLowerContextToken = SymbolTable.getSymbol("ids-method-lower-context-token");
		public static SymbolAtom IdsFieldLowerContextToken = SymbolTable.getSymbol("ids-field-lower-context-token");
		public static SymbolAtom IdsPropertyLowerContextToken = SymbolTable.getSymbol("ids-property-lower-context-token");
		public static SymbolAtom IdsLabelToken = SymbolTable.getSymbol("ids-label-token");
		public static SymbolAtom IdsVariableToken = SymbolTable.getSymbol("ids-variable-token");
		public static SymbolAtom IdsTypesToken = SymbolTable.getSymbol("ids-types-token");
		public static SymbolAtom IdsFormatToken = SymbolTable.getSymbol("ids-format-token");
		public static SymbolAtom IdsExpectedValueToken = SymbolTable.getSymbol("ids-expected-value-token");
		public static SymbolAtom IdsInterfaceLowerContextToken = SymbolTable.getSymbol("ids-interface-lower-context-token");
		public static SymbolAtom IdsGetAccessorToken = SymbolTable.getSymbol("ids-get-accessor-token");
		public static SymbolAtom IdsSetModifierToken = SymbolTable.getSymbol("ids-set-modifier-token");
		/// <summary>
		/// getSymbol receives the bare word string. The Type in the field name is not part of the
		/// text.
		/// </summary>
		public static SymbolAtom StringType = SymbolTable.getSymbol("string");
		public static SymbolAtom CrsMigrationLogLog = SymbolTable.getSymbol("crsmigrationlog-log");
		/// <summary>
		/// The asterisks in these names, and in the later names wrapped the same way, are
		/// characters of the string passed to getSymbol. Dropping them would request a different
		/// name.
		/// </summary>
		public static SymbolAtom CurrentPackageName = SymbolTable.getSymbol("*current-package-name*");
		public static SymbolAtom CurrentClassName = SymbolTable.getSymbol("*current-class-name*");
		/// <summary>
		/// The strings string=?, string?, string-append, string-downcase, equal?, eq?, symbol?,
		/// symbol-&gt;string and string-&gt;symbol follow the spelling of standard Scheme procedure
		/// names. The trailing ? and the -&gt; are part of each string. Field names such as
		/// IsString or StringEquals link to them only through these initializers.
		/// </summary>
		public static SymbolAtom StringEquals = SymbolTable.getSymbol("string=?");
		/// <summary>
		/// XSymbol, and SSymbol further down, request the one-letter names x and s. The Symbol
		/// ending exists only in the C# identifier.
		/// </summary>
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static SymbolAtom LogCatchClauseSameExcep = SymbolTable.getSymbol("logm-catch-clause-with-same-excep-1100");
		public static SymbolAtom IsString = SymbolTable.getSymbol("string?");
		public static SymbolAtom CrsProjectInfoGetSimpObject = SymbolTable.getSymbol("crsprojectinfo-getsimpobject");
		/// <summary>
		/// Strings that start with %, here and at %temp-block, %null-statement and %//, keep the
		/// percent sign as their first character.
		/// </summary>
		public static SymbolAtom UpgradeTodo = SymbolTable.getSymbol("%upgrade-todo");
		public static SymbolAtom MakeTodo = SymbolTable.getSymbol("maketodo");
		public static SymbolAtom StringDowncase = SymbolTable.getSymbol("string-downcase");
		public static SymbolAtom CrsProjectInfoGetMigrationLog = SymbolTable.getSymbol("crsprojectinfo-getmigrationlog");
		public static SymbolAtom LogFieldsInInterfaces = SymbolTable.getSymbol("logm-fields-in-interfaces-1045");
		public static SymbolAtom LogInitExpMoved = SymbolTable.getSymbol("logm-init-exp-moved-1005");
		public static SymbolAtom LogOptimizedFuture = SymbolTable.getSymbol("logm-optimized-future-1068");
		public static SymbolAtom LogNotEquivFont = SymbolTable.getSymbol("logm-not-equiv-font-1075");
		public static SymbolAtom LogBitarraySize = SymbolTable.getSymbol("logm-bitarray-size-1083");
		public static SymbolAtom LogClassMapsToInterface = SymbolTable.getSymbol("logm-class-maps-to-interface-1123");
		public static SymbolAtom LogMethDiffBehave = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		public static SymbolAtom LogClassInheritNotSup = SymbolTable.getSymbol("logm-class-inherit-not-sup-1077");
		public static SymbolAtom CrsSupportGetSupportClassName = SymbolTable.getSymbol("crssupport-getsupportclassname");
		public static SymbolAtom GetProject = SymbolTable.getSymbol("getproject");
		public static SymbolAtom UpdateStatus = SymbolTable.getSymbol("updatestatus");
		public static SymbolAtom UpdateTotalProgress = SymbolTable.getSymbol("updatetotalprogress");
		/// <summary>
		/// This is the upper-context entry for the destructor, placed apart from the other ids-
		/// tokens. A search on the ids- prefix finds it, but scanning the block above does not.
		/// </summary>
		public static SymbolAtom IdsDestructorUpperContextToken = SymbolTable.getSymbol("ids-destructor-upper-context-token");
		/// <summary>
		/// This string has no hyphens, unlike rs-update-status a few lines below.
		/// RsGetExitFlagSecond further down requests rsgetexitflag1, which is a distinct name.
		/// </summary>
		public static SymbolAtom RsGetExitFlag = SymbolTable.getSymbol("rsgetexitflag");
		public static SymbolAtom BeginErrorMsg = SymbolTable.getSymbol("beginerrormsg");
		public static SymbolAtom AddErrorMsgArg = SymbolTable.getSymbol("adderrormsgarg");
		public static SymbolAtom GetErrorMsg = SymbolTable.getSymbol("geterrormsg");
		public static SymbolAtom EndErrorMsg = SymbolTable.getSymbol("enderrormsg");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom CrsProjectInfoGetSupportMng = SymbolTable.getSymbol("crsprojectinfo-getsupportmng");
		public static SymbolAtom CrsProjectInfoGetWin32ApiMng = SymbolTable.getSymbol("crsprojectinfo-getwin32apimng");
		public static SymbolAtom RsUpdateStatus = SymbolTable.getSymbol("rs-update-status");
		public static SymbolAtom Format = SymbolTable.getSymbol("format");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom SegmentIncludes = SymbolTable.getSymbol("segment-includes?");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		public static SymbolAtom Throw = SymbolTable.getSymbol("throw");
		public static SymbolAtom LogMemberNotSup = SymbolTable.getSymbol("logm-member-not-sup-1000");
		public static SymbolAtom LogInvalidStat = SymbolTable.getSymbol("logm-invalid-stat-1002");
		public static SymbolAtom LogAbsClassInheritMeth = SymbolTable.getSymbol("logm-abs-class-inherit-meth-1079");
		public static SymbolAtom LogCursorConvInt = SymbolTable.getSymbol("logm-cursor-conv-int-1086");
		public static SymbolAtom IsSymbol = SymbolTable.getSymbol("symbol?");
		public static SymbolAtom SymbolToString = SymbolTable.getSymbol("symbol->string");
		public static SymbolAtom StringToSymbol = SymbolTable.getSymbol("string->symbol");
		public static SymbolAtom LogNewCodeGenerated = SymbolTable.getSymbol("logm-new-code-generated-1011");
		public static SymbolAtom LogBreakStatWithLabelNotSup = SymbolTable.getSymbol("logm-break-stat-with-label-not-sup-1012");
		public static SymbolAtom LogLabelMoved = SymbolTable.getSymbol("logm-label-moved-1014");
		public static SymbolAtom LogContStatWithLabelNotSup = SymbolTable.getSymbol("logm-cont-stat-with-label-not-sup-1015");
		public static SymbolAtom LogInnerClassNotProvided = SymbolTable.getSymbol("logm-inner-class-not-provided-1019");
		public static SymbolAtom LogInnerClassThisNotSup = SymbolTable.getSymbol("logm-inner-class-this-not-sup-1021");
		/// <summary>
		/// The strings add-assemblyinfo and add-reference here are distinct from
		/// cvjproject-addassemblyinfo and cvjproject-addreference near the top. Their C# names
		/// differ only by the CvjProject prefix, which makes the two pairs easy to confuse.
		/// </summary>
		public static SymbolAtom AddAssemblyInfo = SymbolTable.getSymbol("add-assemblyinfo");
		public static SymbolAtom AddReference = SymbolTable.getSymbol("add-reference");
		public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
		public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
		public static SymbolAtom TempBlock = SymbolTable.getSymbol("%temp-block");
		public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
		public static SymbolAtom IsEq = SymbolTable.getSymbol("eq?");
		public static SymbolAtom RsSupport = SymbolTable.getSymbol("*rs-support*");
		public static SymbolAtom AddSupport = SymbolTable.getSymbol("add-support");
		public static SymbolAtom Anything = SymbolTable.getSymbol("anything");
		public static SymbolAtom Params = SymbolTable.getSymbol("params");
		public static SymbolAtom AddLogInstruction = SymbolTable.getSymbol("add-log-instruction");
		public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom LogAddSupport = SymbolTable.getSymbol("log-add-support");
		public static SymbolAtom Num = SymbolTable.getSymbol("num");
		public static SymbolAtom InOrOutFlag = SymbolTable.getSymbol("inoroutflag");
		public static SymbolAtom Message = SymbolTable.getSymbol("message");
		public static SymbolAtom GetSupportClassName = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom GetStringRes = SymbolTable.getSymbol("get-string-res");
		public static SymbolAtom Id = SymbolTable.getSymbol("id");
		public static SymbolAtom InitWin32ApiManager = SymbolTable.getSymbol("init-win32api-manager");
		public static SymbolAtom RsWin32Api = SymbolTable.getSymbol("*rs-win32api*");
		public static SymbolAtom AddWin32Api = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom GetWin32ApiClassName = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom RsMigrationLog = SymbolTable.getSymbol("*rs-migration-log*");
		public static SymbolAtom InitErrorManager = SymbolTable.getSymbol("init-error-manager");
		public static SymbolAtom ApplyJspClassNameLogPatch = SymbolTable.getSymbol("apply-jsp-class-name-log-patch");
		public static SymbolAtom OriginalClassName = SymbolTable.getSymbol("original-class-name");
		public static SymbolAtom InnerclassName = SymbolTable.getSymbol("innerclass-name");
		public static SymbolAtom ApplyJspSectionLogPatch = SymbolTable.getSymbol("apply-jsp-section-log-patch");
		public static SymbolAtom WriteToLog = SymbolTable.getSymbol("write-to-log");
		public static SymbolAtom CurrentMigFilename = SymbolTable.getSymbol("*current-mig-filename*");
		public static SymbolAtom CurrentClassNameForLogInstructions = SymbolTable.getSymbol("*current-class-name-for-log-instructions*");
		public static SymbolAtom CurrentSection = SymbolTable.getSymbol("*current-section*");
		public static SymbolAtom FormatToWindow = SymbolTable.getSymbol("format-to-window");
		public static SymbolAtom LogDatagridMembers = SymbolTable.getSymbol("logm-datagrid-members-1107");
		public static SymbolAtom LogReqCallForInvocation = SymbolTable.getSymbol("logm-req-call-for-invocation-1108");
		public static SymbolAtom LogParameterNotCompatible = SymbolTable.getSymbol("logm-parameter-not-compatible-1109");
		public static SymbolAtom RsGetExitFlagSecond = SymbolTable.getSymbol("rsgetexitflag1");
		public static SymbolAtom CancelMigration = SymbolTable.getSymbol("cancel-migration");
		public static SymbolAtom LogUnsafeCodeSwitch = SymbolTable.getSymbol("logm-unsafe-code-switch-1115");
		public static SymbolAtom RsUpdatePercent = SymbolTable.getSymbol("rs-update-percent");
		public static SymbolAtom Percentage = SymbolTable.getSymbol("percentage");
		public static SymbolAtom LogGetNum = SymbolTable.getSymbol("logm-get-num");
		/// <summary>
		/// FirstSymbol and SecondSymbol are named by position, but the strings they request are the
		/// one-letter names a and b. Neither field name mentions the letter it holds.
		/// </summary>
		public static SymbolAtom FirstSymbol = SymbolTable.getSymbol("a");
		public static SymbolAtom SecondSymbol = SymbolTable.getSymbol("b");
		public static SymbolAtom DoDisplayLog = SymbolTable.getSymbol("do-display-log");
		public static SymbolAtom InvalidErrorSymbol = SymbolTable.getSymbol("invaliderror");
		public static SymbolAtom NullStatement = SymbolTable.getSymbol("%null-statement");
		public static SymbolAtom LogApplicationRunCallAfterWindowShow = SymbolTable.getSymbol("logm-application-run-call-after-window-show-1135");
		/// <summary>
		/// The string is spelled has-name-collition and includes the word has, both of which the
		/// field name LogGetOrSetConvertedNameCollision leaves out. Only the string reaches
		/// getSymbol.
		/// </summary>
		public static SymbolAtom LogGetOrSetConvertedNameCollision = SymbolTable.getSymbol("logm-get-or-set-converted-has-name-collition-1137");
		public static SymbolAtom SourceWarning = SymbolTable.getSymbol("source-warning");
		public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom ErrCode = SymbolTable.getSymbol("err-code");
		/// <summary>
		/// These two strings differ only in their first character, % versus $. The slashes that
		/// follow are ordinary characters of the string.
		/// </summary>
		public static SymbolAtom CommentSlashes = SymbolTable.getSymbol("%//");
		public static SymbolAtom DollarCommentSlashes = SymbolTable.getSymbol("$//");
		public static SymbolAtom EwiNameFix = SymbolTable.getSymbol("ewi-name-fix");
		public static SymbolAtom ApplyEwiParamPatch = SymbolTable.getSymbol("apply-ewi-param-patch");
		public static SymbolAtom NormalizeEwiParams = SymbolTable.getSymbol("normalize-ewi-params");
		public static SymbolAtom DoPrintWarning = SymbolTable.getSymbol("do-print-warning");
		public static SymbolAtom ErrCodeExt = SymbolTable.getSymbol("err-code-ext");
		public static SymbolAtom SSymbol = SymbolTable.getSymbol("s");
		public static SymbolAtom LogEwiParams = SymbolTable.getSymbol("log-ewi-params");
		/// <summary>
		/// All three names here are wrapped in asterisks. The two that start with
		/// *current-source-mapping- differ only in their endings. Both are separate from
		/// source-mapping near the top, which has no asterisks, and from target-mapping below.
		/// </summary>
		public static SymbolAtom CurrentMapCompleteNameWithAllInfo = SymbolTable.getSymbol("*current-map-complete-name-with-all-info*");
		public static SymbolAtom CurrentSourceMappingContextClassification = SymbolTable.getSymbol("*current-source-mapping-context-classification*");
		public static SymbolAtom CurrentSourceMappingCompleteName = SymbolTable.getSymbol("*current-source-mapping-complete-name*");
		public static SymbolAtom TargetMapping = SymbolTable.getSymbol("target-mapping");
		/// <summary>
		/// This is the last initializer; once it runs, all 261 fields are set. If an earlier
		/// getSymbol call throws, initialization stops before this line, and the class cannot be
		/// used at all.
		/// </summary>
		public static SymbolAtom Context = SymbolTable.getSymbol("context");
	}
}
