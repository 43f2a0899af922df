using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

// Holders for the oleacc rules that name their atoms through MapTable.
namespace Zenletia.JLCA.Maps.MapTable
{
	/// <summary>
	/// The symbols these rules bind and look up. Each name means the same symbol as the numbered
	/// field of xxxx that the sibling rules of the same structure use at that place.
	/// </summary>
	public class Symbols
	{
		public static SymbolAtom Args = SymbolTable.getSymbol("expression");
		public static SymbolAtom FirstAction = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom FirstActionArg = SymbolTable.getSymbol("supp-oleacc");
		public static SymbolAtom SecondAction = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom ResultAction = SymbolTable.getSymbol("%dot");
		public static SymbolAtom ResultWrapper = SymbolTable.getSymbol("%id");
		public static SymbolAtom ResultSource = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom PatternFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom FirstOperand = SymbolTable.getSymbol("a");
		public static SymbolAtom SecondOperand = SymbolTable.getSymbol("b");
	}

	/// <summary>
	/// The member and type names these rules put into their results, one string atom each.
	/// </summary>
	public class Literals
	{
		public static StringAtom RoleSystemWhitespace = new StringAtom("oleacc_Fields.ROLE_SYSTEM_WHITESPACE");
		public static StringAtom RoleSystemWindow = new StringAtom("oleacc_Fields.ROLE_SYSTEM_WINDOW");
		public static StringAtom SelflagAddSelection = new StringAtom("oleacc_Fields.SELFLAG_ADDSELECTION");
	}
}
