/*
 * Declares this namespace's own xxxx class of public static SymbolAtom fields, each set once by
 * SymbolTable.getSymbol with a fixed string when the class is first initialized. Classes named
 * xxxx in the sibling namespaces are separate types, so a field here is reached through this
 * namespace. The first block passes strings that recur across the holders; the last block passes
 * each field's own name.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq
{
	/// <summary>
	/// Symbol atoms that the rules of this namespace name but that no other file declares. Only
	/// the string passed to getSymbol matters: each one is read off how the rules use the field
	/// (the pattern they bind, the functor they test, the function they look up).
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// Field order does not follow the strings: z14927 passes "p7" near the top, well before
		/// m6582 passes "p1".
		/// </summary>
		public static SymbolAtom m4916 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z14927 = SymbolTable.getSymbol("p7");
		public static SymbolAtom m4928 = SymbolTable.getSymbol("a");
		/// <summary>
		/// "$dot" here and "%dot" on z15127 are different strings, just as "not-map" on m4946 and
		/// "&gt;&gt;not-map" on m4938 are.
		/// </summary>
		public static SymbolAtom z14931 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m4934 = SymbolTable.getSymbol("$call");
		public static SymbolAtom z14937 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m4938 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom m4946 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom z14975 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z14985 = SymbolTable.getSymbol("%new");
		public static SymbolAtom m4986 = SymbolTable.getSymbol("%call");
		public static SymbolAtom z14987 = SymbolTable.getSymbol("current-class");
		public static SymbolAtom m4988 = SymbolTable.getSymbol("%param");
		public static SymbolAtom m4998 = SymbolTable.getSymbol("b");
		public static SymbolAtom m5016 = SymbolTable.getSymbol("m5016");
		public static SymbolAtom z15119 = SymbolTable.getSymbol("p8");
		public static SymbolAtom m5120 = SymbolTable.getSymbol("c");
		/// <summary>
		/// m5124 and z16813 pass the same string, "add-support", under two field names.
		/// </summary>
		public static SymbolAtom m5124 = SymbolTable.getSymbol("add-support");
		public static SymbolAtom z15127 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z15139 = SymbolTable.getSymbol("-type-of?");
		/// <summary>
		/// "$integer", "$float", "$super" and "$id" carry a dollar sign, while "%integer", "%cast"
		/// and "%*" carry a percent sign; the prefix alone makes each a distinct string.
		/// </summary>
		public static SymbolAtom m5140 = SymbolTable.getSymbol("$integer");
		public static SymbolAtom m5150 = SymbolTable.getSymbol("p");
		public static SymbolAtom m5158 = SymbolTable.getSymbol("->");
		public static SymbolAtom z15159 = SymbolTable.getSymbol("equal?");
		public static SymbolAtom m5160 = SymbolTable.getSymbol("$super");
		public static SymbolAtom m5162 = SymbolTable.getSymbol("$float");
		public static SymbolAtom m5178 = SymbolTable.getSymbol("%cast");
		public static SymbolAtom z15179 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom m5180 = SymbolTable.getSymbol("%*");
		/// <summary>
		/// m6582, m6772, m7308, m7310, m7312 and m7552 pass "p1" to "p6" in that order; "p7" to
		/// "p10" sit on z14927, z15119, z17309 and z17311.
		/// </summary>
		public static SymbolAtom m6582 = SymbolTable.getSymbol("p1");
		public static SymbolAtom m6772 = SymbolTable.getSymbol("p2");
		public static SymbolAtom z16813 = SymbolTable.getSymbol("add-support");
		public static SymbolAtom m6816 = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom m7038 = SymbolTable.getSymbol("$id");
		public static SymbolAtom m7308 = SymbolTable.getSymbol("p3");
		public static SymbolAtom z17309 = SymbolTable.getSymbol("p9");
		public static SymbolAtom m7310 = SymbolTable.getSymbol("p4");
		public static SymbolAtom z17311 = SymbolTable.getSymbol("p10");
		public static SymbolAtom m7312 = SymbolTable.getSymbol("p5");
		public static SymbolAtom m7552 = SymbolTable.getSymbol("p6");
		/// <summary>
		/// Nothing in the rules tells these spellings; each field gets its own name as a spelling
		/// that is unique in this holder.
		/// </summary>
		public static SymbolAtom z15015 = SymbolTable.getSymbol("z15015");
		/// <summary>
		/// C# allows no two fields of one class to share a name, so every own-name string here, and
		/// m5016's above, differs from each other one and from every string in the upper block.
		/// </summary>
		public static SymbolAtom z16613 = SymbolTable.getSymbol("z16613");
		public static SymbolAtom m6614 = SymbolTable.getSymbol("m6614");
		public static SymbolAtom z16615 = SymbolTable.getSymbol("z16615");
		public static SymbolAtom z16617 = SymbolTable.getSymbol("z16617");
		public static SymbolAtom m6814 = SymbolTable.getSymbol("m6814");
		public static SymbolAtom m6890 = SymbolTable.getSymbol("m6890");
		public static SymbolAtom m6894 = SymbolTable.getSymbol("m6894");
		public static SymbolAtom m7026 = SymbolTable.getSymbol("m7026");
		public static SymbolAtom z17027 = SymbolTable.getSymbol("z17027");
		public static SymbolAtom m7028 = SymbolTable.getSymbol("m7028");
		public static SymbolAtom z17029 = SymbolTable.getSymbol("z17029");
		public static SymbolAtom z17053 = SymbolTable.getSymbol("z17053");
		public static SymbolAtom z17061 = SymbolTable.getSymbol("z17061");
	}
}
