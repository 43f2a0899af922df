/*
 * Holds a set of symbol atoms as public static fields, each set to whatever SymbolTable.getSymbol
 * returns for its string name. The class has no logic of its own. Other code reads these fields,
 * so the only shared state is the fields themselves, and they are filled when the class's static
 * fields are first initialized.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq
{
	/// <summary>
	/// Code should reach every member through the type name. Making an instance gives access to
	/// nothing extra, because all fields are static.
	/// </summary>
	public class MapSymbols
	{
		
		/// <summary>
		/// C# runs these static initializers in textual order, and always before any field of the
		/// class is first read. Each field therefore holds its atom from the first time any of them
		/// is used. A field can only depend on a field declared above it.
		/// </summary>
		public static SymbolAtom SuppToByteArray = SymbolTable.getSymbol("supp-tobytearray");
		public static SymbolAtom SuppDrawBytes = SymbolTable.getSymbol("supp-drawbytes");
		public static SymbolAtom LogmDifferentExceptionsThrown = SymbolTable.getSymbol("logm-different-exceptions-thrown");
		public static SymbolAtom SuppBrushPenSupport = SymbolTable.getSymbol("supp-brushpensupport");
		public static SymbolAtom SuppTextureBrushSupport = SymbolTable.getSymbol("supp-texturebrushsupport");
		public static SymbolAtom Param = SymbolTable.getSymbol("param");
		/// <summary>
		/// Field names spell out the punctuation in their symbol strings: a leading '%' becomes
		/// Percent and '$' becomes Dollar. So "%-" is PercentMinus and "$=" is DollarAssign. Follow
		/// the same pattern when adding a symbol, so the string stays easy to recover from the
		/// name.
		/// </summary>
		public static SymbolAtom PercentMinus = SymbolTable.getSymbol("%-");
		public static SymbolAtom P8 = SymbolTable.getSymbol("p8");
		public static SymbolAtom RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
		public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
		/// <summary>
		/// Arrow is "-&gt;" and PArrow on the next entry is "p-&gt;". Only the leading letter
		/// differs, so check the string, not the name, when choosing between them.
		/// </summary>
		public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
		public static SymbolAtom P7 = SymbolTable.getSymbol("p7");
		public static SymbolAtom DollarInteger = SymbolTable.getSymbol("$integer");
		public static SymbolAtom PercentNew = SymbolTable.getSymbol("%new");
		public static SymbolAtom CurrentClass = SymbolTable.getSymbol("current-class");
		public static SymbolAtom PercentInteger = SymbolTable.getSymbol("%integer");
		public static SymbolAtom SuppGetTranslation = SymbolTable.getSymbol("supp-gettranslation");
		/// <summary>
		/// The trailing number is part of the symbol string itself. The field name copies it so
		/// each numbered symbol maps to exactly one field.
		/// </summary>
		public static SymbolAtom LogmParamsThrowException1101 = SymbolTable.getSymbol("logm-params-throw-exception-1101");
		public static SymbolAtom PercentIf = SymbolTable.getSymbol("%if");
		public static SymbolAtom PArrow = SymbolTable.getSymbol("p->");
		public static SymbolAtom DollarAssign = SymbolTable.getSymbol("$=");
		public static SymbolAtom C = SymbolTable.getSymbol("c");
		public static SymbolAtom P11 = SymbolTable.getSymbol("p11");
		public static SymbolAtom SuppCreateRectangle = SymbolTable.getSymbol("supp-createrectangle");
		public static SymbolAtom SuppDrawBorder = SymbolTable.getSymbol("supp-drawborder");
		public static SymbolAtom SuppCreateGraphicsPath = SymbolTable.getSymbol("supp-creategraphicspath");
		public static SymbolAtom SuppGetPoints = SymbolTable.getSymbol("supp-getpoints");
		/// <summary>
		/// IsEqual drops the trailing question mark of "equal?". Search by the string, not the
		/// field name, to find where the symbol is used.
		/// </summary>
		public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		public static SymbolAtom P9 = SymbolTable.getSymbol("p9");
		public static SymbolAtom P10 = SymbolTable.getSymbol("p10");
		public static SymbolAtom LogmDiffReturnVal1043 = SymbolTable.getSymbol("logm-diff-return-val-1043");
		public static SymbolAtom GetSupportClassname = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom PercentDot = SymbolTable.getSymbol("%dot");
		public static SymbolAtom PercentCall = SymbolTable.getSymbol("%call");
		public static SymbolAtom SuppGraphicsManager = SymbolTable.getSymbol("supp-graphicsmanager");
		public static SymbolAtom DollarArray = SymbolTable.getSymbol("$array");
		public static SymbolAtom DollarId = SymbolTable.getSymbol("$id");
		public static SymbolAtom P = SymbolTable.getSymbol("p");
		public static SymbolAtom DoubleArrowNotMap = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom LogmMethDiffBehave1073 = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		public static SymbolAtom P4 = SymbolTable.getSymbol("p4");
		public static SymbolAtom PercentMultiply = SymbolTable.getSymbol("%*");
		public static SymbolAtom AddSupport = SymbolTable.getSymbol("add-support");
		public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
		public static SymbolAtom PercentRemove = SymbolTable.getSymbol("%remove");
		public static SymbolAtom B = SymbolTable.getSymbol("b");
		public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom DollarDot = SymbolTable.getSymbol("$dot");
		public static SymbolAtom DollarCall = SymbolTable.getSymbol("$call");
		/// <summary>
		/// The string starts with a hyphen and ends with a question mark, and the field name keeps
		/// neither. Any lookup must use the exact spelling "-type-of?" to get this atom.
		/// </summary>
		public static SymbolAtom TypeOf = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom InternalNotMap = SymbolTable.getSymbol("internal-not-map");
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
		public static SymbolAtom P3 = SymbolTable.getSymbol("p3");
		public static SymbolAtom A = SymbolTable.getSymbol("a");
		public static SymbolAtom DoubleArrowOldParams = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom P6 = SymbolTable.getSymbol("p6");
		public static SymbolAtom PercentParam = SymbolTable.getSymbol("%param");
		public static SymbolAtom DollarFloat = SymbolTable.getSymbol("$float");
		public static SymbolAtom P5 = SymbolTable.getSymbol("p5");
		public static SymbolAtom PercentAssign = SymbolTable.getSymbol("%=");
		public static SymbolAtom PercentId = SymbolTable.getSymbol("%id");
		public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom MapsAddPreStats = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom DollarSuper = SymbolTable.getSymbol("$super");
		public static SymbolAtom PercentCast = SymbolTable.getSymbol("%cast");
		/// <summary>
		/// The constructor is empty and sets nothing, since every field belongs to the type and not
		/// to an instance.
		/// </summary>
		public MapSymbols()
		{
		}
	}
}
