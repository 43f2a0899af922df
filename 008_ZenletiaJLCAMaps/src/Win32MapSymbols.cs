using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

// Holders for the OPENFILENAME_I rules that name their atoms through Win32MapSymbols.
namespace Zenletia.JLCA.Maps.Win32MapSymbols
{
	/// <summary>
	/// The symbols these rules bind and look up. Each name means the same symbol as the numbered
	/// field of xxxx that the sibling rules of the same structure use at that place.
	/// </summary>
	public class Variables
	{
		public static SymbolAtom Message = SymbolTable.getSymbol("expression");
		public static SymbolAtom Evaluate = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom IfForm = SymbolTable.getSymbol("supp-openfilename-i");
		public static SymbolAtom LetForm = SymbolTable.getSymbol("supp-winm");
		public static SymbolAtom List = SymbolTable.getSymbol("%dot");
		public static SymbolAtom Convert = SymbolTable.getSymbol("->");
		public static SymbolAtom MessageFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom Target = SymbolTable.getSymbol("a");
		public static SymbolAtom Arguments = SymbolTable.getSymbol("b");
	}

	/// <summary>
	/// The member and type names these rules put into their results, one string atom each.
	/// </summary>
	public class Constants
	{
		public static StringAtom FlagsField = new StringAtom("Flags");
		public static StringAtom HInstanceField = new StringAtom("hInstance");
		public static StringAtom HwndOwnerField = new StringAtom("hwndOwner");
	}
}
