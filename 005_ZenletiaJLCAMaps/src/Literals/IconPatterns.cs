using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.Literals
{
	using Zenletia.Kablok.Runtime.parser;

	/// <summary>
	/// Holds the symbols that the FormBorderStyle and Graphics maps match, bind and call. No file
	/// held this class; each string is the one that the other maps (and ControlAtoms.SymbolRegistry)
	/// use in the same place. TargetVariable and ArgumentsVariable are bound only by the drawAngleArc
	/// piece and nothing tells their names, so the field's own name stands in as a spelling that no
	/// other symbol has.
	/// </summary>
	public class IconPatterns
	{
		public static SymbolAtom DrawImagePattern = SymbolTable.getSymbol("expression");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("$dot");
		public static SymbolAtom FirstArgumentSymbol = SymbolTable.getSymbol("a");
		public static SymbolAtom SecondArgumentSymbol = SymbolTable.getSymbol("b");
		public static SymbolAtom VisitSymbol = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom ResetSymbol = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom LiteralSymbol = SymbolTable.getSymbol("%id");
		public static SymbolAtom ConcatSymbol = SymbolTable.getSymbol("%dot");
		public static SymbolAtom CurrentSymbol = SymbolTable.getSymbol("%integer");
		public static SymbolAtom ReplaceSymbol = SymbolTable.getSymbol("map-cast");
		public static SymbolAtom MethodCallFunctor = SymbolTable.getSymbol("$call");
		public static SymbolAtom TargetVariable = SymbolTable.getSymbol("TargetVariable");
		public static SymbolAtom ArgumentsVariable = SymbolTable.getSymbol("ArgumentsVariable");
		public static SymbolAtom ArgumentListFunctor = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom FirstArgVariable = SymbolTable.getSymbol("p1");
		public static SymbolAtom SecondArgVariable = SymbolTable.getSymbol("p2");
		public static SymbolAtom ThirdArgVariable = SymbolTable.getSymbol("p3");
		public static SymbolAtom FourthArgVariable = SymbolTable.getSymbol("p4");
		public static SymbolAtom FifthArgVariable = SymbolTable.getSymbol("p5");
		public static SymbolAtom SixthArgVariable = SymbolTable.getSymbol("p6");
	}
}
