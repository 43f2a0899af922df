/*
 * Fills 34 static fields, each with the symbol atom that SymbolTable.getSymbol returns for one
 * fixed spelling, so the rules reach a symbol through its field. C# runs these initializers once,
 * in the order written, before the class is first used. No field reads another, so their order
 * carries no meaning. The spellings fall into a few families: "$" and "%" sigil forms, names
 * prefixed with ">>", plain words such as "expression" and "name", and short pattern names.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq
{
	/// <summary>
	/// Symbol atoms that the rules of this namespace name but that no other file declares. Only
	/// the string passed to getSymbol matters: each one is read off how the rules use the field
	/// (the pattern they bind, the functor they test, the function they look up).
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom m55636 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m55640 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z155649 = SymbolTable.getSymbol("p");
		public static SymbolAtom m55650 = SymbolTable.getSymbol("a");
		/// <summary>
		/// "$dot" and "$call" each have a "%" partner here ("%dot", "%call"), but "$super" has
		/// none; the two forms are different strings and reach getSymbol as different names.
		/// </summary>
		public static SymbolAtom z155653 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m55654 = SymbolTable.getSymbol("b");
		public static SymbolAtom z155657 = SymbolTable.getSymbol("$call");
		public static SymbolAtom m55658 = SymbolTable.getSymbol("map-cast");
		public static SymbolAtom z155659 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m55660 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z155661 = SymbolTable.getSymbol("->");
		public static SymbolAtom m55662 = SymbolTable.getSymbol("%param");
		/// <summary>
		/// The four "&gt;&gt;" spellings (old-params, new-decl, new-mods, new-params) go in with
		/// the prefix; without the "&gt;&gt;" getSymbol would be asked for a different name.
		/// </summary>
		public static SymbolAtom z155665 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m55666 = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom z155667 = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom m55668 = SymbolTable.getSymbol("%public");
		public static SymbolAtom z155669 = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom m55670 = SymbolTable.getSymbol("%variable");
		public static SymbolAtom z155671 = SymbolTable.getSymbol("%byval");
		public static SymbolAtom m55672 = SymbolTable.getSymbol("%var");
		public static SymbolAtom z155673 = SymbolTable.getSymbol("name");
		public static SymbolAtom m55684 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom m55742 = SymbolTable.getSymbol("c");
		/// <summary>
		/// Pattern names run "p", "p1", "p2", "p3" beside "a", "b", "c"; each is its own spelling,
		/// so "p" and "p1" stand for different symbols.
		/// </summary>
		public static SymbolAtom z155743 = SymbolTable.getSymbol("p1");
		public static SymbolAtom z155821 = SymbolTable.getSymbol("%float");
		public static SymbolAtom z155991 = SymbolTable.getSymbol("p2");
		public static SymbolAtom z156265 = SymbolTable.getSymbol("%out-param");
		public static SymbolAtom m56266 = SymbolTable.getSymbol("%cast");
		public static SymbolAtom z156267 = SymbolTable.getSymbol("%valinarray");
		public static SymbolAtom m56268 = SymbolTable.getSymbol("equal?");
		public static SymbolAtom z156269 = SymbolTable.getSymbol("$super");
		public static SymbolAtom m56272 = SymbolTable.getSymbol("%byref");
		public static SymbolAtom z156443 = SymbolTable.getSymbol("p3");
		public static SymbolAtom z156447 = SymbolTable.getSymbol("%ref-param");
	}
}
