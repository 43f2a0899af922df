using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq
{
	/// <summary>
	/// Symbol atoms that the rules of this namespace name but that no other file declares. Only
	/// the string passed to getSymbol matters: each one is read off how the rules use the field
	/// (the pattern they bind, the functor they test, the function they look up).
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom m27814 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m27818 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m27826 = SymbolTable.getSymbol("a");
		public static SymbolAtom z127827 = SymbolTable.getSymbol("p");
		public static SymbolAtom m27830 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z127831 = SymbolTable.getSymbol("p1");
		public static SymbolAtom m27832 = SymbolTable.getSymbol("b");
		public static SymbolAtom z127835 = SymbolTable.getSymbol("$call");
		public static SymbolAtom m27836 = SymbolTable.getSymbol("%call");
		public static SymbolAtom z127837 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom m27838 = SymbolTable.getSymbol("->");
		public static SymbolAtom m27840 = SymbolTable.getSymbol("%param");
		public static SymbolAtom z127843 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m27844 = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom z127845 = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom m27846 = SymbolTable.getSymbol("%public");
		public static SymbolAtom z127847 = SymbolTable.getSymbol("%override");
		public static SymbolAtom m27848 = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom z127849 = SymbolTable.getSymbol("%variable");
		public static SymbolAtom z127851 = SymbolTable.getSymbol("%var");
		public static SymbolAtom m27852 = SymbolTable.getSymbol("name");
		public static SymbolAtom z127863 = SymbolTable.getSymbol("p2");
		public static SymbolAtom m27870 = SymbolTable.getSymbol("%long");
		public static SymbolAtom z127883 = SymbolTable.getSymbol("%out-param");
		public static SymbolAtom m27886 = SymbolTable.getSymbol("%byval");
		public static SymbolAtom m27924 = SymbolTable.getSymbol("c");
		public static SymbolAtom m27964 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom z129105 = SymbolTable.getSymbol("%ref-param");
		public static SymbolAtom z129147 = SymbolTable.getSymbol("%valinarray");
		public static SymbolAtom m29582 = SymbolTable.getSymbol("equal?");
		public static SymbolAtom z129583 = SymbolTable.getSymbol("$super");
		public static SymbolAtom z130147 = SymbolTable.getSymbol("%cast");
		/// <summary>
		/// Nothing in the rules tells these spellings; each field gets its own name as a spelling
		/// that is unique in this holder.
		/// </summary>
		public static SymbolAtom m27850 = SymbolTable.getSymbol("m27850");
	}
}
