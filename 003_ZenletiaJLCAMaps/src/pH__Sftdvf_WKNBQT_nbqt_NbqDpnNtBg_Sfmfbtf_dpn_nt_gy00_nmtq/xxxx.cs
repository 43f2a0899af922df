/*
 * Fills static fields with the symbol atoms that SymbolTable.getSymbol returns for fixed
 * spellings; C# runs the initializers once, in the order written, before the class is first used.
 * The spellings include function names such as "add-pre-stats", "print-warning", "string-append"
 * and "get-support-classname", three not-map forms, three "supp-" names and the pattern names "p"
 * through "p11". The last three fields carry their own names as spellings.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq
{
	/// <summary>
	/// Symbol atoms that the rules of this namespace name but that no other file declares. Only
	/// the string passed to getSymbol matters: each one is read off how the rules use the field
	/// (the pattern they bind, the functor they test, the function they look up).
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom m79940 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m79944 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m79952 = SymbolTable.getSymbol("a");
		public static SymbolAtom z179953 = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom m79954 = SymbolTable.getSymbol("$float");
		public static SymbolAtom m79960 = SymbolTable.getSymbol("b");
		public static SymbolAtom z179965 = SymbolTable.getSymbol("p5");
		public static SymbolAtom m79970 = SymbolTable.getSymbol("c");
		public static SymbolAtom z179973 = SymbolTable.getSymbol("$call");
		public static SymbolAtom z179975 = SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom m79976 = SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom z179977 = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom z179981 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m79982 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z179983 = SymbolTable.getSymbol("%param");
		public static SymbolAtom m79984 = SymbolTable.getSymbol("%cast");
		public static SymbolAtom z179985 = SymbolTable.getSymbol("%integer");
		/// <summary>
		/// "%*" is a two-character spelling. Unlike "%dot" or "%=", which have "$dot" and "$="
		/// partners here, it has no "$*" counterpart in this class.
		/// </summary>
		public static SymbolAtom m79986 = SymbolTable.getSymbol("%*");
		public static SymbolAtom z179987 = SymbolTable.getSymbol("->");
		/// <summary>
		/// "not-map", "&gt;&gt;not-map" (m80052) and "internal-not-map" (z180181) are three
		/// different spellings held in three fields, so a rule that names one does not name the
		/// others.
		/// </summary>
		public static SymbolAtom m79988 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom z179989 = SymbolTable.getSymbol("equal?");
		public static SymbolAtom m79990 = SymbolTable.getSymbol("$super");
		public static SymbolAtom m79992 = SymbolTable.getSymbol("$integer");
		public static SymbolAtom m80008 = SymbolTable.getSymbol("p");
		public static SymbolAtom z180015 = SymbolTable.getSymbol("$id");
		/// <summary>
		/// This spelling carries a "maps-" prefix and is a different name from "add-pre-stats" in
		/// z179975.
		/// </summary>
		public static SymbolAtom z180023 = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom z180033 = SymbolTable.getSymbol("p6");
		public static SymbolAtom m80036 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m80044 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom z180051 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m80052 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom m80136 = SymbolTable.getSymbol("%new");
		public static SymbolAtom z180137 = SymbolTable.getSymbol("current-class");
		public static SymbolAtom z180149 = SymbolTable.getSymbol("p7");
		public static SymbolAtom m80152 = SymbolTable.getSymbol("$=");
		public static SymbolAtom z180153 = SymbolTable.getSymbol("%=");
		public static SymbolAtom z180181 = SymbolTable.getSymbol("internal-not-map");
		/// <summary>
		/// The pattern names "p1" to "p11" are spread over the class out of numeric order. "p1",
		/// "p10" and "p11" share a prefix but are different spellings.
		/// </summary>
		public static SymbolAtom m81692 = SymbolTable.getSymbol("p1");
		public static SymbolAtom z181693 = SymbolTable.getSymbol("p8");
		public static SymbolAtom m81694 = SymbolTable.getSymbol("p2");
		public static SymbolAtom z181695 = SymbolTable.getSymbol("p9");
		public static SymbolAtom m81886 = SymbolTable.getSymbol("add-support");
		/// <summary>
		/// The three "supp-" spellings (brushpensupport, graphicsmanager, texturebrushsupport) sit
		/// beside "add-support" and "get-support-classname"; each field holds its own symbol.
		/// </summary>
		public static SymbolAtom z181887 = SymbolTable.getSymbol("supp-brushpensupport");
		public static SymbolAtom m81888 = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom z181917 = SymbolTable.getSymbol("supp-graphicsmanager");
		public static SymbolAtom m81930 = SymbolTable.getSymbol("p3");
		public static SymbolAtom z181931 = SymbolTable.getSymbol("p10");
		public static SymbolAtom m81932 = SymbolTable.getSymbol("p4");
		public static SymbolAtom m81938 = SymbolTable.getSymbol("string-append");
		public static SymbolAtom z182365 = SymbolTable.getSymbol("supp-texturebrushsupport");
		public static SymbolAtom z182771 = SymbolTable.getSymbol("p11");
		/// <summary>
		/// Nothing in the rules tells these spellings; each field gets its own name as a spelling
		/// that is unique in this holder.
		/// </summary>
		public static SymbolAtom m79978 = SymbolTable.getSymbol("m79978");
		/// <summary>
		/// Like m79978, these take a letter-and-digits spelling. Checked against every spelling
		/// above, none has that shape, so getSymbol receives names that no other field here asks
		/// for.
		/// </summary>
		public static SymbolAtom m80024 = SymbolTable.getSymbol("m80024");
		public static SymbolAtom m81936 = SymbolTable.getSymbol("m81936");
	}
}
