/*
 * Looks up a fixed list of names through SymbolTable.getSymbol and keeps each returned SymbolAtom
 * in a public static field, so other code can read a field instead of repeating the lookup with
 * the same text. All the work is done by the field initializers, which run in declaration order
 * inside the type initializer before any of these fields is first read. The class has no methods,
 * constructors or instance state, and the static fields are the only state it shares. No call
 * order is needed beyond that: reading any one field is enough to have every field filled in.
 */
namespace Zenletia.Evaluator.FieldDeclarations {
    using Symbol = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
    using SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;
    using Zenletia.Kablok.Runtime;
    /// <summary>
    /// With no explicit static constructor, the runtime may run the initializers below at any
    /// moment up to the first read of one of these fields, so code must not rely on exactly when
    /// getSymbol is called. If any one of those calls throws, the type stays uninitialized. Every
    /// later access to any field of SymbolRegistry then raises TypeInitializationException, not
    /// just access to the field whose lookup failed.
    /// </summary>
    public class SymbolRegistry {
        /// <summary>
        /// The fields are public, static and not readonly, so an assignment anywhere replaces the
        /// atom for every reader after it. The value set here holds only until such an assignment.
        /// Every initializer passes exact text, and characters such as the st+ prefix and the
        /// trailing ? in this one are part of that text.
        /// </summary>
        public static Symbol InheritsSymbol = SymbolTable.getSymbol("st+inherits?");
        /// <summary>
        /// Field names and requested text are independent. Renaming a field changes only C#
        /// references, while editing a string asks getSymbol for a different name. Compare
        /// PutHashSymbol near the end, which requests puthash.
        /// </summary>
        public static Symbol GetHashSymbol = SymbolTable.getSymbol("gethash");
        public static Symbol DoubleModifiersSymbol = SymbolTable.getSymbol("$$modifiers");
        /// <summary>
        /// ModifiersSymbol requests modifiers while DoubleModifiersSymbol above requests
        /// $$modifiers, so the texts differ only by the leading dollar signs. The same holds for
        /// other near pairs below, such as NewModifiersSymbol and NewModifsSymbol, so check the
        /// string rather than the field name before swapping one for another.
        /// </summary>
        public static Symbol ModifiersSymbol = SymbolTable.getSymbol("modifiers");
        public static Symbol AxHostHandleSymbol = SymbolTable.getSymbol("com-ms-wfc-ui-axhost-handle");
        public static Symbol ItemsSymbol = SymbolTable.getSymbol("items");
        public static Symbol ListSymbol = SymbolTable.getSymbol("list");
        /// <summary>
        /// The surrounding asterisks are part of the requested text, here and in the other starred
        /// names such as *current-class-ref* and *inside-function*. Dropping them requests a
        /// different name.
        /// </summary>
        public static Symbol TempJspFieldsContainerSymbol = SymbolTable.getSymbol("*temp-jspfields-container*");
        public static Symbol KeySymbol = SymbolTable.getSymbol("key");
        public static Symbol EqualSymbol = SymbolTable.getSymbol("equal?");
        /// <summary>
        /// Step1Symbol to Step4Symbol request the short texts s1 to s4 and are declared out of
        /// order, as are M1Symbol to M6Symbol. A line's position affects only when its getSymbol
        /// call runs during initialization, not the text it requests.
        /// </summary>
        public static Symbol Step3Symbol = SymbolTable.getSymbol("s3");
        public static Symbol InsideVisualClassSymbol = SymbolTable.getSymbol("inside-visual-class");
        public static Symbol InitNewBlockSymbol = SymbolTable.getSymbol("init-new-block");
        public static Symbol GetVarHandleSymbol = SymbolTable.getSymbol("st+get-var-handle");
        public static Symbol CloseBlockSymbol = SymbolTable.getSymbol("close-block");
        public static Symbol FieldDeclsSymbol = SymbolTable.getSymbol("field-decls");
        /// <summary>
        /// The dollar sign is part of the text: ClassDeclSymbol asks for $class-decl, not
        /// class-decl. The same applies to ConstSymbol, SuperSymbol, FinalSymbol and the other
        /// $-prefixed names below.
        /// </summary>
        public static Symbol ClassDeclSymbol = SymbolTable.getSymbol("$class-decl");
        public static Symbol M6Symbol = SymbolTable.getSymbol("m6");
        public static Symbol M4Symbol = SymbolTable.getSymbol("m4");
        public static Symbol CurrentClassRefSymbol = SymbolTable.getSymbol("*current-class-ref*");
        public static Symbol InsideFunctionSymbol = SymbolTable.getSymbol("*inside-function*");
        public static Symbol InsideInterfaceSymbol = SymbolTable.getSymbol("*inside-interface*");
        public static Symbol Step2Symbol = SymbolTable.getSymbol("s2");
        public static Symbol InnerClassStackCompleteSymbol = SymbolTable.getSymbol("*inner-class-stack-complete*");
        public static Symbol ANameSymbol = SymbolTable.getSymbol("a-name");
        public static Symbol ConstSymbol = SymbolTable.getSymbol("$const");
        public static Symbol StaticBlocksSymbol = SymbolTable.getSymbol("*static-blocks*");
        public static Symbol InstanceBlocksSymbol = SymbolTable.getSymbol("*instance-blocks*");
        public static Symbol SetContextClassificationSymbol = SymbolTable.getSymbol("set-context-classification");
        public static Symbol TypeNameSymbol = SymbolTable.getSymbol("type-name");
        public static Symbol EpairSymbol = SymbolTable.getSymbol("epair");
        public static Symbol VjRegularVarSymbol = SymbolTable.getSymbol("vj-regular-var");
        public static Symbol SuperSymbol = SymbolTable.getSymbol("$super");
        public static Symbol HeaderCommentsSymbol = SymbolTable.getSymbol("header-comments");
        public static Symbol NewArraySymbol = SymbolTable.getSymbol("$new-array");
        /// <summary>
        /// ${} is an ordinary string literal here. Without a leading $ on the literal, C# gives the
        /// braces no interpolation meaning, so getSymbol receives the three characters $, { and }.
        /// </summary>
        public static Symbol DollarBraceSymbol = SymbolTable.getSymbol("${}");
        public static Symbol VjConstantSymbol = SymbolTable.getSymbol("vj-constant");
        public static Symbol VjThisInitSymbol = SymbolTable.getSymbol("vj-this-init");
        public static Symbol AddFooterCommentsSymbol = SymbolTable.getSymbol("add-footer-comments");
        public static Symbol GetFooterCommentsSymbol = SymbolTable.getSymbol("get-footer-comments");
        public static Symbol Step1Symbol = SymbolTable.getSymbol("s1");
        public static Symbol ResultSymbol = SymbolTable.getSymbol("result");
        public static Symbol DataSymbol = SymbolTable.getSymbol("data");
        public static Symbol AddVisualInitializationsSymbol = SymbolTable.getSymbol("add-visual-initializations");
        public static Symbol InitsSymbol = SymbolTable.getSymbol("inits");
        public static Symbol VjConstantExpressionSymbol = SymbolTable.getSymbol("vj-constant-expression");
        public static Symbol ApplyChangesSymbol = SymbolTable.getSymbol("apply-changes");
        public static Symbol AddPreStatsSymbol = SymbolTable.getSymbol("add-pre-stats");
        public static Symbol SetFieldDeclsSymbol = SymbolTable.getSymbol("set-field-decls");
        /// <summary>
        /// Operator-like texts such as -&gt; here and + below are passed to getSymbol like any
        /// other name. Nothing in this class parses or evaluates them.
        /// </summary>
        public static Symbol ArrowSymbol = SymbolTable.getSymbol("->");
        public static Symbol NewNameSymbol = SymbolTable.getSymbol("new-name");
        public static Symbol InsertAxVariableSymbol = SymbolTable.getSymbol("insert-axvariable");
        public static Symbol FinalSymbol = SymbolTable.getSymbol("$final");
        public static Symbol PreProcessSymbol = SymbolTable.getSymbol("pre-process");
        public static Symbol PlusSymbol = SymbolTable.getSymbol("+");
        public static Symbol GetCompleteNameSymbol = SymbolTable.getSymbol("get-complete-name");
        public static Symbol M1Symbol = SymbolTable.getSymbol("m1");
        public static Symbol PreProcessObjectSymbol = SymbolTable.getSymbol("pre-process-object");
        public static Symbol P1Symbol = SymbolTable.getSymbol("p1");
        public static Symbol P2Symbol = SymbolTable.getSymbol("p2");
        /// <summary>
        /// The percent sign is part of the text and separates otherwise equal names.
        /// PercentFieldDeclSymbol asks for %field-decl while FieldDeclSymbol asks for $field-decl,
        /// and PercentThisSymbol asks for %this while ThisSymbol asks for $this.
        /// </summary>
        public static Symbol TempBlockSymbol = SymbolTable.getSymbol("%temp-block");
        /// <summary>
        /// GetTypeHandleSymbol requests st+get-type-handle, while GetTypeHandleCompleteSymbol, the
        /// last field, requests st+get-type-handle-complete. These are two separate requests with
        /// different text.
        /// </summary>
        public static Symbol GetTypeHandleSymbol = SymbolTable.getSymbol("st+get-type-handle");
        public static Symbol DeclsSymbol = SymbolTable.getSymbol("decls");
        public static Symbol IsJspClassSymbol = SymbolTable.getSymbol("*is-jsp-class*");
        public static Symbol RenameIfNeededSymbol = SymbolTable.getSymbol("rename-if-needed");
        public static Symbol ParamsSymbol = SymbolTable.getSymbol("params");
        public static Symbol StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*");
        public static Symbol SetModifiersSymbol = SymbolTable.getSymbol("set-modifiers");
        public static Symbol ModsSymbol = SymbolTable.getSymbol("mods");
        public static Symbol NewModifiersSymbol = SymbolTable.getSymbol("new-modifiers");
        public static Symbol DllCallbackHandleSymbol = SymbolTable.getSymbol("com-ms-dll-callback-handle");
        public static Symbol ExpSymbol = SymbolTable.getSymbol("exp");
        public static Symbol RestSymbol = SymbolTable.getSymbol("rest");
        public static Symbol CSharpSymbol = SymbolTable.getSymbol("csharp");
        public static Symbol VjBodyDeclSymbol = SymbolTable.getSymbol("vj-body-decl");
        public static Symbol StringPredicateSymbol = SymbolTable.getSymbol("string?");
        public static Symbol GroupDeclsSymbol = SymbolTable.getSymbol("group-decls");
        public static Symbol LineSymbol = SymbolTable.getSymbol("line");
        public static Symbol IndexSymbol = SymbolTable.getSymbol("index");
        public static Symbol InsertElemSymbol = SymbolTable.getSymbol("insert-elem");
        public static Symbol NDimsSymbol = SymbolTable.getSymbol("n-dims");
        public static Symbol DeclSymbol = SymbolTable.getSymbol("decl");
        public static Symbol PatternFieldDeclsSymbol = SymbolTable.getSymbol("pattern-field-decls");
        public static Symbol CurrentClassNameSymbol = SymbolTable.getSymbol("*current-class-name*");
        public static Symbol StringAppendSymbol = SymbolTable.getSymbol("string-append");
        /// <summary>
        /// Three close texts appear in this class: FieldsDeclSymbol asks for $fields-decl,
        /// PercentFieldsDeclSymbol for %fields-decl and FieldDeclsSymbol for field-decls. Only the
        /// exact string decides which name is requested.
        /// </summary>
        public static Symbol FieldsDeclSymbol = SymbolTable.getSymbol("$fields-decl");
        public static Symbol NewModifsSymbol = SymbolTable.getSymbol("new-modifs");
        public static Symbol NewFieldDeclsSymbol = SymbolTable.getSymbol("new-field-decls");
        public static Symbol PreProcessServletFieldsSymbol = SymbolTable.getSymbol("pre-process-servlet-fields");
        public static Symbol TNameSymbol = SymbolTable.getSymbol("t-name");
        public static Symbol TypeDimsSymbol = SymbolTable.getSymbol("type-dims");
        /// <summary>
        /// The requested text begins with logm and ends with -1003, both part of the string as
        /// written. The Log and 1003 in the field name only mirror it. The same form holds for
        /// LogInitExpMoved1005Symbol and LogFieldConvertedToStatic1191Symbol.
        /// </summary>
        public static Symbol LogDeclChanged1003Symbol = SymbolTable.getSymbol("logm-decl-changed-1003");
        public static Symbol HasFinalModifierSymbol = SymbolTable.getSymbol("*has-final-modifier*");
        public static Symbol TypeSymbol = SymbolTable.getSymbol("type");
        /// <summary>
        /// HasStaticFinalModifierSymbol requests *has-static-final-modifier*. This is separate text
        /// from the *has-final-modifier* requested just above and the *has-static-modifier*
        /// requested further down.
        /// </summary>
        public static Symbol HasStaticFinalModifierSymbol = SymbolTable.getSymbol("*has-static-final-modifier*");
        public static Symbol ATypeSymbol = SymbolTable.getSymbol("a-type");
        /// <summary>
        /// NDims2Symbol requests n-dims2, which is distinct text from the n-dims requested by
        /// NDimsSymbol. The trailing digit is part of the name.
        /// </summary>
        public static Symbol NDims2Symbol = SymbolTable.getSymbol("n-dims2");
        public static Symbol ArrayModifierSymbol = SymbolTable.getSymbol("$array-modifier");
        public static Symbol TransientSymbol = SymbolTable.getSymbol("$transient");
        public static Symbol PrintWarningSymbol = SymbolTable.getSymbol("print-warning");
        public static Symbol M3Symbol = SymbolTable.getSymbol("m3");
        public static Symbol FNameSymbol = SymbolTable.getSymbol("f-name");
        public static Symbol ValueSymbol = SymbolTable.getSymbol("value");
        public static Symbol TheInitialExpressionSymbol = SymbolTable.getSymbol("the-initial-expression");
        public static Symbol F1Symbol = SymbolTable.getSymbol("f1");
        public static Symbol CommentsSymbol = SymbolTable.getSymbol("comments");
        public static Symbol GetHeaderCommentsSymbol = SymbolTable.getSymbol("get-header-comments");
        public static Symbol FooterCommentsSymbol = SymbolTable.getSymbol("footer-comments");
        /// <summary>
        /// NullSymbol requests $null while NullPredicateSymbol requests null?. Likewise,
        /// ShadowsSymbol and ShadowsPredicateSymbol below request $shadows and shadows?, so the
        /// prefix or suffix alone separates each pair.
        /// </summary>
        public static Symbol NullSymbol = SymbolTable.getSymbol("$null");
        public static Symbol ExpSearchSymbol = SymbolTable.getSymbol("exp-search");
        public static Symbol StaticSymbol = SymbolTable.getSymbol("$static");
        public static Symbol NewSymbol = SymbolTable.getSymbol("$new");
        public static Symbol MoveSymbol = SymbolTable.getSymbol("move");
        public static Symbol RestBlocksSymbol = SymbolTable.getSymbol("rest-blocks");
        public static Symbol VjExpressionSymbol = SymbolTable.getSymbol("vj-expression");
        public static Symbol OldStaticScopeSymbol = SymbolTable.getSymbol("old-static-scope");
        public static Symbol InsideStaticScopeSymbol = SymbolTable.getSymbol("*inside-static-scope*");
        public static Symbol ShadowsSymbol = SymbolTable.getSymbol("$shadows");
        public static Symbol ShadowsPredicateSymbol = SymbolTable.getSymbol("shadows?");
        public static Symbol TypeHandleSymbol = SymbolTable.getSymbol("type-handle");
        public static Symbol CallbackNewNameSymbol = SymbolTable.getSymbol("callback-new-name");
        public static Symbol ExpressionNameSymbol = SymbolTable.getSymbol("expression-name");
        public static Symbol TempInsideVisualClassSymbol = SymbolTable.getSymbol("temp-inside-visual-class");
        public static Symbol BlockOptSymbol = SymbolTable.getSymbol("block-opt");
        public static Symbol CompleteConstructorNameSymbol = SymbolTable.getSymbol("complete-constructor-name");
        public static Symbol InstanceNameSymbol = SymbolTable.getSymbol("instance-name");
        public static Symbol HashResultSymbol = SymbolTable.getSymbol("hash-result");
        public static Symbol DefaultValuesSymbol = SymbolTable.getSymbol("*default-values*");
        public static Symbol TrioSymbol = SymbolTable.getSymbol("trio");
        public static Symbol PropertySymbol = SymbolTable.getSymbol("property");
        public static Symbol GetNewVarSymbol = SymbolTable.getSymbol("get-new-var");
        public static Symbol IsVisualComponentTypeSymbol = SymbolTable.getSymbol("st+is-visual-component-type?");
        public static Symbol LogInitExpMoved1005Symbol = SymbolTable.getSymbol("logm-init-exp-moved-1005");
        public static Symbol InsideFlowControlStatementSymbol = SymbolTable.getSymbol("*inside-flow-control-statement*");
        public static Symbol ValuesSymbol = SymbolTable.getSymbol("values");
        public static Symbol RemoveParenSymbol = SymbolTable.getSymbol("remove-paren");
        /// <summary>
        /// The text is just the two characters $ and ?. It is distinct from the $-prefixed words
        /// around it and from the ? suffix of the predicate names.
        /// </summary>
        public static Symbol QuestionSymbol = SymbolTable.getSymbol("$?");
        public static Symbol ParenthesisSymbol = SymbolTable.getSymbol("$parenthesis");
        public static Symbol PercentThisSymbol = SymbolTable.getSymbol("%this");
        public static Symbol ForceTypeSymbol = SymbolTable.getSymbol("force-type");
        public static Symbol InitializerSymbol = SymbolTable.getSymbol("initializer");
        public static Symbol VjVariableDeclSymbol = SymbolTable.getSymbol("vj-variable-decl");
        public static Symbol BagSymbol = SymbolTable.getSymbol("bag");
        public static Symbol ImportSegmentSymbol = SymbolTable.getSymbol("*import-segment*");
        public static Symbol PercentImportSymbol = SymbolTable.getSymbol("%import");
        public static Symbol NullPredicateSymbol = SymbolTable.getSymbol("null?");
        public static Symbol ServletChangeIncludeDeclSymbol = SymbolTable.getSymbol("servlet-change-include-decl");
        public static Symbol DefaultAccessSymbol = SymbolTable.getSymbol("$default-access");
        public static Symbol PrivateSymbol = SymbolTable.getSymbol("$private");
        public static Symbol ProtectedSymbol = SymbolTable.getSymbol("$protected");
        public static Symbol M2Symbol = SymbolTable.getSymbol("m2");
        public static Symbol XSymbol = SymbolTable.getSymbol("x");
        public static Symbol PublicSymbol = SymbolTable.getSymbol("$public");
        public static Symbol NameSymbol = SymbolTable.getSymbol("name");
        public static Symbol ReadonlySymbol = SymbolTable.getSymbol("$readonly");
        public static Symbol ThisSymbol = SymbolTable.getSymbol("$this");
        public static Symbol CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static Symbol LogFieldConvertedToStatic1191Symbol = SymbolTable.getSymbol("logm-field-converted-to-static-1191");
        public static Symbol PercentIdSymbol = SymbolTable.getSymbol("%id");
        public static Symbol DimsSymbol = SymbolTable.getSymbol("dims");
        public static Symbol PercentFieldsDeclSymbol = SymbolTable.getSymbol("%fields-decl");
        public static Symbol TempSymbol = SymbolTable.getSymbol("temp");
        public static Symbol VjLiteralArraySymbol = SymbolTable.getSymbol("vj-literal-array");
        /// <summary>
        /// CurrentClassSymbol requests *current-class*, while CurrentClassRefSymbol and
        /// CurrentClassNameSymbol request *current-class-ref* and *current-class-name*. All three
        /// keep the asterisks.
        /// </summary>
        public static Symbol CurrentClassSymbol = SymbolTable.getSymbol("*current-class*");
        public static Symbol TransSymbol = SymbolTable.getSymbol("trans");
        public static Symbol PatternModifiersSymbol = SymbolTable.getSymbol("pattern-modifiers");
        public static Symbol AppendSegmentSymbol = SymbolTable.getSymbol("append-segment");
        /// <summary>
        /// The text is the two characters % and =. It is passed as a plain literal, just like the
        /// %-prefixed names above.
        /// </summary>
        public static Symbol PercentEqualsSymbol = SymbolTable.getSymbol("%=");
        public static Symbol SegmentFirstSymbol = SymbolTable.getSymbol("segment-first");
        public static Symbol GetHandleSymbol = SymbolTable.getSymbol("get-handle");
        public static Symbol EmptySegmentPredicateSymbol = SymbolTable.getSymbol("empty-segment?");
        public static Symbol FieldDeclSymbol = SymbolTable.getSymbol("$field-decl");
        public static Symbol AddHeaderCommentsSymbol = SymbolTable.getSymbol("add-header-comments");
        public static Symbol BasicTypeSymbol = SymbolTable.getSymbol("basic-type");
        public static Symbol SegmentFlattenSymbol = SymbolTable.getSymbol("segment-flatten");
        public static Symbol HasStaticModifierSymbol = SymbolTable.getSymbol("*has-static-modifier*");
        public static Symbol PercentCastSymbol = SymbolTable.getSymbol("%cast");
        /// <summary>
        /// Both decorations are part of the text: this requests *is-servlet?*, with asterisks
        /// around it and the ? just inside them.
        /// </summary>
        public static Symbol IsServletSymbol = SymbolTable.getSymbol("*is-servlet?*");
        public static Symbol SegmentRestSymbol = SymbolTable.getSymbol("segment-rest");
        public static Symbol SegmentReverseSymbol = SymbolTable.getSymbol("segment-reverse");
        public static Symbol GetParentSymbol = SymbolTable.getSymbol("get-parent");
        public static Symbol IdsMethodLowerContextTokenSymbol = SymbolTable.getSymbol("ids-method-lower-context-token");
        public static Symbol FDimsSymbol = SymbolTable.getSymbol("f-dims");
        public static Symbol SegmentMinusSymbol = SymbolTable.getSymbol("segment-minus");
        public static Symbol SegmentSymbol = SymbolTable.getSymbol("segment");
        public static Symbol ArrayConstantsComponentsSymbol = SymbolTable.getSymbol("array-constants-components");
        public static Symbol M5Symbol = SymbolTable.getSymbol("m5");
        public static Symbol DotSymbol = SymbolTable.getSymbol("$dot");
        public static Symbol IdSymbol = SymbolTable.getSymbol("$id");
        public static Symbol Step4Symbol = SymbolTable.getSymbol("s4");
        public static Symbol BlocksStackSymbol = SymbolTable.getSymbol("blocks-stack");
        public static Symbol ElseSymbol = SymbolTable.getSymbol("else");
        public static Symbol MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static Symbol ChangeCallbackDeclSymbol = SymbolTable.getSymbol("change-callback-decl");
        public static Symbol GeneratedNameSymbol = SymbolTable.getSymbol("generated-name");
        public static Symbol PercentFieldDeclSymbol = SymbolTable.getSymbol("%field-decl");
        public static Symbol TlSymbol = SymbolTable.getSymbol("tl");
        public static Symbol P3Symbol = SymbolTable.getSymbol("p3");
        public static Symbol GeneratedNameTransSymbol = SymbolTable.getSymbol("generated-name-trans");
        public static Symbol CallbackChangedSymbol = SymbolTable.getSymbol("*callback-changed*");
        public static Symbol PosibleDefaultValuesSymbol = SymbolTable.getSymbol("*posible-default-values*");
        public static Symbol ResValueSymbol = SymbolTable.getSymbol("res-value");
        public static Symbol AwtSpecialDeclarationSymbol = SymbolTable.getSymbol("awt-special-declaration");
        public static Symbol MethodRefSymbol = SymbolTable.getSymbol("method-ref");
        /// <summary>
        /// AddNewVarSymbol is one of the st+ texts, alongside InheritsSymbol, GetVarHandleSymbol,
        /// GetTypeHandleSymbol, IsVisualComponentTypeSymbol and GetTypeHandleCompleteSymbol. The
        /// plus sign is an ordinary character of the name, just as + alone is for PlusSymbol.
        /// </summary>
        public static Symbol AddNewVarSymbol = SymbolTable.getSymbol("st+add-new-var");
        public static Symbol ArraySymbol = SymbolTable.getSymbol("$array");
        public static Symbol FieldSymbol = SymbolTable.getSymbol("field");
        public static Symbol OuterLocalVarsSymbol = SymbolTable.getSymbol("*outer-local-vars*");
        public static Symbol InitializerOptSymbol = SymbolTable.getSymbol("initializer-opt");
        public static Symbol DimensionsSymbol = SymbolTable.getSymbol("dimensions");
        public static Symbol CallSymbol = SymbolTable.getSymbol("$call");
        public static Symbol ResFieldSymbol = SymbolTable.getSymbol("res-field");
        public static Symbol GetTypeSymbol = SymbolTable.getSymbol("get-type");
        public static Symbol PutHashSymbol = SymbolTable.getSymbol("puthash");
        public static Symbol JavaAwtFrameHandleSymbol = SymbolTable.getSymbol("java-awt-frame-handle");
        public static Symbol HeadSymbol = SymbolTable.getSymbol("head");
        /// <summary>
        /// As the last initializer, this call completes the type initializer. From then on all
        /// fields hold the atoms returned here and above, unless something has assigned to them
        /// since.
        /// </summary>
        public static Symbol GetTypeHandleCompleteSymbol = SymbolTable.getSymbol("st+get-type-handle-complete");
    }
}
