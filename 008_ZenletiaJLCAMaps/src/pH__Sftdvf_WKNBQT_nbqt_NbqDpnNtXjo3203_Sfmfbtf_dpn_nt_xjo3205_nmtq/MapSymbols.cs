using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

// Holders for the REBARBANDINFO rules that name their atoms through MapSymbols.
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.MapSymbols
{
	/// <summary>
	/// The symbols these rules bind and look up. Each name means the same symbol as the numbered
	/// field of xxxx that the sibling rules of the same structure use at that place.
	/// </summary>
	public class Variables
	{
		public static SymbolAtom Arguments = SymbolTable.getSymbol("expression");
		public static SymbolAtom InitFunction = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom InitArgument = SymbolTable.getSymbol("supp-rebarbandinfo");
		public static SymbolAtom ResultFunction = SymbolTable.getSymbol("%dot");
		public static SymbolAtom ConvertFunction = SymbolTable.getSymbol("->");
		public static SymbolAtom Target = SymbolTable.getSymbol("a");
		public static SymbolAtom Functor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom Value = SymbolTable.getSymbol("b");
	}

	/// <summary>
	/// The member and type names these rules put into their results, one string atom each.
	/// </summary>
	public class Constants
	{
		public static StringAtom CchMember = new StringAtom("cch");
		public static StringAtom ClrBackMember = new StringAtom("clrBack");
		public static StringAtom ClrForeMember = new StringAtom("clrFore");
	}
}
