using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq
{
	/// <summary>
	/// Symbol atoms that the rules of this namespace name but that no other file declares. Only
	/// the string passed to getSymbol matters: each one is read off how the rules use the field
	/// (the pattern they bind, the functor they test, the function they look up).
	/// </summary>
	public partial class xxxx
	{
		public static SymbolAtom m8534 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z18545 = SymbolTable.getSymbol("p");
		public static SymbolAtom m8546 = SymbolTable.getSymbol("a");
		public static SymbolAtom z18549 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m8650 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom m8882 = SymbolTable.getSymbol("internal-not-map");
		public static SymbolAtom z18941 = SymbolTable.getSymbol("$call");
		public static SymbolAtom m8962 = SymbolTable.getSymbol("b");
		public static SymbolAtom z18967 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m8968 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom z18975 = SymbolTable.getSymbol("p1");
		public static SymbolAtom m8976 = SymbolTable.getSymbol("c");
		public static SymbolAtom z19093 = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom m9094 = SymbolTable.getSymbol("$integer");
		public static SymbolAtom m9120 = SymbolTable.getSymbol("$id");
	}
}
