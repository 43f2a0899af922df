using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.ConstantAtoms
{
	using Zenletia.Kablok.Runtime.parser;

	/// <summary>
	/// Holds the symbols that the Shortcut and SelectionStyle maps match, bind and call. No file held this class;
	/// each string is the one that the other maps (and ControlAtoms.SymbolRegistry) use in the same
	/// place.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom m46942 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m46946 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom m46954 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z146965 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z146961 = SymbolTable.getSymbol("a");
		public static SymbolAtom m46962 = SymbolTable.getSymbol("b");
		public static SymbolAtom z146967 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom m46968 = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom z146969 = SymbolTable.getSymbol("map-cast");
		public static SymbolAtom m46970 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom z146971 = SymbolTable.getSymbol("%dot");
	}
}
