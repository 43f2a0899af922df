using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq
{
	/// <summary>
	/// Symbol atoms that the rules of this namespace name but that no other file declares. Only
	/// the string passed to getSymbol matters: each one is read off how the rules use the field
	/// (the pattern they bind, the functor they test, the function they look up).
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom m18968 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m18972 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom m18994 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m19002 = SymbolTable.getSymbol("a");
		public static SymbolAtom z119003 = SymbolTable.getSymbol("c");
		public static SymbolAtom m19006 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z119007 = SymbolTable.getSymbol("p");
		public static SymbolAtom m19008 = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom m19016 = SymbolTable.getSymbol("$call");
		public static SymbolAtom z119033 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m19034 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom z119069 = SymbolTable.getSymbol("map-cast");
		public static SymbolAtom z119071 = SymbolTable.getSymbol("->");
		public static SymbolAtom z119147 = SymbolTable.getSymbol("%double");
		public static SymbolAtom m19232 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom z119257 = SymbolTable.getSymbol("%float");
		public static SymbolAtom z119367 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m19368 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z119369 = SymbolTable.getSymbol("%param");
		public static SymbolAtom m19444 = SymbolTable.getSymbol("%=");
		public static SymbolAtom m19644 = SymbolTable.getSymbol("%new");
		public static SymbolAtom z119645 = SymbolTable.getSymbol("current-class");
		public static SymbolAtom m20074 = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom z120075 = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom m20076 = SymbolTable.getSymbol("%public");
		public static SymbolAtom z120077 = SymbolTable.getSymbol("%override");
		public static SymbolAtom m20078 = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom m20098 = SymbolTable.getSymbol("b");
		public static SymbolAtom z120099 = SymbolTable.getSymbol("$id");
		public static SymbolAtom z120105 = SymbolTable.getSymbol("p1");
		public static SymbolAtom m20136 = SymbolTable.getSymbol("remove-source-expression");
		/// <summary>
		/// Nothing in the rules tells these spellings; each field gets its own name as a spelling
		/// that is unique in this holder.
		/// </summary>
		public static SymbolAtom z119009 = SymbolTable.getSymbol("z119009");
		public static SymbolAtom m19020 = SymbolTable.getSymbol("m19020");
		// getCurrency's map-cast type: the getters cast to their Java result type (%integer,
		// %double, %float) and a Java long is %long, as in dpn00's IStream maps.
		public static SymbolAtom z119121 = SymbolTable.getSymbol("%long");
		// getCurrencyRef's and putCurrencyRef's map-cast type, a symbol other than z119121: put
		// casts the value it stores (putInt, putDate, putFloatRef store it as it is), so this is
		// the variant's currency type, %decimal, which 003's MapSymbols name and nothing else reads.
		public static SymbolAtom m19134 = SymbolTable.getSymbol("%decimal");
		public static SymbolAtom z119419 = SymbolTable.getSymbol("z119419");
		public static SymbolAtom m20106 = SymbolTable.getSymbol("m20106");
		public static SymbolAtom m20154 = SymbolTable.getSymbol("m20154");
	}
}
