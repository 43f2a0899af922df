/*
 * Builds one static catalog of SymbolAtom values, each fetched by calling SymbolTable.getSymbol
 * with an exact string name, so other code can read a field instead of repeating the string
 * lookup. The class has no methods. All of its work happens in the static field initializers,
 * which C# runs in textual order at some point no later than the first read of any static field.
 * No state other than these fields is kept, and nothing in the class writes a field after its
 * initializer has run.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
    #region Using directives
    
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    #endregion

    /// <summary>
    /// Holds one public static SymbolAtom field per looked-up name. There is no static constructor,
    /// so C# lets the runtime run the initializers at any time up to the first static field access.
    /// Code must not rely on the getSymbol calls happening at a particular moment. If any getSymbol
    /// call throws, the whole type fails to initialize, and every later access to any field of this
    /// class raises TypeInitializationException.
    /// </summary>
    public class SymbolCatalog
    {
        /// <summary>
        /// Initializers run from top to bottom, so this is the first getSymbol call the class
        /// makes. Reordering fields changes only the order of the lookups, not which string a field
        /// receives. Adding a field anywhere adds exactly one lookup at that point in the sequence.
        /// </summary>
        public static SymbolAtom ArgsSymbol = SymbolTable.getSymbol("args");
        /// <summary>
        /// The field is spelled exactly like its lookup string and, unlike the fields around it,
        /// has no Symbol suffix. A search for fields by that suffix will therefore not find it.
        /// </summary>
        public static SymbolAtom z19273 = SymbolTable.getSymbol("z19273");
        public static SymbolAtom D2Symbol = SymbolTable.getSymbol("d2");
        /// <summary>
        /// Strings that start with logm- end in a number. The whole string, number included, is the
        /// key passed to getSymbol, so this field only corresponds to code that uses the identical
        /// spelling. Changing or dropping the number would make the lookup use a different name.
        /// </summary>
        public static SymbolAtom LocalClassDeclNotSupportedLogSymbol = SymbolTable.getSymbol("logm-local-class-decl-not-sup-1022");
        /// <summary>
        /// The st+ prefix is part of the string handed to getSymbol. The C# field names usually
        /// drop it, as in InheritsSymbol, SetCurrentClassSymbol and GetClassPackageSymbol, so
        /// always check the string rather than the field name when matching a symbol.
        /// </summary>
        public static SymbolAtom GetTypeHandleSymbol = SymbolTable.getSymbol("st+get-type-handle");
        /// <summary>
        /// This $field-decl string is distinct from field-decl in FieldDeclSymbol and %field-decl
        /// in PercentFieldDeclSymbol. These are three separate lookups with three separate names,
        /// even though the field names differ only in where the prefix word sits.
        /// </summary>
        public static SymbolAtom FieldDeclDollarSymbol = SymbolTable.getSymbol("$field-decl");
        public static SymbolAtom ThreadNameSetOnceLogSymbol = SymbolTable.getSymbol("logm-thread-name-can-be-set-once-1140");
        public static SymbolAtom AddPreStatsSymbol = SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        /// The % prefix belongs to the lookup string. This field and NeedsNewModifierSymbol, which
        /// looks up needs-new-modifier, are different names.
        /// </summary>
        public static SymbolAtom NewModifierSymbol = SymbolTable.getSymbol("%new-modifier");
        /// <summary>
        /// This looks up the one-letter string t. CaretTSymbol looks up ^t, a different string, so
        /// the two fields are not interchangeable.
        /// </summary>
        public static SymbolAtom TSymbol = SymbolTable.getSymbol("t");
        /// <summary>
        /// A punctuation-only string. The field name spells the characters out because C#
        /// identifiers cannot contain them.
        /// </summary>
        public static SymbolAtom ArrowSymbol = SymbolTable.getSymbol("->");
        public static SymbolAtom ClassInaccessibleConstructorLogSymbol = SymbolTable.getSymbol("logm-class-inaccesible-constructor-1151");
        /// <summary>
        /// The lookup string is st+inherits?, but the field name drops both the st+ prefix and the
        /// trailing question mark. ImplementsQuerySymbol, by contrast, marks its own trailing
        /// question mark with a Query suffix, so the naming pattern is not uniform across the
        /// catalog.
        /// </summary>
        public static SymbolAtom InheritsSymbol = SymbolTable.getSymbol("st+inherits?");
        public static SymbolAtom AfterExpsSymbol = SymbolTable.getSymbol("after-exps");
        public static SymbolAtom IncludeJspFieldsSymbol = SymbolTable.getSymbol("include-jsp-fields");
        public static SymbolAtom ClassHandleSymbol = SymbolTable.getSymbol("class-handle");
        /// <summary>
        /// The string starts with two dollar signs. ModifiersSymbol, on the next line, looks up the
        /// bare word. DoubleDollarImplementsSymbol is the only other double-dollar string here.
        /// </summary>
        public static SymbolAtom DoubleDollarModifiersSymbol = SymbolTable.getSymbol("$$modifiers");
        public static SymbolAtom ModifiersSymbol = SymbolTable.getSymbol("modifiers");
        /// <summary>
        /// The surrounding asterisks are part of the string. Many lookups in this class use that
        /// starred shape, such as ConstructorParamsSymbol, CurrentClassRefSymbol and
        /// StaticBlocksSymbol, and the field names drop the asterisks every time.
        /// </summary>
        public static SymbolAtom TempJspFieldsContainerSymbol = SymbolTable.getSymbol("*temp-jspfields-container*");
        public static SymbolAtom PpnameSymbol = SymbolTable.getSymbol("ppname");
        public static SymbolAtom ClassBodySymbol = SymbolTable.getSymbol("class-body");
        public static SymbolAtom ImplementsSymbol = SymbolTable.getSymbol("implements");
        public static SymbolAtom ExtendsSymbol = SymbolTable.getSymbol("extends");
        public static SymbolAtom ConstructorParamsSymbol = SymbolTable.getSymbol("*constructor-params*");
        public static SymbolAtom IsAppletClassSymbol = SymbolTable.getSymbol("is-applet-class");
        /// <summary>
        /// The getter-shaped and setter-shaped strings are looked up as two separate names. Having
        /// one here does not provide the other, so each needs its own field.
        /// </summary>
        public static SymbolAtom AppletHasGetParameterMethodSymbol = SymbolTable.getSymbol("applet-has-getparameter-method");
        public static SymbolAtom SetAppletHasGetParameterMethodSymbol = SymbolTable.getSymbol("set-applet-has-getparameter-method");
        public static SymbolAtom ValSymbol = SymbolTable.getSymbol("val");
        public static SymbolAtom AppletParametersNamesSymbol = SymbolTable.getSymbol("applet-parameters-names");
        public static SymbolAtom IsStaticClassSymbol = SymbolTable.getSymbol("is-static-class");
        public static SymbolAtom IsStaticMethodSymbol = SymbolTable.getSymbol("is-static-method");
        public static SymbolAtom IsLocalClassSymbol = SymbolTable.getSymbol("is-local-class");
        public static SymbolAtom IsAnonymousClassSymbol = SymbolTable.getSymbol("is-anonymous-class");
        /// <summary>
        /// The setter string is set-anonymous-class, not set-is-anonymous-class. The is- prefix of
        /// the query name above is not carried over, so building one name from the other by pattern
        /// would look up the wrong symbol.
        /// </summary>
        public static SymbolAtom SetAnonymousClassSymbol = SymbolTable.getSymbol("set-anonymous-class");
        public static SymbolAtom VisualInitializationsSymbol = SymbolTable.getSymbol("visual-initializations");
        public static SymbolAtom InsideVisualClassSymbol = SymbolTable.getSymbol("inside-visual-class");
        /// <summary>
        /// class-info and the ci- strings that follow are separate lookups. The shared prefix is
        /// only a spelling convention and links them only by name.
        /// </summary>
        public static SymbolAtom ClassInfoSymbol = SymbolTable.getSymbol("class-info");
        public static SymbolAtom CiMethodDeclsSymbol = SymbolTable.getSymbol("ci-method-decls");
        public static SymbolAtom CiPropertyInfoDeclsSymbol = SymbolTable.getSymbol("ci-propertyinfo-decls");
        public static SymbolAtom CiOtherDeclsSymbol = SymbolTable.getSymbol("ci-other-decls");
        public static SymbolAtom CiCommentsSymbol = SymbolTable.getSymbol("ci-comments");
        public static SymbolAtom ClassExtraDeclarationsSymbol = SymbolTable.getSymbol("class-extra-declarations");
        /// <summary>
        /// The set- string is looked up separately from class-extra-declarations on the previous
        /// line. ExtraDeclarationsSymbol looks up yet another, shorter name.
        /// </summary>
        public static SymbolAtom SetClassExtraDeclarationsSymbol = SymbolTable.getSymbol("set-class-extra-declarations");
        public static SymbolAtom ExtraDeclarationsSymbol = SymbolTable.getSymbol("extra-declarations");
        public static SymbolAtom ClassExtraMethodsSymbol = SymbolTable.getSymbol("class-extra-methods");
        public static SymbolAtom NewMethodDeclSymbol = SymbolTable.getSymbol("new-method-decl");
        public static SymbolAtom UserControlClassSymbol = SymbolTable.getSymbol("user-control-class");
        public static SymbolAtom IsAbstractClassSymbol = SymbolTable.getSymbol("is-abstract-class");
        /// <summary>
        /// The eleven old- strings from here to OldMigratedClassNameSymbol each have a starred
        /// counterpart in this catalog. old-class goes with *current-class*, old-class-ref with
        /// *current-class-ref*, old-section with *current-section* and old-class-name with
        /// *current-class-name*. The other seven match the starred name with its asterisks removed.
        /// OldAwtIncludeGetModifierSymbol and AwtIncludeGetModifierSymbol follow the same pattern
        /// further down. The catalog only pairs the names by spelling and does not link them in any
        /// other way.
        /// </summary>
        public static SymbolAtom OldClassSymbol = SymbolTable.getSymbol("old-class");
        public static SymbolAtom OldClassRefSymbol = SymbolTable.getSymbol("old-class-ref");
        public static SymbolAtom OldSectionSymbol = SymbolTable.getSymbol("old-section");
        public static SymbolAtom OldInsideFunctionSymbol = SymbolTable.getSymbol("old-inside-function");
        public static SymbolAtom OldClassNameSymbol = SymbolTable.getSymbol("old-class-name");
        public static SymbolAtom OldPropertyDeclarationsSymbol = SymbolTable.getSymbol("old-property-declarations");
        public static SymbolAtom OldEventDeclarationsSymbol = SymbolTable.getSymbol("old-event-declarations");
        public static SymbolAtom OldStaticBlocksSymbol = SymbolTable.getSymbol("old-static-blocks");
        public static SymbolAtom OldInstanceBlocksSymbol = SymbolTable.getSymbol("old-instance-blocks");
        public static SymbolAtom OldInsideInterfaceSymbol = SymbolTable.getSymbol("old-inside-interface");
        public static SymbolAtom OldMigratedClassNameSymbol = SymbolTable.getSymbol("old-migrated-class-name");
        /// <summary>
        /// set-environment and restore-environment, further down, are both looked up here under
        /// separate fields.
        /// </summary>
        public static SymbolAtom SetEnvironmentSymbol = SymbolTable.getSymbol("set-environment");
        public static SymbolAtom CurrentClassRefSymbol = SymbolTable.getSymbol("*current-class-ref*");
        public static SymbolAtom AddHandlersInfoSymbol = SymbolTable.getSymbol("*add-handlers-info*");
        public static SymbolAtom InitBlockInConstructorSymbol = SymbolTable.getSymbol("*init-block-in-constructor*");
        public static SymbolAtom SelfSymbol = SymbolTable.getSymbol("self");
        public static SymbolAtom EnclosureInConstructorSymbol = SymbolTable.getSymbol("*enclosure-in-constructor*");
        public static SymbolAtom InsideFunctionSymbol = SymbolTable.getSymbol("*inside-function*");
        public static SymbolAtom InsideInterfaceSymbol = SymbolTable.getSymbol("*inside-interface*");
        public static SymbolAtom InnerClassStackSymbol = SymbolTable.getSymbol("*inner-class-stack*");
        public static SymbolAtom InnerClassStackCompleteSymbol = SymbolTable.getSymbol("*inner-class-stack-complete*");
        public static SymbolAtom PropertyDeclarationsSymbol = SymbolTable.getSymbol("*property-declarations*");
        public static SymbolAtom EventDeclarationsSymbol = SymbolTable.getSymbol("*event-declarations*");
        public static SymbolAtom StaticBlocksSymbol = SymbolTable.getSymbol("*static-blocks*");
        public static SymbolAtom InstanceBlocksSymbol = SymbolTable.getSymbol("*instance-blocks*");
        public static SymbolAtom SetContextClassificationSymbol = SymbolTable.getSymbol("set-context-classification");
        public static SymbolAtom TypeNameSymbol = SymbolTable.getSymbol("type-name");
        public static SymbolAtom MigratedClassNameSymbol = SymbolTable.getSymbol("*migrated-class-name*");
        /// <summary>
        /// st+set-current-class and st+end-current-class are separate strings with the same st+
        /// prefix. Both field names drop the prefix.
        /// </summary>
        public static SymbolAtom SetCurrentClassSymbol = SymbolTable.getSymbol("st+set-current-class");
        public static SymbolAtom RestoreEnvironmentSymbol = SymbolTable.getSymbol("restore-environment");
        public static SymbolAtom EndCurrentClassSymbol = SymbolTable.getSymbol("st+end-current-class");
        public static SymbolAtom HeaderCommentsSymbol = SymbolTable.getSymbol("header-comments");
        /// <summary>
        /// The header and footer names come in threes: a plain noun, an add- form and a get- form,
        /// for example header-comments, add-header-comments and get-header-comments. Each is its
        /// own lookup.
        /// </summary>
        public static SymbolAtom AddHeaderCommentsSymbol = SymbolTable.getSymbol("add-header-comments");
        public static SymbolAtom CommentsSymbol = SymbolTable.getSymbol("comments");
        public static SymbolAtom GetHeaderCommentsSymbol = SymbolTable.getSymbol("get-header-comments");
        public static SymbolAtom FooterCommentsSymbol = SymbolTable.getSymbol("footer-comments");
        public static SymbolAtom AddFooterCommentsSymbol = SymbolTable.getSymbol("add-footer-comments");
        public static SymbolAtom GetFooterCommentsSymbol = SymbolTable.getSymbol("get-footer-comments");
        public static SymbolAtom EmbeddedCommentsSymbol = SymbolTable.getSymbol("embedded-comments");
        /// <summary>
        /// The stem embedded-comments appears in three spellings: no prefix, a $ prefix here, and a
        /// % prefix in PercentEmbeddedCommentsSymbol. SetEmbeddedCommentsSymbol and
        /// GetEmbeddedCommentsSymbol add two more names.
        /// </summary>
        public static SymbolAtom DollarEmbeddedCommentsSymbol = SymbolTable.getSymbol("$embedded-comments");
        /// <summary>
        /// From WhileSymbol to LabelStatementSymbol, every string starts with $, yet the field
        /// names leave out the Dollar word. Elsewhere, for example in DollarBlockSymbol and
        /// DollarStaticSymbol, the Dollar word is kept, so the field name cannot be used to tell
        /// whether a string carries the prefix.
        /// </summary>
        public static SymbolAtom WhileSymbol = SymbolTable.getSymbol("$while");
        public static SymbolAtom TrySymbol = SymbolTable.getSymbol("$try");
        public static SymbolAtom CatchSymbol = SymbolTable.getSymbol("$catch");
        public static SymbolAtom FinallySymbol = SymbolTable.getSymbol("$finally");
        public static SymbolAtom SynchronizedBlockSymbol = SymbolTable.getSymbol("$synchronized-block");
        public static SymbolAtom IfSymbol = SymbolTable.getSymbol("$if");
        public static SymbolAtom DoSymbol = SymbolTable.getSymbol("$do");
        public static SymbolAtom ForSymbol = SymbolTable.getSymbol("$for");
        public static SymbolAtom SwitchSymbol = SymbolTable.getSymbol("$switch");
        public static SymbolAtom CaseSymbol = SymbolTable.getSymbol("$case");
        public static SymbolAtom InterfaceDeclSymbol = SymbolTable.getSymbol("$interface-decl");
        public static SymbolAtom MethodDeclSymbol = SymbolTable.getSymbol("$method-decl");
        public static SymbolAtom LabelStatementSymbol = SymbolTable.getSymbol("$label-statement");
        /// <summary>
        /// The set- and get- strings are looked up independently of the three embedded-comments
        /// spellings above.
        /// </summary>
        public static SymbolAtom SetEmbeddedCommentsSymbol = SymbolTable.getSymbol("set-embedded-comments");
        public static SymbolAtom GetEmbeddedCommentsSymbol = SymbolTable.getSymbol("get-embedded-comments");
        public static SymbolAtom PropertyMethodsUsedInDelegateNewSymbol = SymbolTable.getSymbol("property-methods-used-in-a-delegate-new");
        public static SymbolAtom BNeedsBasecallSymbol = SymbolTable.getSymbol("bneeds-basecall");
        public static SymbolAtom CurrentClassTypeHandleSymbol = SymbolTable.getSymbol("current-class-type-handle");
        public static SymbolAtom RegionSymbol = SymbolTable.getSymbol("region");
        public static SymbolAtom AxVariablesSymbol = SymbolTable.getSymbol("ax-variables");
        public static SymbolAtom InsertAxVariableSymbol = SymbolTable.getSymbol("insert-axvariable");
        public static SymbolAtom InnerClassesSymbol = SymbolTable.getSymbol("inner-classes");
        public static SymbolAtom InsertClassSymbol = SymbolTable.getSymbol("insert-class");
        public static SymbolAtom EnclosingInstanceTypeSymbol = SymbolTable.getSymbol("enclosinginstance-type");
        public static SymbolAtom SetEnclosingInstanceTypeSymbol = SymbolTable.getSymbol("set-enclosinginstance-type");
        public static SymbolAtom IsJspOrServletSymbol = SymbolTable.getSymbol("is-jsp-or-servlet");
        public static SymbolAtom SetIsJspOrServletSymbol = SymbolTable.getSymbol("set-is-jsp-or-servlet");
        public static SymbolAtom IsItSymbol = SymbolTable.getSymbol("is-it?");
        public static SymbolAtom PreProcessSymbol = SymbolTable.getSymbol("pre-process");
        public static SymbolAtom SearchConflictWithCallbackSymbol = SymbolTable.getSymbol("search-conflict-with-callback");
        public static SymbolAtom DollarExtendsSymbol = SymbolTable.getSymbol("$extends");
        public static SymbolAtom ParentSymbol = SymbolTable.getSymbol("parent");
        public static SymbolAtom GetCompleteNameSymbol = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom ServletFindTokenSymbol = SymbolTable.getSymbol("servlet-find-token");
        public static SymbolAtom SearchConflictNamesSymbol = SymbolTable.getSymbol("search-conflict-names");
        /// <summary>
        /// The three st+ conflict-scope strings are separate names. HasConflictsSymbol drops both
        /// the st+ prefix and the trailing question mark of st+has-conflicts?.
        /// </summary>
        public static SymbolAtom AddConflictScopeSymbol = SymbolTable.getSymbol("st+add-conflict-scope");
        public static SymbolAtom HasConflictsSymbol = SymbolTable.getSymbol("st+has-conflicts?");
        public static SymbolAtom CloseConflictScopeSymbol = SymbolTable.getSymbol("st+close-conflict-scope");
        public static SymbolAtom PreProcessObjectSymbol = SymbolTable.getSymbol("pre-process-object");
        public static SymbolAtom InsertParamSymbol = SymbolTable.getSymbol("insert-param");
        public static SymbolAtom ByValSymbol = SymbolTable.getSymbol("byval");
        public static SymbolAtom DifNameSymbol = SymbolTable.getSymbol("dif-name");
        public static SymbolAtom DifTypeSymbol = SymbolTable.getSymbol("dif-type");
        public static SymbolAtom AddVisualInitializationsSymbol = SymbolTable.getSymbol("add-visual-initializations");
        public static SymbolAtom NewStatementsSymbol = SymbolTable.getSymbol("new-statements");
        public static SymbolAtom ModifyConstructorsSymbol = SymbolTable.getSymbol("modify-constructors");
        public static SymbolAtom ToCallParamSymbol = SymbolTable.getSymbol("to-call-param");
        public static SymbolAtom ConstructorCallSymbol = SymbolTable.getSymbol("constructor-call");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom FinishBlockSymbol = SymbolTable.getSymbol("finish-block");
        public static SymbolAtom ConstructorNameSymbol = SymbolTable.getSymbol("constructor-name");
        /// <summary>
        /// Like ArrowSymbol, this string is only punctuation. LessOrEqualSymbol looks up the
        /// two-character string &lt;= further down.
        /// </summary>
        public static SymbolAtom GreaterThanSymbol = SymbolTable.getSymbol(">");
        public static SymbolAtom StartBlockSymbol = SymbolTable.getSymbol("start-block");
        /// <summary>
        /// string?, string-append, null?, equal? and else, at IsNullSymbol, EqualSymbol and
        /// ElseSymbol, are spelled like standard Scheme names. This catalog only looks the strings
        /// up and says nothing about what they are bound to.
        /// </summary>
        public static SymbolAtom IsStringSymbol = SymbolTable.getSymbol("string?");
        public static SymbolAtom InnerClassNotProvidedLogSymbol = SymbolTable.getSymbol("logm-inner-class-not-provided-1019");
        public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
        public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
        public static SymbolAtom ComMsDllCallbackHandleSymbol = SymbolTable.getSymbol("com-ms-dll-callback-handle");
        public static SymbolAtom LessOrEqualSymbol = SymbolTable.getSymbol("<=");
        public static SymbolAtom DontCallInitBlockSymbol = SymbolTable.getSymbol("dont-call-initblock");
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom WriteDebugSymbol = SymbolTable.getSymbol("write-debug");
        public static SymbolAtom BlockSymbol = SymbolTable.getSymbol("block");
        public static SymbolAtom StatsSymbol = SymbolTable.getSymbol("stats");
        public static SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
        public static SymbolAtom NetModifierSymbol = SymbolTable.getSymbol("net-modifier");
        public static SymbolAtom CParamSymbol = SymbolTable.getSymbol("cparam");
        public static SymbolAtom PercentEmbeddedCommentsSymbol = SymbolTable.getSymbol("%embedded-comments");
        public static SymbolAtom FoundSymbol = SymbolTable.getSymbol("found?");
        public static SymbolAtom SetInsideVisualClassSymbol = SymbolTable.getSymbol("set-inside-visual-class");
        public static SymbolAtom DollarBlockSymbol = SymbolTable.getSymbol("$block");
        public static SymbolAtom VoidSymbol = SymbolTable.getSymbol("$void");
        public static SymbolAtom ComMsWfcCoreComponentHandleSymbol = SymbolTable.getSymbol("com-ms-wfc-core-component-handle");
        public static SymbolAtom ClassInfoSeparationSymbol = SymbolTable.getSymbol("class-info-separation");
        public static SymbolAtom MethodParamListSymbol = SymbolTable.getSymbol("method-param-list");
        public static SymbolAtom ThrowsSymbol = SymbolTable.getSymbol("throws");
        public static SymbolAtom MethodBlockSymbol = SymbolTable.getSymbol("method-block");
        public static SymbolAtom MethodTypeSymbol = SymbolTable.getSymbol("method-type");
        public static SymbolAtom ServletWrongVariablesLogSymbol = SymbolTable.getSymbol("logm-servlet-wrong-variables-manipulation-1198");
        public static SymbolAtom DollarFieldsDeclSymbol = SymbolTable.getSymbol("$fields-decl");
        public static SymbolAtom FieldDeclSymbol = SymbolTable.getSymbol("field-decl");
        public static SymbolAtom FieldsModsSymbol = SymbolTable.getSymbol("fields-mods");
        /// <summary>
        /// $blank-line and $same-line have counterparts elsewhere only in part.
        /// PercentBlankLineSymbol looks up %blank-line, and no %same-line string is looked up in
        /// this class.
        /// </summary>
        public static SymbolAtom BlankLineSymbol = SymbolTable.getSymbol("$blank-line");
        public static SymbolAtom SameLineSymbol = SymbolTable.getSymbol("$same-line");
        public static SymbolAtom CommentSymbol = SymbolTable.getSymbol("comment");
        /// <summary>
        /// The comment-marker characters inside these literals are plain string content. Within C#
        /// quotes they do not begin a comment, so nothing on this line is cut off.
        /// </summary>
        public static SymbolAtom DollarSlashStarSymbol = SymbolTable.getSymbol("$/*");
        public static SymbolAtom DollarTripleSlashSymbol = SymbolTable.getSymbol("$///");
        public static SymbolAtom TransSymbol = SymbolTable.getSymbol("trans");
        public static SymbolAtom StatisticsControlSymbol = SymbolTable.getSymbol("*statistics-control*");
        public static SymbolAtom ResetMethodMustBeImplementedLogSymbol = SymbolTable.getSymbol("logm-reset-method-must-be-implemented-1220");
        /// <summary>
        /// current-class-handle, curr-class-handle in CurrClassHandleSymbol and
        /// current-class-type-handle in CurrentClassTypeHandleSymbol are three different strings,
        /// and therefore three separate lookups despite the similar field names.
        /// </summary>
        public static SymbolAtom CurrentClassHandleSymbol = SymbolTable.getSymbol("current-class-handle");
        public static SymbolAtom NeedsNewModifierSymbol = SymbolTable.getSymbol("needs-new-modifier");
        public static SymbolAtom ResExtendsSymbol = SymbolTable.getSymbol("res-extends");
        public static SymbolAtom ResImplementsSymbol = SymbolTable.getSymbol("res-implements");
        public static SymbolAtom PutCallbackMethodSymbol = SymbolTable.getSymbol("put-callback-method");
        public static SymbolAtom CallbackParamsSymbol = SymbolTable.getSymbol("callback-params");
        public static SymbolAtom IsNullSymbol = SymbolTable.getSymbol("null?");
        public static SymbolAtom OriginalTypesSymbol = SymbolTable.getSymbol("original-types");
        public static SymbolAtom IsEnumeratorSymbol = SymbolTable.getSymbol("is-enumerator");
        public static SymbolAtom EnumeratorBodySymbol = SymbolTable.getSymbol("enumerator-body");
        public static SymbolAtom IsIteratorSymbol = SymbolTable.getSymbol("is-iterator");
        public static SymbolAtom ListOfServletMethodSymbol = SymbolTable.getSymbol("*list-of-servlet-method*");
        public static SymbolAtom ThisInnerClassExistsSymbol = SymbolTable.getSymbol("st+this-innerclass-exists?");
        public static SymbolAtom CurrentStatementSymbol = SymbolTable.getSymbol("*current-statement*");
        public static SymbolAtom DollarStaticSymbol = SymbolTable.getSymbol("$static");
        public static SymbolAtom DollarNewSymbol = SymbolTable.getSymbol("$new");
        public static SymbolAtom DollarAnonymousClassSymbol = SymbolTable.getSymbol("$anonymous-class");
        public static SymbolAtom AnonymousContentSymbol = SymbolTable.getSymbol("anonymous-content");
        public static SymbolAtom FieldContentsSymbol = SymbolTable.getSymbol("field-contents");
        /// <summary>
        /// Decls2Symbol is declared before Decls1Symbol, and Exts2Symbol before Exts1Symbol. The
        /// only effect of that order is the order of the getSymbol calls during type
        /// initialization.
        /// </summary>
        public static SymbolAtom Decls2Symbol = SymbolTable.getSymbol("decls2");
        public static SymbolAtom Decls1Symbol = SymbolTable.getSymbol("decls1");
        public static SymbolAtom CurrentMethodSymbol = SymbolTable.getSymbol("*current-method*");
        public static SymbolAtom DollarStaticBlockSymbol = SymbolTable.getSymbol("$static-block");
        public static SymbolAtom AnonymousParamSymbol = SymbolTable.getSymbol("*anonymous-param*");
        public static SymbolAtom NeedsBasecallSymbol = SymbolTable.getSymbol("needsbasecall");
        public static SymbolAtom AwtGlobalGetModifierVarSymbol = SymbolTable.getSymbol("*awt-global-getmodifier-var*");
        public static SymbolAtom ExpressionNameSymbol = SymbolTable.getSymbol("expression-name");
        /// <summary>
        /// The old- string pairs with *awt-include-getmodifier* on the next line, following the
        /// same spelling pattern as the old- group near the top.
        /// </summary>
        public static SymbolAtom OldAwtIncludeGetModifierSymbol = SymbolTable.getSymbol("old-awt-include-getmodifier");
        public static SymbolAtom AwtIncludeGetModifierSymbol = SymbolTable.getSymbol("*awt-include-getmodifier*");
        public static SymbolAtom TempBodySymbol = SymbolTable.getSymbol("temp-body");
        public static SymbolAtom ClassAttributesSymbol = SymbolTable.getSymbol("class-attributes");
        public static SymbolAtom ParentHandleSymbol = SymbolTable.getSymbol("parent-handle");
        /// <summary>
        /// Many strings from here on end in -handle. The field names shorten the long hyphenated
        /// strings, so the exact string, not the field name, is what has to match.
        /// </summary>
        public static SymbolAtom JavaxBodyTagSupportHandleSymbol = SymbolTable.getSymbol("javax-servlet-jsp-tagext-bodytagsupport-handle");
        public static SymbolAtom JavaxTagSupportHandleSymbol = SymbolTable.getSymbol("javax-servlet-jsp-tagext-tagsupport-handle");
        public static SymbolAtom AppletVarSymbol = SymbolTable.getSymbol("*appletvar*");
        public static SymbolAtom GetNewVarSymbol = SymbolTable.getSymbol("get-new-var");
        public static SymbolAtom AppletVarNameSymbol = SymbolTable.getSymbol("*appletvarname*");
        public static SymbolAtom DollarBooleanSymbol = SymbolTable.getSymbol("$boolean");
        public static SymbolAtom JavaAppletHandleSymbol = SymbolTable.getSymbol("java-applet-applet-handle");
        public static SymbolAtom ComMsWfcUiFormHandleSymbol = SymbolTable.getSymbol("com-ms-wfc-ui-form-handle");
        public static SymbolAtom ComMsWfcUiUserControlHandleSymbol = SymbolTable.getSymbol("com-ms-wfc-ui-usercontrol-handle");
        public static SymbolAtom ClassCannotDeriveDelegateLogSymbol = SymbolTable.getSymbol("logm-class-cannot-derive-of-delegate-1155");
        public static SymbolAtom ImplHandleSymbol = SymbolTable.getSymbol("impl-handle");
        public static SymbolAtom JavaxBodyContentHandleSymbol = SymbolTable.getSymbol("javax-servlet-jsp-tagext-bodycontent-handle");
        public static SymbolAtom JavaxBodyTagHandleSymbol = SymbolTable.getSymbol("javax-servlet-jsp-tagext-bodytag-handle");
        public static SymbolAtom JavaxIterationTagHandleSymbol = SymbolTable.getSymbol("javax-servlet-jsp-tagext-iterationtag-handle");
        public static SymbolAtom JavaxTagHandleSymbol = SymbolTable.getSymbol("javax-servlet-jsp-tagext-tag-handle");
        public static SymbolAtom JavaUtilIteratorHandleSymbol = SymbolTable.getSymbol("java-util-iterator-handle");
        public static SymbolAtom JavaUtilEnumerationHandleSymbol = SymbolTable.getSymbol("java-util-enumeration-handle");
        public static SymbolAtom ImportSegmentSymbol = SymbolTable.getSymbol("*import-segment*");
        /// <summary>
        /// type, type-name, st+get-type, st+get-type-handle, ci-type-handle and handle-&gt;type are
        /// all distinct strings with distinct fields in this catalog.
        /// </summary>
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom CiTypeHandleSymbol = SymbolTable.getSymbol("ci-type-handle");
        public static SymbolAtom ClassInfoBlockSymbol = SymbolTable.getSymbol("class-info-block");
        public static SymbolAtom ClassInfoNameSymbol = SymbolTable.getSymbol("class-info-name");
        public static SymbolAtom ClassInfoModsSymbol = SymbolTable.getSymbol("class-info-mods");
        public static SymbolAtom PercentAttributeSymbol = SymbolTable.getSymbol("%attribute");
        public static SymbolAtom JspSymbol = SymbolTable.getSymbol("$jsp");
        /// <summary>
        /// $abstract, $default-access, $private and $protected keep the $ in the string but not the
        /// Dollar word in the field name. $public and $static, looked up elsewhere, keep the Dollar
        /// word.
        /// </summary>
        public static SymbolAtom AbstractSymbol = SymbolTable.getSymbol("$abstract");
        public static SymbolAtom DefaultAccessSymbol = SymbolTable.getSymbol("$default-access");
        public static SymbolAtom PrivateSymbol = SymbolTable.getSymbol("$private");
        public static SymbolAtom ProtectedSymbol = SymbolTable.getSymbol("$protected");
        public static SymbolAtom ExtendsDirectlyFromAppletSymbol = SymbolTable.getSymbol("extendsdirectlyfromapplet");
        public static SymbolAtom IncludeAppletMethodsSymbol = SymbolTable.getSymbol("include-applet-methods");
        public static SymbolAtom BodySymbol = SymbolTable.getSymbol("body");
        public static SymbolAtom ProcessDeclarationsSymbol = SymbolTable.getSymbol("process-declarations");
        public static SymbolAtom TempTransBodySymbol = SymbolTable.getSymbol("temp-trans-body");
        public static SymbolAtom ModifSpecialAppletMethodsSymbol = SymbolTable.getSymbol("modif-specialapplet-methods");
        public static SymbolAtom ModifGetParameterSymbol = SymbolTable.getSymbol("modif-getparameter");
        public static SymbolAtom InsertLocalClassSymbol = SymbolTable.getSymbol("insert-localclass");
        public static SymbolAtom PropertyTypeSymbol = SymbolTable.getSymbol("property-type");
        public static SymbolAtom DollarParamSymbol = SymbolTable.getSymbol("$param");
        public static SymbolAtom PercentPropertySymbol = SymbolTable.getSymbol("%property");
        public static SymbolAtom PercentPublicSymbol = SymbolTable.getSymbol("%public");
        public static SymbolAtom PercentGetPropertySymbol = SymbolTable.getSymbol("%get-property");
        public static SymbolAtom PercentReturnSymbol = SymbolTable.getSymbol("%return");
        public static SymbolAtom ToExpressionSymbol = SymbolTable.getSymbol("to-expression");
        public static SymbolAtom BodyInitializeCompSymbol = SymbolTable.getSymbol("body-initialize-comp");
        public static SymbolAtom DollarThisSymbol = SymbolTable.getSymbol("$this");
        public static SymbolAtom CollectAddHandlersInfoSymbol = SymbolTable.getSymbol("collect-add-handlers-info");
        public static SymbolAtom PercentFalseSymbol = SymbolTable.getSymbol("%false");
        public static SymbolAtom AxProcessSymbol = SymbolTable.getSymbol("ax-process");
        public static SymbolAtom Decls1AuxSymbol = SymbolTable.getSymbol("decls1-aux");
        public static SymbolAtom MembersSymbol = SymbolTable.getSymbol("members");
        /// <summary>
        /// These % forms differ from the $ forms in DollarSlashStarSymbol and
        /// DollarTripleSlashSymbol only by their first character, which makes them different lookup
        /// strings.
        /// </summary>
        public static SymbolAtom PercentSlashStarSymbol = SymbolTable.getSymbol("%/*");
        public static SymbolAtom PercentTripleSlashSymbol = SymbolTable.getSymbol("%///");
        /// <summary>
        /// The segment- strings, together with empty-segment?, map-segment and segment-includes?,
        /// are separate names. IsEmptySegmentSymbol moves the query from the string's start to an
        /// Is prefix on the field.
        /// </summary>
        public static SymbolAtom SegmentFirstSymbol = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom SegmentRestSymbol = SymbolTable.getSymbol("segment-rest");
        public static SymbolAtom IsEmptySegmentSymbol = SymbolTable.getSymbol("empty-segment?");
        public static SymbolAtom SegmentLengthSymbol = SymbolTable.getSymbol("segment-length");
        public static SymbolAtom InsertDefaultValueSymbol = SymbolTable.getSymbol("insert-default-value");
        public static SymbolAtom NeedRenameSymbol = SymbolTable.getSymbol("need-rename");
        public static SymbolAtom SegmentFlattenSymbol = SymbolTable.getSymbol("segment-flatten");
        public static SymbolAtom AuxResExtSymbol = SymbolTable.getSymbol("aux-res-ext");
        public static SymbolAtom CutExtendsSymbol = SymbolTable.getSymbol("cut-extends");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom TempSymbol = SymbolTable.getSymbol("temp");
        /// <summary>
        /// This is the one place where a trailing question mark in the string is shown as a Query
        /// suffix on the field. The bare implements string is looked up by ImplementsSymbol.
        /// </summary>
        public static SymbolAtom ImplementsQuerySymbol = SymbolTable.getSymbol("st+implements?");
        public static SymbolAtom PercentExtendsSymbol = SymbolTable.getSymbol("%extends");
        public static SymbolAtom ImpSymbol = SymbolTable.getSymbol("imp");
        public static SymbolAtom CutImplementsSymbol = SymbolTable.getSymbol("cut-implements");
        public static SymbolAtom SegmentIncludesSymbol = SymbolTable.getSymbol("segment-includes?");
        public static SymbolAtom PercentIfSymbol = SymbolTable.getSymbol("%if");
        public static SymbolAtom SegmentMinusSymbol = SymbolTable.getSymbol("segment-minus");
        public static SymbolAtom ParentClassnameSymbol = SymbolTable.getSymbol("parent-classname");
        public static SymbolAtom ModifTranslatedBodySymbol = SymbolTable.getSymbol("modif-translated-body");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallbackAnswerSymbol = SymbolTable.getSymbol("callback-answer");
        public static SymbolAtom GetClassPackageSymbol = SymbolTable.getSymbol("st+get-class-package");
        public static SymbolAtom GetHandleSymbol = SymbolTable.getSymbol("get-handle");
        public static SymbolAtom IsFromUserSymbol = SymbolTable.getSymbol("st+is-from-user?");
        public static SymbolAtom HandleToTypeSymbol = SymbolTable.getSymbol("handle->type");
        public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("param");
        public static SymbolAtom GetOriginalParamTypesSymbol = SymbolTable.getSymbol("st+get-original-param-types");
        public static SymbolAtom GetMethodByNameSymbol = SymbolTable.getSymbol("st+get-method-by-name");
        public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("st+get-type");
        public static SymbolAtom PercentIntegerSymbol = SymbolTable.getSymbol("%integer");
        public static SymbolAtom OriginalTypeSymbol = SymbolTable.getSymbol("original-type");
        /// <summary>
        /// The string has both surrounding asterisks and a question mark, and the field drops them
        /// all. Similar shapes appear in IsProfilingGetSetSymbol and IsProfilingSymbol.
        /// </summary>
        public static SymbolAtom IsServletSymbol = SymbolTable.getSymbol("*is-servlet?*");
        public static SymbolAtom ServletClassSymbol = SymbolTable.getSymbol("*servlet-class*");
        public static SymbolAtom DirectServletSymbol = SymbolTable.getSymbol("directservlet");
        public static SymbolAtom GetParentSymbol = SymbolTable.getSymbol("get-parent");
        public static SymbolAtom ServletModifMethodSymbol = SymbolTable.getSymbol("servlet-modif-method");
        public static SymbolAtom FinalModifTranslatedBodySymbol = SymbolTable.getSymbol("final-modif-translated-body");
        public static SymbolAtom JavaLangRunnableHandleSymbol = SymbolTable.getSymbol("java-lang-runnable-handle");
        public static SymbolAtom IsProfilingGetSetSymbol = SymbolTable.getSymbol("*is-profiling-get-set?*");
        public static SymbolAtom BuildPropertySymbol = SymbolTable.getSymbol("build-property");
        public static SymbolAtom AnalizeClassInfoSymbol = SymbolTable.getSymbol("analize-class-info");
        public static SymbolAtom PercentNoBodySymbol = SymbolTable.getSymbol("%no-body");
        public static SymbolAtom PercentDelegateSymbol = SymbolTable.getSymbol("%delegate");
        /// <summary>
        /// Exts2 is declared before Exts1, which only affects the order of the two lookups.
        /// </summary>
        public static SymbolAtom Exts2Symbol = SymbolTable.getSymbol("exts2");
        public static SymbolAtom Exts1Symbol = SymbolTable.getSymbol("exts1");
        public static SymbolAtom SectionNameSymbol = SymbolTable.getSymbol("section-name");
        public static SymbolAtom ReturnTypeSymbol = SymbolTable.getSymbol("return-type");
        public static SymbolAtom DollarInstanceBlockSymbol = SymbolTable.getSymbol("$instance-block");
        public static SymbolAtom PercentSerializableSymbol = SymbolTable.getSymbol("%serializable");
        public static SymbolAtom MakeHashSymbol = SymbolTable.getSymbol("makehash");
        public static SymbolAtom ElseSymbol = SymbolTable.getSymbol("else");
        public static SymbolAtom ApplyAddHandlersInfoSymbol = SymbolTable.getSymbol("apply-add-handlers-info");
        public static SymbolAtom DeclarationsSymbol = SymbolTable.getSymbol("declarations");
        public static SymbolAtom IncludeEventModifierMethodsSymbol = SymbolTable.getSymbol("include-event-modifier-methods");
        public static SymbolAtom ExtractJavaDocsCommentsSymbol = SymbolTable.getSymbol("extract-java-docs-comments-of-method-body");
        public static SymbolAtom ToFieldDeclSymbol = SymbolTable.getSymbol("to-field-decl");
        public static SymbolAtom AddAttributeToEventsSymbol = SymbolTable.getSymbol("add-attribute-to-events");
        public static SymbolAtom AddAttributeToPropertiesSymbol = SymbolTable.getSymbol("add-attribute-to-properties");
        public static SymbolAtom InsertDisposeMethodForUserControlsSymbol = SymbolTable.getSymbol("insert-dispose-method-for-user-controls");
        public static SymbolAtom UserControlRegisterFunctionsSymbol = SymbolTable.getSymbol("user-control-register-functions");
        public static SymbolAtom ComRegisterSymbol = SymbolTable.getSymbol("*com-register*");
        public static SymbolAtom FixVolatileDeclsSymbol = SymbolTable.getSymbol("fix-volatile-decls");
        public static SymbolAtom VolatileVarsSymbol = SymbolTable.getSymbol("*volatile-vars*");
        public static SymbolAtom TlSymbol = SymbolTable.getSymbol("tl");
        public static SymbolAtom VjClassDeclSymbol = SymbolTable.getSymbol("vj-class-decl");
        public static SymbolAtom HeadSymbol = SymbolTable.getSymbol("head");
        public static SymbolAtom PercentImportSymbol = SymbolTable.getSymbol("%import");
        public static SymbolAtom IsJspClassSymbol = SymbolTable.getSymbol("*is-jsp-class*");
        public static SymbolAtom RenameIfNeededSymbol = SymbolTable.getSymbol("rename-if-needed");
        public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
        public static SymbolAtom DollarPublicSymbol = SymbolTable.getSymbol("$public");
        public static SymbolAtom MethodSymbol = SymbolTable.getSymbol("method");
        public static SymbolAtom NewModsSymbol = SymbolTable.getSymbol("new-mods");
        public static SymbolAtom ModsSymbol = SymbolTable.getSymbol("mods");
        public static SymbolAtom CbackHandleSymbol = SymbolTable.getSymbol("cback-handle");
        /// <summary>
        /// curr-class-handle is a shorter spelling than current-class-handle in
        /// CurrentClassHandleSymbol, so the two fields hold lookups of different names.
        /// </summary>
        public static SymbolAtom CurrClassHandleSymbol = SymbolTable.getSymbol("curr-class-handle");
        public static SymbolAtom BaseSymbol = SymbolTable.getSymbol("base");
        public static SymbolAtom VarsSymbol = SymbolTable.getSymbol("vars");
        public static SymbolAtom PercentConstructorSymbol = SymbolTable.getSymbol("%constructor");
        public static SymbolAtom PercentBlankLineSymbol = SymbolTable.getSymbol("%blank-line");
        public static SymbolAtom PercentConstantExpressionSymbol = SymbolTable.getSymbol("%constant-expression");
        /// <summary>
        /// The caret is part of the string, which makes this lookup differ from the plain t looked
        /// up by TSymbol.
        /// </summary>
        public static SymbolAtom CaretTSymbol = SymbolTable.getSymbol("^t");
        public static SymbolAtom FindDefaultValuesSymbol = SymbolTable.getSymbol("find-default-values");
        public static SymbolAtom NeedRenameQuerySymbol = SymbolTable.getSymbol("need-rename?");
        public static SymbolAtom RenameExtendsCallbackClassSymbol = SymbolTable.getSymbol("rename-extends-callback-class");
        public static SymbolAtom PercentImplementsSymbol = SymbolTable.getSymbol("%implements");
        public static SymbolAtom PercentNullSymbol = SymbolTable.getSymbol("%null");
        public static SymbolAtom JavaLangThreadHandleSymbol = SymbolTable.getSymbol("java-lang-thread-handle");
        public static SymbolAtom CallbackReturnSymbol = SymbolTable.getSymbol("callback-return");
        public static SymbolAtom PercentTempBlockSymbol = SymbolTable.getSymbol("%temp-block");
        public static SymbolAtom AddSupportSymbol = SymbolTable.getSymbol("add-support");
        public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
        public static SymbolAtom StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom PercentClassSymbol = SymbolTable.getSymbol("%class");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom ImplSymbol = SymbolTable.getSymbol("impl");
        /// <summary>
        /// This starred name extends *current-class-name* with a longer suffix. The two are
        /// separate lookups, so updating one field does nothing to the other.
        /// </summary>
        public static SymbolAtom CurrentClassNameLogSymbol = SymbolTable.getSymbol("*current-class-name-for-log-instructions*");
        public static SymbolAtom CurrentSectionSymbol = SymbolTable.getSymbol("*current-section*");
        public static SymbolAtom CurrentPackageNameSymbol = SymbolTable.getSymbol("*current-package-name*");
        public static SymbolAtom CurrentClassNameSymbol = SymbolTable.getSymbol("*current-class-name*");
        public static SymbolAtom PercentStaticSymbol = SymbolTable.getSymbol("%static");
        public static SymbolAtom ASymbol = SymbolTable.getSymbol("a");
        public static SymbolAtom MethodNameSymbol = SymbolTable.getSymbol("method-name");
        public static SymbolAtom PercentUpgradeTodoSymbol = SymbolTable.getSymbol("%upgrade-todo");
        public static SymbolAtom PrintWarningSymbol = SymbolTable.getSymbol("print-warning");
        /// <summary>
        /// The double-slash strings come in % and $ forms, in this field and the next. Like the
        /// other comment-marker literals, they are plain characters inside quotes.
        /// </summary>
        public static SymbolAtom PercentDoubleSlashSymbol = SymbolTable.getSymbol("%//");
        public static SymbolAtom DollarDoubleSlashSymbol = SymbolTable.getSymbol("$//");
        public static SymbolAtom SSymbol = SymbolTable.getSymbol("s");
        public static SymbolAtom ResBodyInitializedCompSymbol = SymbolTable.getSymbol("res-body-initialized-comp");
        public static SymbolAtom MethodModsSymbol = SymbolTable.getSymbol("method-mods");
        public static SymbolAtom SuppThreadClassSymbol = SymbolTable.getSymbol("supp-threadclass");
        public static SymbolAtom SuppIThreadRunnableSymbol = SymbolTable.getSymbol("supp-ithreadrunnable");
        public static SymbolAtom EnclosingInstanceMethodSymbol = SymbolTable.getSymbol("enclosinginstance-method");
        public static SymbolAtom ProfilerSymbol = SymbolTable.getSymbol("*profiler*");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom IsProfilingSymbol = SymbolTable.getSymbol("*is-profiling?*");
        public static SymbolAtom GetLeftSideSymbol = SymbolTable.getSymbol("get-left-side");
        public static SymbolAtom GetRightSideSymbol = SymbolTable.getSymbol("get-right-side");
        public static SymbolAtom InitStatsSymbol = SymbolTable.getSymbol("init-stats");
        public static SymbolAtom FinishStatsSymbol = SymbolTable.getSymbol("finish-stats");
        /// <summary>
        /// %id and %dot are distinct from $id and $dot, looked up by DollarIdSymbol and
        /// DollarDotSymbol near the end of the class.
        /// </summary>
        public static SymbolAtom PercentIdSymbol = SymbolTable.getSymbol("%id");
        public static SymbolAtom PercentDotSymbol = SymbolTable.getSymbol("%dot");
        public static SymbolAtom AddClassExtraMethodSymbol = SymbolTable.getSymbol("add-class-extra-method");
        public static SymbolAtom CurrentClassSymbol = SymbolTable.getSymbol("*current-class*");
        public static SymbolAtom PercentMethodSymbol = SymbolTable.getSymbol("%method");
        public static SymbolAtom PercentVoidSymbol = SymbolTable.getSymbol("%void");
        public static SymbolAtom PercentArgsSymbol = SymbolTable.getSymbol("%args");
        public static SymbolAtom PercentVariableSymbol = SymbolTable.getSymbol("%variable");
        public static SymbolAtom PercentVarSymbol = SymbolTable.getSymbol("%var");
        public static SymbolAtom PercentSeqSymbol = SymbolTable.getSymbol("%seq");
        public static SymbolAtom PercentEqualsSymbol = SymbolTable.getSymbol("%=");
        public static SymbolAtom PercentPrivateSymbol = SymbolTable.getSymbol("%private");
        public static SymbolAtom S3Symbol = SymbolTable.getSymbol("s3");
        public static SymbolAtom PercentCallSymbol = SymbolTable.getSymbol("%call");
        public static SymbolAtom PercentParamSymbol = SymbolTable.getSymbol("%param");
        public static SymbolAtom ProcessThreadSymbol = SymbolTable.getSymbol("process-thread");
        public static SymbolAtom TranslatedBodySymbol = SymbolTable.getSymbol("translated-body");
        public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
        public static SymbolAtom ModifSymbol = SymbolTable.getSymbol("modif");
        public static SymbolAtom RetSymbol = SymbolTable.getSymbol("ret");
        public static SymbolAtom ProcessRunnableSymbol = SymbolTable.getSymbol("process-runnable");
        /// <summary>
        /// $class-decl sits alongside $interface-decl and $method-decl, looked up earlier under
        /// fields without the Dollar word, while this field keeps it.
        /// </summary>
        public static SymbolAtom DollarClassDeclSymbol = SymbolTable.getSymbol("$class-decl");
        public static SymbolAtom DoubleDollarImplementsSymbol = SymbolTable.getSymbol("$$implements");
        public static SymbolAtom DollarDotSymbol = SymbolTable.getSymbol("$dot");
        public static SymbolAtom DollarIdSymbol = SymbolTable.getSymbol("$id");
        public static SymbolAtom PercentVirtualSymbol = SymbolTable.getSymbol("%virtual");
        public static SymbolAtom PercentFieldsDeclSymbol = SymbolTable.getSymbol("%fields-decl");
        public static SymbolAtom PercentFieldDeclSymbol = SymbolTable.getSymbol("%field-decl");
        public static SymbolAtom CallSymbol = SymbolTable.getSymbol("call");
        public static SymbolAtom ClassSymbol = SymbolTable.getSymbol("class");
        /// <summary>
        /// The longest lookup string in the class. It combines surrounding asterisks with a
        /// hyphenated phrase, and the field name drops the asterisks.
        /// </summary>
        public static SymbolAtom InheritsFromCallbackSymbol = SymbolTable.getSymbol("*inherits-from-callback-and-inside-package-win32*");
        /// <summary>
        /// This is the last initializer. Any field added after it becomes the final getSymbol call
        /// that type initialization performs.
        /// </summary>
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
    }
}
