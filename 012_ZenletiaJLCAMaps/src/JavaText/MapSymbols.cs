/*
 * Gathers, as public static fields, the SymbolAtom values that the map code binds and compares
 * against, each obtained from SymbolTable.getSymbol with its literal name. Callers such as the
 * WordBreakTable closure read these fields rather than calling getSymbol themselves, so a variable
 * bound under one field and later looked up through the same field refers to the same atom. The
 * fields are initialised in textual order when the class is first touched, and nothing in this
 * class changes them afterwards.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.JavaText
{
	/// <summary>
	/// Holds no instance state; all use goes through its static fields.
	/// </summary>
	public class MapSymbols
	{
		/// <summary>
		/// Field names spell out a leading sigil of the symbol text: '$' becomes Dollar, '%'
		/// becomes Percent and '&gt;&gt;' becomes Var, as with '$long', '%char-hex' and
		/// '&gt;&gt;prop-decl'.
		/// </summary>
		public static SymbolAtom DollarLong = SymbolTable.getSymbol("$long");
		public static SymbolAtom VarPropDecl = SymbolTable.getSymbol(">>prop-decl");
		public static SymbolAtom DollarDouble = SymbolTable.getSymbol("$double");
		public static SymbolAtom PercentCharHex = SymbolTable.getSymbol("%char-hex");
		public static SymbolAtom SuppDateTimeFormatManager = SymbolTable.getSymbol("supp-datetimeformatmanager");
		public static SymbolAtom SuppGetDateTimeFormatInstance = SymbolTable.getSymbol("supp-getdatetimeformatinstance");
		public static SymbolAtom PercentFieldDecl = SymbolTable.getSymbol("%field-decl");
		public static SymbolAtom P4 = SymbolTable.getSymbol("p4");
		public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
		public static SymbolAtom P = SymbolTable.getSymbol("p");
		public static SymbolAtom MapsAddPreStats = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom LogmDiffReturnVal1043 = SymbolTable.getSymbol("logm-diff-return-val-1043");
		public static SymbolAtom LogmMethDiffBehave1073 = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		public static SymbolAtom PercentArray = SymbolTable.getSymbol("%array");
		public static SymbolAtom PercentArrayAccess = SymbolTable.getSymbol("%array-access");
		public static SymbolAtom NewVarName1 = SymbolTable.getSymbol("new-var-name1");
		public static SymbolAtom MapsNewVar = SymbolTable.getSymbol("maps-new-var");
		public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom SuppStringIterator = SymbolTable.getSymbol("supp-stringiterator");
		public static SymbolAtom PercentFieldsDecl = SymbolTable.getSymbol("%fields-decl");
		public static SymbolAtom SuppFormatDateTime = SymbolTable.getSymbol("supp-formatdatetime");
		/// <summary>
		/// Not to be confused with PercentEquals, which holds '%==' rather than '%='.
		/// </summary>
		public static SymbolAtom PercentAssign = SymbolTable.getSymbol("%=");
		public static SymbolAtom SuppGetDesignators = SymbolTable.getSymbol("supp-getdesignators");
		public static SymbolAtom SuppSetDesignators = SymbolTable.getSymbol("supp-setdesignators");
		public static SymbolAtom SuppTextNumberFormat = SymbolTable.getSymbol("supp-textnumberformat");
		public static SymbolAtom TypeOfPredicate = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom DollarId = SymbolTable.getSymbol("$id");
		public static SymbolAtom P3 = SymbolTable.getSymbol("p3");
		public static SymbolAtom AddSupport = SymbolTable.getSymbol("add-support");
		public static SymbolAtom GetSupportClassname = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom MapCast = SymbolTable.getSymbol("map-cast");
		public static SymbolAtom VarNotMap = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
		public static SymbolAtom VarNewParams = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom PercentOverloads = SymbolTable.getSymbol("%overloads");
		public static SymbolAtom PercentPublic = SymbolTable.getSymbol("%public");
		public static SymbolAtom VarNewMods = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom PercentBoolean = SymbolTable.getSymbol("%boolean");
		public static SymbolAtom VarOldParams = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom PercentDot = SymbolTable.getSymbol("%dot");
		public static SymbolAtom A = SymbolTable.getSymbol("a");
		public static SymbolAtom DollarDot = SymbolTable.getSymbol("$dot");
		public static SymbolAtom LogmOptimizedFuture1068 = SymbolTable.getSymbol("logm-optimized-future-1068");
		public static SymbolAtom PercentParam = SymbolTable.getSymbol("%param");
		public static SymbolAtom CurrentClass = SymbolTable.getSymbol("current-class");
		public static SymbolAtom PercentCall = SymbolTable.getSymbol("%call");
		public static SymbolAtom PercentNew = SymbolTable.getSymbol("%new");
		/// <summary>
		/// B, P1 and P2 name the three $call arguments, in the order that bindCallArguments in the
		/// WordBreakTable closure binds them.
		/// </summary>
		public static SymbolAtom B = SymbolTable.getSymbol("b");
		/// <summary>
		/// Functor that the WordBreakTable closure's matchCall asks
		/// WfeHelper.wfeFunctorCheckExpression to find.
		/// </summary>
		public static SymbolAtom DollarCall = SymbolTable.getSymbol("$call");
		public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
		public static SymbolAtom PercentCast = SymbolTable.getSymbol("%cast");
		/// <summary>
		/// Variable under which apply matches the incoming arguments and from which applyRules
		/// reads them back; both steps use this field, so they agree on the atom.
		/// </summary>
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom PercentVariable = SymbolTable.getSymbol("%variable");
		public static SymbolAtom PercentByval = SymbolTable.getSymbol("%byval");
		public static SymbolAtom PercentVar = SymbolTable.getSymbol("%var");
		public static SymbolAtom Name = SymbolTable.getSymbol("name");
		public static SymbolAtom VarNewDecl = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom PercentOverride = SymbolTable.getSymbol("%override");
		public static SymbolAtom PercentId = SymbolTable.getSymbol("%id");
		public static SymbolAtom C = SymbolTable.getSymbol("c");
		public static SymbolAtom DollarAssign = SymbolTable.getSymbol("$=");
		public static SymbolAtom PercentInteger = SymbolTable.getSymbol("%integer");
		public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
		/// <summary>
		/// After a successful $call match, applyRules looks this symbol up and applies the value
		/// bound to it with no arguments; it is a separate atom from NotMap and VarNotMap.
		/// </summary>
		public static SymbolAtom InternalNotMap = SymbolTable.getSymbol("internal-not-map");
		public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom PercentNewArray = SymbolTable.getSymbol("%new-array");
		public static SymbolAtom PercentEquals = SymbolTable.getSymbol("%==");
	}
}
