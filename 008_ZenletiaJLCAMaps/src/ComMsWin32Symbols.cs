using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

// Holders for the MCI_WAVE_SET_PARMS and MEMORYSTATUS rules that name their atoms through
// ComMsWin32Symbols.
namespace Zenletia.JLCA.Maps.ComMsWin32Symbols
{
	/// <summary>
	/// The symbols these rules bind and look up. Each name means the same symbol as the numbered
	/// field of xxxx that the sibling rules of the same structure use at that place.
	/// </summary>
	public class Variables
	{
		public static SymbolAtom Args = SymbolTable.getSymbol("expression");
		public static SymbolAtom Arguments = SymbolTable.getSymbol("expression");
		public static SymbolAtom Notify = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom Initialize = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom NotifyArgument = SymbolTable.getSymbol("supp-mci-wave-set-parms");
		public static SymbolAtom Context = SymbolTable.getSymbol("supp-memorystatus");
		public static SymbolAtom MakeFieldAccess = SymbolTable.getSymbol("%dot");
		public static SymbolAtom Build = SymbolTable.getSymbol("%dot");
		public static SymbolAtom Convert = SymbolTable.getSymbol("->");
		public static SymbolAtom FieldAccessFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom Functor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom Target = SymbolTable.getSymbol("a");
		public static SymbolAtom Operand = SymbolTable.getSymbol("b");
		public static SymbolAtom Field = SymbolTable.getSymbol("b");
	}

	/// <summary>
	/// The member and type names these rules put into their results, one string atom each.
	/// </summary>
	public class Literals
	{
		public static StringAtom NSamplesPerSecField = new StringAtom("nSamplesPerSec");
		public static StringAtom WBitsPerSampleField = new StringAtom("wBitsPerSample");
		public static StringAtom WFormatTagField = new StringAtom("wFormatTag");
	}

	/// <summary>
	/// The member and type names these rules put into their results, one string atom each.
	/// </summary>
	public class Constants
	{
		public static StringAtom TotalPageFile = new StringAtom("dwTotalPageFile");
		public static StringAtom TotalPhys = new StringAtom("dwTotalPhys");
		public static StringAtom TotalVirtual = new StringAtom("dwTotalVirtual");
	}
}
