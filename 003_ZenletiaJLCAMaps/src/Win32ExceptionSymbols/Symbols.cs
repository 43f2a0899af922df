/*
 * Holds the symbol atoms used by the Win32Exception map as pattern variables, builder names and
 * pattern functors, each fetched once from SymbolTable.getSymbol by its printed name. The
 * transform passes these fields to Environment.lookupVariable and to Binding, so each field must
 * stay paired with its name string. A field may be renamed freely, but changing its string changes
 * which binding or function the transform reaches.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.Maps.Win32ExceptionSymbols
{
    public class Symbols
	{
		/// <summary>
		/// Every field is set by a static initializer; these run in declaration order before any
		/// field of the class is first read.
		/// </summary>
		public static SymbolAtom MapCast = SymbolTable.getSymbol("map-cast");
		public static SymbolAtom NodeNewModifier = SymbolTable.getSymbol("%new-modifier");
		public static SymbolAtom PatternFloat = SymbolTable.getSymbol("$float");
		public static SymbolAtom NodeId = SymbolTable.getSymbol("%id");
		public static SymbolAtom PatternLong = SymbolTable.getSymbol("$long");
		public static SymbolAtom NodeLong = SymbolTable.getSymbol("%long");
		public static SymbolAtom DeclareTempVar = SymbolTable.getSymbol("declare-temp-var");
		public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom NodeShort = SymbolTable.getSymbol("%short");
		public static SymbolAtom NodeInteger = SymbolTable.getSymbol("%integer");
		public static SymbolAtom PatternShort = SymbolTable.getSymbol("$short");
		public static SymbolAtom PatternDouble = SymbolTable.getSymbol("$double");
		/// <summary>
		/// Transform applies the function bound to Arrow to each argument variable, producing one
		/// (-&gt; p) wrapper per argument before the wrappers go into a %param node.
		/// </summary>
		public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
		public static SymbolAtom PatternInteger = SymbolTable.getSymbol("$integer");
		public static SymbolAtom NodeNew = SymbolTable.getSymbol("%new");
		public static SymbolAtom CurrentClass = SymbolTable.getSymbol("current-class");
		public static SymbolAtom LogmOptimizedFuture1068 = SymbolTable.getSymbol("logm-optimized-future-1068");
		public static SymbolAtom NodeThrow = SymbolTable.getSymbol("%throw");
		public static SymbolAtom SlotPropDecl = SymbolTable.getSymbol(">>prop-decl");
		public static SymbolAtom Tmp = SymbolTable.getSymbol("tmp");
		public static SymbolAtom NodePublic = SymbolTable.getSymbol("%public");
		public static SymbolAtom NodeAssign = SymbolTable.getSymbol("%=");
		public static SymbolAtom RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom MapsAddPreStats = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom NodeArray = SymbolTable.getSymbol("%array");
		public static SymbolAtom SlotNewDecl = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom SlotNewParams = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom NodeVariable = SymbolTable.getSymbol("%variable");
		public static SymbolAtom NodeByVal = SymbolTable.getSymbol("%byval");
		public static SymbolAtom NodeVar = SymbolTable.getSymbol("%var");
		public static SymbolAtom Name = SymbolTable.getSymbol("name");
		public static SymbolAtom PatternChar = SymbolTable.getSymbol("$char");
		public static SymbolAtom NodeChar = SymbolTable.getSymbol("%char");
		public static SymbolAtom SlotNewMods = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom NodeParam = SymbolTable.getSymbol("%param");
		public static SymbolAtom LogmDiffReturnVal1043 = SymbolTable.getSymbol("logm-diff-return-val-1043");
		public static SymbolAtom NodeDot = SymbolTable.getSymbol("%dot");
		/// <summary>
		/// NodeCall, NodeNew, NodeParam and CurrentClass name builders that Transform looks up in
		/// the matched environment and applies to rebuild the expression.
		/// </summary>
		public static SymbolAtom NodeCall = SymbolTable.getSymbol("%call");
		public static SymbolAtom NodeByte = SymbolTable.getSymbol("%byte");
		public static SymbolAtom NodeCast = SymbolTable.getSymbol("%cast");
		public static SymbolAtom PatternId = SymbolTable.getSymbol("$id");
		/// <summary>
		/// The one-argument match binds P to the sole call argument, and Transform reads it back
		/// after adjoining the match frame.
		/// </summary>
		public static SymbolAtom P = SymbolTable.getSymbol("p");
		public static SymbolAtom SlotNotMap = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom SlotOldParams = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom P4 = SymbolTable.getSymbol("p4");
		public static SymbolAtom P3 = SymbolTable.getSymbol("p3");
		public static SymbolAtom PatternArray = SymbolTable.getSymbol("$array");
		public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
		/// <summary>
		/// P1 and P2 receive the first and second arguments of a two-argument call, in source
		/// order.
		/// </summary>
		public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
		/// <summary>
		/// Both match shapes bind B to the call target.
		/// </summary>
		public static SymbolAtom B = SymbolTable.getSymbol("b");
		public static SymbolAtom A = SymbolTable.getSymbol("a");
		public static SymbolAtom PatternDot = SymbolTable.getSymbol("$dot");
		/// <summary>
		/// Both call matchers test the input expression's functor against this symbol.
		/// </summary>
		public static SymbolAtom PatternCall = SymbolTable.getSymbol("$call");
		public static SymbolAtom TypeOf = SymbolTable.getSymbol("-type-of?");
		/// <summary>
		/// apply binds this pattern variable to the incoming arguments, and Transform takes the
		/// head of that binding.
		/// </summary>
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom NodeParen = SymbolTable.getSymbol("%paren");
		public static SymbolAtom PatternByte = SymbolTable.getSymbol("$byte");
		public static SymbolAtom NotMap = SymbolTable.getSymbol("not-map");
	}
}
