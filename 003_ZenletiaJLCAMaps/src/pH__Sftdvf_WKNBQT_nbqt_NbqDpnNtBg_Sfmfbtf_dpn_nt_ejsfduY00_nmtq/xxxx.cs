/*
 * Declares this namespace's own xxxx class of public static SymbolAtom fields, each set once by
 * SymbolTable.getSymbol with a fixed string when the class is first initialized. The list carries
 * the numbered strings up to "p14" and includes strings such as "%byval", "%byref", "%ref-param"
 * and "%valinarray". The last three fields pass their own names.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY00_nmtq
{
	/// <summary>
	/// Symbol atoms that the rules of this namespace name but that no other file declares. Only
	/// the string passed to getSymbol matters: each one is read off how the rules use the field
	/// (the pattern they bind, the functor they test, the function they look up).
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom m20434 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m20438 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m20446 = SymbolTable.getSymbol("a");
		/// <summary>
		/// z120447 passes "p6"; the numbered strings are spread over the list rather than grouped,
		/// from m21986 with "p1" to z127453 with "p14".
		/// </summary>
		public static SymbolAtom z120447 = SymbolTable.getSymbol("p6");
		/// <summary>
		/// m20450 passes "$dot" and z120451 passes "%dot"; the prefix alone keeps the two strings
		/// apart.
		/// </summary>
		public static SymbolAtom m20450 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z120451 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom m20452 = SymbolTable.getSymbol("->");
		public static SymbolAtom m20470 = SymbolTable.getSymbol("$call");
		public static SymbolAtom m20472 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m20474 = SymbolTable.getSymbol("%param");
		/// <summary>
		/// m20644 passes "map-cast" and z120645 passes "%integer"; "%float" sits further down on
		/// z126231.
		/// </summary>
		public static SymbolAtom m20644 = SymbolTable.getSymbol("map-cast");
		public static SymbolAtom z120645 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom z121015 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom z121553 = SymbolTable.getSymbol("p7");
		public static SymbolAtom m21980 = SymbolTable.getSymbol("b");
		public static SymbolAtom z121981 = SymbolTable.getSymbol("p8");
		public static SymbolAtom m21982 = SymbolTable.getSymbol("c");
		public static SymbolAtom z121983 = SymbolTable.getSymbol("p9");
		public static SymbolAtom m21984 = SymbolTable.getSymbol("p");
		public static SymbolAtom z121985 = SymbolTable.getSymbol("p10");
		public static SymbolAtom m21986 = SymbolTable.getSymbol("p1");
		public static SymbolAtom m21990 = SymbolTable.getSymbol("add-support");
		public static SymbolAtom m21992 = SymbolTable.getSymbol("get-support-classname");
		/// <summary>
		/// z123257 passes "p11", the first numbered string past "p10"; "p12" to "p14" follow on
		/// z127449, z127451 and z127453, interleaved with "p2" to "p5".
		/// </summary>
		public static SymbolAtom z123257 = SymbolTable.getSymbol("p11");
		public static SymbolAtom m23374 = SymbolTable.getSymbol("-type-of?");
		/// <summary>
		/// "&gt;&gt;new-decl", "&gt;&gt;new-mods" and "&gt;&gt;new-params" on z125883, m25884 and
		/// z125887 sit alongside "&gt;&gt;old-params" on z121015.
		/// </summary>
		public static SymbolAtom z125883 = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom m25884 = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom z125885 = SymbolTable.getSymbol("%public");
		public static SymbolAtom m25886 = SymbolTable.getSymbol("%override");
		public static SymbolAtom z125887 = SymbolTable.getSymbol(">>new-params");
		/// <summary>
		/// "%variable" and "%var" on z125943 are separate strings, as are "%byval" on m25942 and
		/// "%byref" on m25962.
		/// </summary>
		public static SymbolAtom z125941 = SymbolTable.getSymbol("%variable");
		public static SymbolAtom m25942 = SymbolTable.getSymbol("%byval");
		public static SymbolAtom z125943 = SymbolTable.getSymbol("%var");
		public static SymbolAtom m25944 = SymbolTable.getSymbol("name");
		public static SymbolAtom m25958 = SymbolTable.getSymbol("%ref-param");
		public static SymbolAtom m25962 = SymbolTable.getSymbol("%byref");
		public static SymbolAtom m26228 = SymbolTable.getSymbol("%valinarray");
		public static SymbolAtom z126231 = SymbolTable.getSymbol("%float");
		public static SymbolAtom z126657 = SymbolTable.getSymbol("%cast");
		/// <summary>
		/// m26660 passes "equal?" and z126661 passes "$super"; "%cast" sits just above on z126657.
		/// </summary>
		public static SymbolAtom m26660 = SymbolTable.getSymbol("equal?");
		public static SymbolAtom z126661 = SymbolTable.getSymbol("$super");
		public static SymbolAtom m27448 = SymbolTable.getSymbol("p2");
		public static SymbolAtom z127449 = SymbolTable.getSymbol("p12");
		public static SymbolAtom m27450 = SymbolTable.getSymbol("p3");
		public static SymbolAtom z127451 = SymbolTable.getSymbol("p13");
		public static SymbolAtom m27452 = SymbolTable.getSymbol("p4");
		public static SymbolAtom z127453 = SymbolTable.getSymbol("p14");
		public static SymbolAtom m27454 = SymbolTable.getSymbol("p5");
		/// <summary>
		/// Nothing in the rules tells these spellings; each field gets its own name as a spelling
		/// that is unique in this holder.
		/// </summary>
		public static SymbolAtom z121991 = SymbolTable.getSymbol("z121991");
		/// <summary>
		/// z121991, z123375 and m23390 pass their own names, and since field names in one class are
		/// unique, these strings cannot collide with each other or with any other string in this
		/// class.
		/// </summary>
		public static SymbolAtom z123375 = SymbolTable.getSymbol("z123375");
		public static SymbolAtom m23390 = SymbolTable.getSymbol("m23390");
	}
}
