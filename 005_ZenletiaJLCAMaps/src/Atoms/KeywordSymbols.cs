/*
 * Holds a fixed set of SymbolAtom values, each fetched once by passing a literal name to
 * SymbolTable.getSymbol. Other code can then refer to these atoms through the fields instead of
 * repeating the name strings. Every member is a public static field with an initializer, and there
 * are no methods or instance state. The initializers run as part of the type's static
 * initialization, before the first field is read, and they run in the order they are written. Each
 * field holds whatever getSymbol returned for its string, so the spelling of each literal decides
 * which atom a field carries.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.Atoms
{
    using Zenletia.Kablok.Runtime.parser;
    /// <summary>
    /// The class is not marked static, so it can be instantiated, but an instance adds nothing
    /// because every member below is static.
    /// </summary>
    public class KeywordSymbols
    {
        /// <summary>
        /// Many names in this table start with "%", and the same word often appears elsewhere with
        /// a different prefix, such as "%id" and "$id" or "%call" and "$call". Each spelling is
        /// passed to getSymbol as a separate string, so the fields are kept apart here by their
        /// exact literal.
        /// </summary>
        public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("%param");
        public static SymbolAtom ArrowSymbol = SymbolTable.getSymbol("->");
        public static SymbolAtom NewSymbol = SymbolTable.getSymbol("%new");
        /// <summary>
        /// P5Symbol comes before P1Symbol through P4Symbol, and P6Symbol appears much further down.
        /// Because static initializers run in textual order, the getSymbol call for "p5" runs
        /// before the one for "p1", and the one for "p6" runs well after both.
        /// </summary>
        public static SymbolAtom P5Symbol = SymbolTable.getSymbol("p5");
        public static SymbolAtom P1Symbol = SymbolTable.getSymbol("p1");
        public static SymbolAtom P2Symbol = SymbolTable.getSymbol("p2");
        public static SymbolAtom P3Symbol = SymbolTable.getSymbol("p3");
        public static SymbolAtom P4Symbol = SymbolTable.getSymbol("p4");
        public static SymbolAtom TypeOfSymbol = SymbolTable.getSymbol("-type-of?");
        /// <summary>
        /// "$integer" differs from "%integer", which is fetched for IntegerSymbol further down.
        /// Swapping the two fields would give callers the other atom.
        /// </summary>
        public static SymbolAtom DollarIntegerSymbol = SymbolTable.getSymbol("$integer");
        public static SymbolAtom DollarIdSymbol = SymbolTable.getSymbol("$id");
        public static SymbolAtom CurrentClassSymbol = SymbolTable.getSymbol("current-class");
        public static SymbolAtom ParenSymbol = SymbolTable.getSymbol("%paren");
        /// <summary>
        /// EqualsSymbol uses "%==", while EqualQuerySymbol near the end uses "equal?". These are
        /// two different strings and so two separate getSymbol calls.
        /// </summary>
        public static SymbolAtom EqualsSymbol = SymbolTable.getSymbol("%==");
        public static SymbolAtom PlusSymbol = SymbolTable.getSymbol("%+");
        public static SymbolAtom NullSymbol = SymbolTable.getSymbol("%null");
        public static SymbolAtom MapCastSymbol = SymbolTable.getSymbol("map-cast");
        public static SymbolAtom IntegerSymbol = SymbolTable.getSymbol("%integer");
        /// <summary>
        /// Several names start with "&gt;&gt;", such as "&gt;&gt;new-mods", "&gt;&gt;new-params",
        /// "&gt;&gt;prop-decl", "&gt;&gt;new-decl", "&gt;&gt;old-params" and "&gt;&gt;not-map". The
        /// prefix is part of the literal passed to getSymbol.
        /// </summary>
        public static SymbolAtom NewModsSymbol = SymbolTable.getSymbol(">>new-mods");
        public static SymbolAtom PublicSymbol = SymbolTable.getSymbol("%public");
        public static SymbolAtom SealedSymbol = SymbolTable.getSymbol("%sealed");
        public static SymbolAtom NewParamsSymbol = SymbolTable.getSymbol(">>new-params");
        public static SymbolAtom MapsAddPreStatsSymbol = SymbolTable.getSymbol("maps-add-pre-stats");
        public static SymbolAtom ProtectedSymbol = SymbolTable.getSymbol("%protected");
        public static SymbolAtom OverrideSymbol = SymbolTable.getSymbol("%override");
        public static SymbolAtom VariableSymbol = SymbolTable.getSymbol("%variable");
        public static SymbolAtom ByValSymbol = SymbolTable.getSymbol("%byval");
        public static SymbolAtom VarSymbol = SymbolTable.getSymbol("%var");
        public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
        /// <summary>
        /// The "logm-" names end in a number that is part of the string, as here and for
        /// ParameterDefChangedSymbol and OptimizedFutureSymbol. The field names leave that number
        /// out, so the literal, not the field name, is what getSymbol receives.
        /// </summary>
        public static SymbolAtom MethodDiffBehaveSymbol = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
        public static SymbolAtom OverloadsSymbol = SymbolTable.getSymbol("%overloads");
        public static SymbolAtom PropDeclSymbol = SymbolTable.getSymbol(">>prop-decl");
        public static SymbolAtom ReadonlySymbol = SymbolTable.getSymbol("%readonly");
        public static SymbolAtom PrintWarningSymbol = SymbolTable.getSymbol("print-warning");
        public static SymbolAtom ParameterDefChangedSymbol = SymbolTable.getSymbol("logm-parameter-def-changed-1092");
        public static SymbolAtom RefParamSymbol = SymbolTable.getSymbol("%ref-param");
        public static SymbolAtom CharSymbol = SymbolTable.getSymbol("%char");
        public static SymbolAtom BooleanSymbol = SymbolTable.getSymbol("%boolean");
        /// <summary>
        /// AssignSymbol uses "%=", while DollarAssignSymbol uses "$=" and PlusAssignSymbol uses
        /// "%+=". Each is its own lookup string.
        /// </summary>
        public static SymbolAtom AssignSymbol = SymbolTable.getSymbol("%=");
        public static SymbolAtom ByRefSymbol = SymbolTable.getSymbol("%byref");
        public static SymbolAtom NewVarName1Symbol = SymbolTable.getSymbol("new-var-name1");
        public static SymbolAtom AddSupportSymbol = SymbolTable.getSymbol("add-support");
        public static SymbolAtom GetSupportClassNameSymbol = SymbolTable.getSymbol("get-support-classname");
        public static SymbolAtom MinusSymbol = SymbolTable.getSymbol("%-");
        public static SymbolAtom AddPreStatsSymbol = SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        /// The asterisks are part of the string passed to getSymbol, so the name looked up is
        /// "*statements-control*" with both asterisks.
        /// </summary>
        public static SymbolAtom StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom MapsNewVarSymbol = SymbolTable.getSymbol("maps-new-var");
        public static SymbolAtom FieldsDeclSymbol = SymbolTable.getSymbol("%fields-decl");
        public static SymbolAtom ArraySymbol = SymbolTable.getSymbol("%array");
        public static SymbolAtom FieldDeclSymbol = SymbolTable.getSymbol("%field-decl");
        public static SymbolAtom NewArraySymbol = SymbolTable.getSymbol("%new-array");
        public static SymbolAtom CastSymbol = SymbolTable.getSymbol("%cast");
        /// <summary>
        /// In C#, the literal "temp\\_ptr" holds a single backslash before the underscore. The
        /// string passed to getSymbol therefore differs from a plain "temp_ptr", unlike
        /// "temp_object" and "temp_combobox" below, which have no backslash.
        /// </summary>
        public static SymbolAtom TempPtrSymbol = SymbolTable.getSymbol("temp\\_ptr");
        /// <summary>
        /// From here on, many fields fetch names beginning with "supp-". Each field name follows
        /// its string in PascalCase, for example "supp-trackmouseevent" becomes
        /// SuppTrackMouseEventSymbol. The run is broken up by other entries rather than kept
        /// together.
        /// </summary>
        public static SymbolAtom SuppTrackMouseEventSymbol = SymbolTable.getSymbol("supp-trackmouseevent");
        /// <summary>
        /// "not-map" is one of three similar strings in this class. The other two are
        /// "internal-not-map" for InternalNotMapSymbol and "&gt;&gt;not-map" for NewNotMapSymbol,
        /// and each is fetched separately.
        /// </summary>
        public static SymbolAtom NotMapSymbol = SymbolTable.getSymbol("not-map");
        public static SymbolAtom PSymbol = SymbolTable.getSymbol("p");
        public static SymbolAtom NewDeclSymbol = SymbolTable.getSymbol(">>new-decl");
        public static SymbolAtom AddWin32ApiSymbol = SymbolTable.getSymbol("add-win32api");
        public static SymbolAtom FloatSymbol = SymbolTable.getSymbol("%float");
        public static SymbolAtom OldParamsSymbol = SymbolTable.getSymbol(">>old-params");
        /// <summary>
        /// The single-letter names are fetched in the order "b", "a", then "c", with "$=" between
        /// "a" and "c", because the initializers follow the order the fields are written in.
        /// </summary>
        public static SymbolAtom BSymbol = SymbolTable.getSymbol("b");
        public static SymbolAtom ASymbol = SymbolTable.getSymbol("a");
        public static SymbolAtom DollarAssignSymbol = SymbolTable.getSymbol("$=");
        public static SymbolAtom CSymbol = SymbolTable.getSymbol("c");
        public static SymbolAtom ValInArraySymbol = SymbolTable.getSymbol("%valinarray");
        public static SymbolAtom OptimizedFutureSymbol = SymbolTable.getSymbol("logm-optimized-future-1068");
        public static SymbolAtom ConstantArraySymbol = SymbolTable.getSymbol("%constant-array");
        /// <summary>
        /// "$null" here and "%null" for NullSymbol are separate strings, like the other "$" and "%"
        /// pairs in this table.
        /// </summary>
        public static SymbolAtom DollarNullSymbol = SymbolTable.getSymbol("$null");
        public static SymbolAtom TempObjectSymbol = SymbolTable.getSymbol("temp_object");
        public static SymbolAtom DeclareTempVarSymbol = SymbolTable.getSymbol("declare-temp-var");
        public static SymbolAtom TempComboboxSymbol = SymbolTable.getSymbol("temp_combobox");
        public static SymbolAtom NotEqualsSymbol = SymbolTable.getSymbol("%!=");
        public static SymbolAtom GeneratedMethodNameSymbol = SymbolTable.getSymbol("generated-method-name");
        public static SymbolAtom InsertDragDropHandlerSymbol = SymbolTable.getSymbol("insert-drag-and-drop-event-handler-method");
        public static SymbolAtom PlusAssignSymbol = SymbolTable.getSymbol("%+=");
        public static SymbolAtom ThisSymbol = SymbolTable.getSymbol("%this");
        public static SymbolAtom TrueSymbol = SymbolTable.getSymbol("%true");
        public static SymbolAtom SuppTabListSymbol = SymbolTable.getSymbol("supp-tablist");
        public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
        public static SymbolAtom SuppUser32Symbol = SymbolTable.getSymbol("supp-user32");
        public static SymbolAtom SuppScrollInfoSymbol = SymbolTable.getSymbol("supp-scrollinfo");
        public static SymbolAtom SuppAccessTimeoutSymbol = SymbolTable.getSymbol("supp-accesstimeout");
        public static SymbolAtom SuppAnimationInfoSymbol = SymbolTable.getSymbol("supp-animationinfo");
        public static SymbolAtom SuppFilterKeysSymbol = SymbolTable.getSymbol("supp-filterkeys");
        public static SymbolAtom SuppHighContrastSymbol = SymbolTable.getSymbol("supp-highcontrast");
        public static SymbolAtom SuppIconMetricsSymbol = SymbolTable.getSymbol("supp-iconmetrics");
        public static SymbolAtom SuppLogFontSymbol = SymbolTable.getSymbol("supp-logfont");
        public static SymbolAtom SuppMinimizedMetricsSymbol = SymbolTable.getSymbol("supp-minimizedmetrics");
        public static SymbolAtom SuppMouseKeysSymbol = SymbolTable.getSymbol("supp-mousekeys");
        public static SymbolAtom SuppNonClientMetricsSymbol = SymbolTable.getSymbol("supp-nonclientmetrics");
        public static SymbolAtom SuppSerialKeysSymbol = SymbolTable.getSymbol("supp-serialkeys");
        public static SymbolAtom SuppSoundSentrySymbol = SymbolTable.getSymbol("supp-soundsentry");
        public static SymbolAtom SuppPointSymbol = SymbolTable.getSymbol("supp-point");
        public static SymbolAtom SuppStickyKeysSymbol = SymbolTable.getSymbol("supp-stickykeys");
        public static SymbolAtom SuppToggleKeysSymbol = SymbolTable.getSymbol("supp-togglekeys");
        public static SymbolAtom SuppTpmParamsSymbol = SymbolTable.getSymbol("supp-tpmparams");
        public static SymbolAtom SuppDlgProcSymbol = SymbolTable.getSymbol("supp-dlgproc");
        public static SymbolAtom SuppDlgTemplateSymbol = SymbolTable.getSymbol("supp-dlgtemplate");
        public static SymbolAtom SuppDevModeSymbol = SymbolTable.getSymbol("supp-devmode");
        public static SymbolAtom SuppRectSymbol = SymbolTable.getSymbol("supp-rect");
        public static SymbolAtom SuppIconInfoSymbol = SymbolTable.getSymbol("supp-iconinfo");
        public static SymbolAtom SuppSendAsyncProcSymbol = SymbolTable.getSymbol("supp-sendasyncproc");
        public static SymbolAtom SuppMsgSymbol = SymbolTable.getSymbol("supp-msg");
        public static SymbolAtom SuppWindowPlacementSymbol = SymbolTable.getSymbol("supp-windowplacement");
        public static SymbolAtom SuppWndEnumProcSymbol = SymbolTable.getSymbol("supp-wndenumproc");
        public static SymbolAtom SuppPropEnumProcExSymbol = SymbolTable.getSymbol("supp-propenumprocex");
        public static SymbolAtom SuppWndClassExSymbol = SymbolTable.getSymbol("supp-wndclassex");
        public static SymbolAtom SuppDesktopEnumProcSymbol = SymbolTable.getSymbol("supp-desktopenumproc");
        /// <summary>
        /// This entry keeps hyphens inside the name after "supp-", as in
        /// "supp-security-attributes", unlike most "supp-" strings, which run the words together.
        /// The field name still follows the string's words.
        /// </summary>
        public static SymbolAtom SuppSecurityAttributesSymbol = SymbolTable.getSymbol("supp-security-attributes");
        public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
        /// <summary>
        /// "$call" and "$dot" have "%" counterparts, "%call" and "%dot", which are fetched near the
        /// end of the class.
        /// </summary>
        public static SymbolAtom DollarCallSymbol = SymbolTable.getSymbol("$call");
        public static SymbolAtom DollarDotSymbol = SymbolTable.getSymbol("$dot");
        public static SymbolAtom InternalNotMapSymbol = SymbolTable.getSymbol("internal-not-map");
        public static SymbolAtom SuppDrawTextParamsSymbol = SymbolTable.getSymbol("supp-drawtextparams");
        /// <summary>
        /// The field name NewNotMapSymbol contains "New", but the string is "&gt;&gt;not-map" with
        /// no "new" in it. Callers get the atom for the literal as written, whatever the field is
        /// called.
        /// </summary>
        public static SymbolAtom NewNotMapSymbol = SymbolTable.getSymbol(">>not-map");
        public static SymbolAtom SuppWinstaEnumProcSymbol = SymbolTable.getSymbol("supp-winstaenumproc");
        public static SymbolAtom SuppTimerProcSymbol = SymbolTable.getSymbol("supp-timerproc");
        public static SymbolAtom SuppGrayStringProcSymbol = SymbolTable.getSymbol("supp-graystringproc");
        public static SymbolAtom SuppMenuItemInfoSymbol = SymbolTable.getSymbol("supp-menuiteminfo");
        public static SymbolAtom SuppMsgBoxParamsSymbol = SymbolTable.getSymbol("supp-msgboxparams");
        public static SymbolAtom SuppShouldSerializeForeColorSymbol = SymbolTable.getSymbol("supp-shouldserializeforecolor");
        public static SymbolAtom SuppShouldSerializeBackColorSymbol = SymbolTable.getSymbol("supp-shouldserializebackcolor");
        public static SymbolAtom SuppShouldSerializeFontSymbol = SymbolTable.getSymbol("supp-shouldserializefont");
        /// <summary>
        /// BitOrSymbol falls within the "supp-" run, but its string "%bit-or" uses the "%" prefix.
        /// </summary>
        public static SymbolAtom BitOrSymbol = SymbolTable.getSymbol("%bit-or");
        public static SymbolAtom SuppPaintStructSymbol = SymbolTable.getSymbol("supp-paintstruct");
        public static SymbolAtom SuppPropEnumProcSymbol = SymbolTable.getSymbol("supp-propenumproc");
        /// <summary>
        /// P6Symbol is declared here, apart from P1Symbol through P5Symbol, and is the last of the
        /// six "p" names to be fetched.
        /// </summary>
        public static SymbolAtom P6Symbol = SymbolTable.getSymbol("p6");
        public static SymbolAtom SuppAccelSymbol = SymbolTable.getSymbol("supp-accel");
        public static SymbolAtom SuppDrawStateProcSymbol = SymbolTable.getSymbol("supp-drawstateproc");
        public static SymbolAtom EqualQuerySymbol = SymbolTable.getSymbol("equal?");
        public static SymbolAtom SuppWndClassSymbol = SymbolTable.getSymbol("supp-wndclass");
        /// <summary>
        /// "%dot" and "%id" pair with "$dot" and "$id" fetched earlier; the prefix alone separates
        /// the two lookups in each pair.
        /// </summary>
        public static SymbolAtom DotSymbol = SymbolTable.getSymbol("%dot");
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
        public static SymbolAtom GetWin32ApiClassNameSymbol = SymbolTable.getSymbol("get-win32api-classname");
        public static SymbolAtom RemoveSourceExpressionSymbol = SymbolTable.getSymbol("remove-source-expression");
        /// <summary>
        /// CallSymbol, for "%call", is the last initializer to run when the type is set up.
        /// </summary>
        public static SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
    }
}
