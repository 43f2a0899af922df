/*
 * Looks up a fixed set of names in the Kablok runtime's SymbolTable and keeps each resulting
 * SymbolAtom in a public static field, so other code can refer to a symbol through a C# field
 * instead of repeating the string lookup. All lookups happen in the field initializers. C# runs
 * these in declaration order as part of initializing the class, no later than the first access to
 * any of the fields. The class has no methods and no other state. Because the fields are neither
 * readonly nor const, any code can reassign one, and every later reader then sees the replacement
 * atom.
 */
namespace Zenletia.JLCA.AwtEventHandling
{
	/// <summary>
	/// The class is not static, so it can be instantiated, but an instance carries nothing because
	/// every member is static. If SymbolTable.getSymbol throws during any one initializer, type
	/// initialization fails as a whole. Every later access to any field of this class then throws
	/// TypeInitializationException, not just access to the field whose lookup failed.
	/// </summary>
	public class AwtSymbols
	{
        /// <summary>
        /// Field names follow the looked-up strings only loosely, and it is the string argument
        /// that selects the symbol. To find a symbol by its text, search these literals rather than
        /// the field names. This text is wrapped in asterisks, as are several later ones, and the
        /// asterisks are part of the name passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfilerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*profiler*");
		/// <summary>
		/// Names beginning with a percent sign, here and in the operator-like entries further down,
		/// are looked up with the percent sign included. So "%id" and a plain "id" are different
		/// strings passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        /// <summary>
        /// StartBlockSymbol and FinishBlockSymbol further down are two independent lookups that
        /// share nothing. TempBlockSymbol uses the percent-prefixed "%temp-block", which is a
        /// third, unrelated text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-block");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-type");
        /// <summary>
        /// This field holds "get-methods-of-class", while StGetMethodsOfClassSymbol further down
        /// holds the "st+"-prefixed variant. The strings differ, so the two fields are not
        /// interchangeable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMethodsOfClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-methods-of-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListenerNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listener-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorCharsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor-chars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        /// <summary>
        /// XSymbol, like YSymbol, S1Symbol, S2Symbol and WdSymbol below, holds the atom for the
        /// short name in its initializer. Nothing in this class gives those names any further
        /// meaning.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// Two separate profiling names are looked up: "*is-profiling-awt?*" here and
        /// "*is-profiling?*" on the next field. The question mark and the asterisks are part of
        /// each name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfilingAwtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-profiling-awt?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsProfilingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-profiling?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProfilerResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("profiler-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WriteDebugSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("write-debug");
        /// <summary>
        /// The method-related fields hold different names: MethodsSymbol ("methods"), MethodSymbol
        /// ("method"), MethodTokenSymbol ("%method"), MethodListSymbol ("method-list") and
        /// ResultMethodsSymbol ("result-methods"). Choose among them by the string, since the field
        /// names alone are easy to confuse.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("methods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// The listener-related fields hold four distinct names: "listener" here, then
        /// "listener-name", "listener-func" and "listeners-table". Note the plural "listeners"
        /// appears only in the last of these.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListenerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listener");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHandleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-handle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassHandleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-handle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-methods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-list");
        /// <summary>
        /// The argument-related fields hold three distinct names: ArgumentSymbol holds "argument",
        /// ArgSymbol holds "arg", and ArgsSymbol holds the percent-prefixed "%args".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argument");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StGetMethodsOfClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+get-methods-of-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        /// <summary>
        /// The field name drops the "st+" prefix that the looked-up string carries. The same is
        /// true of IsFromUserSymbol on the next field, whose string also ends in a question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsClassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+is-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFromUserSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+is-from-user?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinishBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finish-block");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessListenersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-listeners");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListenerFuncSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listener-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAddSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-add?");
        /// <summary>
        /// ThreesomeListSymbol holds "threesome-list" and ThreesomeSymbol holds "threesome". They
        /// are two separate symbols, not a list and an element sharing one entry.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThreesomeListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("threesome-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRefNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-ref-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
        /// <summary>
        /// NullSymbol holds "$null", with a leading dollar sign, while NullPredicateSymbol holds
        /// "null?". These are different names and cannot stand in for each other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$null");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        /// <summary>
        /// The arrow "-&gt;", like "@" further down, is a name made only of punctuation. It goes
        /// through the same getSymbol call as the word names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListenersTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("listeners-table");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        /// <summary>
        /// "*awt-include-getmodifier*" is a different string from both
        /// "*awt-global-getmodifier-var*" (AwtGlobalGetModifierVarSymbol) and
        /// "include-event-modifier-methods" (IncludeEventModifierMethodsSymbol). These three fields
        /// name three distinct symbols despite their similar field names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtIncludeGetModifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*awt-include-getmodifier*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempBlockSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%temp-block");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// The assignment-operator names all carry the percent prefix: "%-=" here, "%+=" in
        /// AddAssignSymbol and "%=" in AssignSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubtractAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+=");
        /// <summary>
        /// The numeric suffix is part of the looked-up string, so "internal-match-case-915" and the
        /// "internal-match-case-913" held by InternalMatchCase913Symbol are unrelated names.
        /// Changing either number in the literal makes the field name a different symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalMatchCase915Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-match-case-915");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThreesomeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("threesome");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegMethodSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reg-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrintWarningSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
        /// <summary>
        /// The field name shortens its string: the literal contains "extra-logic-into" and a
        /// numeric suffix that the name omits. This field and the Hidden field below carry
        /// different suffixes. Any change to either literal's text makes that field name a
        /// different symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmShownComponentLogicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-extra-logic-into-component-shown-1145");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmHiddenComponentLogicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-extra-logic-into-component-hidden-1144");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteEventNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-event-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventMissingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-missing");
        /// <summary>
        /// OldMapCompleteNameSymbol's string has no asterisks, while CurrentMapCompleteNameSymbol's
        /// string on the next field is wrapped in them. Apart from that difference and the
        /// old/current prefix, the two texts are the same.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldMapCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-map-complete-name-with-all-info");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMapCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-map-complete-name-with-all-info*");
        /// <summary>
        /// As with the two logm fields above, the numeric suffix in this string is absent from the
        /// field name. The literal, suffix included, is the name that is looked up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmMemberNotSupSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-member-not-sup-1000");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsEventUpperContextTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-event-upper-context-token");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wd");
        /// <summary>
        /// ProcessGetSourceSymbol holds "process-getsource", written as a single word after the
        /// hyphen. ProcessListenersSymbol, declared earlier, holds "process-listeners".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessGetSourceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-getsource");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultDefaultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalSenderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-sender*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtVarEventNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*awt-var-event-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        /// <summary>
        /// Names ending in a question mark, such as "equal?", "null?" and "awt-method?", keep the
        /// question mark in the lookup string. Their C# field names cannot contain it, so the field
        /// names spell these as "Predicate".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtMethodSenderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*awt-method-sender*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtMethodPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("awt-method?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AtSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("@");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
        /// <summary>
        /// "%var" here and "%variable" on the next field are distinct strings. VarSymbol and
        /// VariableSymbol are not aliases of each other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeEventModifierMethodsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-event-modifier-methods");
        /// <summary>
        /// The "smap+" prefix in this string does not appear in the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SmapAwtCallHandlingSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("smap+awt-call-handling");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodTokenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmbeddedCommentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%embedded-comments");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
        /// <summary>
        /// This asterisk-wrapped name differs from "*awt-include-getmodifier*"
        /// (AwtIncludeGetModifierSymbol) by both its "global" part and its "-var" suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtGlobalGetModifierVarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*awt-global-getmodifier-var*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitOrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bit-or");
        /// <summary>
        /// SenderSymbol holds the bare "sender". That is distinct from the asterisk-wrapped
        /// "*global-sender*" and "*awt-method-sender*" held by fields above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SenderSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sender");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionParamsCharsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-params-chars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalMatchCase913Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-match-case-913");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
	    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VirtualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%virtual");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
        /// <summary>
        /// AwtEventArgVarSymbol holds the asterisk-wrapped "*awt-event-arg*". AwtEventArgSymbol on
        /// the next field holds "awt-eventarg", with no hyphen before "arg". The two are easy to
        /// swap by field name but name different symbols.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtEventArgVarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*awt-event-arg*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtEventArgSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("awt-eventarg");
        /// <summary>
        /// ComponentTypeSymbol holds "component-type", which is distinct from ComponentSymbol
        /// ("component") and ClassTypeSymbol ("class-type") declared earlier. No initializer reads
        /// another field of this class, so adding or reordering declarations creates no dependency
        /// between the fields themselves.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-type");
    }
}
