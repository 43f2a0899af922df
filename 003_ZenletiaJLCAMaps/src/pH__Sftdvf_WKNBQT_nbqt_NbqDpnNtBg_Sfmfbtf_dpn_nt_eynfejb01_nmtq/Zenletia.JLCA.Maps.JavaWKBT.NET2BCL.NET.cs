/*
 * Holds a fixed set of symbol atoms, each got by passing a string to SymbolTable.getSymbol and
 * kept in a public static field of xxxx so that other code can read the atom directly instead of
 * calling getSymbol with the string again. The fields are set by C# static field initializers,
 * which run once, in the order written, before any static field of xxxx is first read.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// Has no methods or constructors, only the atom fields, so anything that uses it does so by
	/// reading the fields.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// Field names do not follow from the strings they hold, so to find the field for a given
		/// symbol, search for the string literal rather than the field name.
		/// </summary>
		public static SymbolAtom m78972 = SymbolTable.getSymbol("%var");
		public static SymbolAtom m78444 = SymbolTable.getSymbol("%double");
		/// <summary>
		/// The strings p through p8 are spread through the list out of order (p5 here, p7, p8 and
		/// p6 further down), so check the whole list before adding one of them, to avoid a second
		/// field for the same string.
		/// </summary>
		public static SymbolAtom m77906 = SymbolTable.getSymbol("p5");
		public static SymbolAtom m77848 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z178731 = SymbolTable.getSymbol("%readonly");
		public static SymbolAtom z177861 = SymbolTable.getSymbol("not-map");
		/// <summary>
		/// The asterisks, the leading percent, dollar and chevron signs, and the hyphens are part
		/// of each string and reach getSymbol as written.
		/// </summary>
		public static SymbolAtom z178583 = SymbolTable.getSymbol("*current-statement*");
		public static SymbolAtom z178585 = SymbolTable.getSymbol("$class-decl");
		public static SymbolAtom m78586 = SymbolTable.getSymbol("$interface-decl");
		public static SymbolAtom m78592 = SymbolTable.getSymbol("content");
		public static SymbolAtom m78318 = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom m79084 = SymbolTable.getSymbol("$double");
		/// <summary>
		/// Punctuation-only strings such as this one and "$=" go to getSymbol like any other
		/// string.
		/// </summary>
		public static SymbolAtom m77916 = SymbolTable.getSymbol("->");
		public static SymbolAtom z178373 = SymbolTable.getSymbol("p7");
		public static SymbolAtom z177881 = SymbolTable.getSymbol("$integer");
		public static SymbolAtom z178545 = SymbolTable.getSymbol("%new");
		public static SymbolAtom m78546 = SymbolTable.getSymbol("current-class");
		public static SymbolAtom m78940 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom m78730 = SymbolTable.getSymbol(">>prop-decl");
		public static SymbolAtom m78610 = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom m78476 = SymbolTable.getSymbol("%new-array");
		public static SymbolAtom m77846 = SymbolTable.getSymbol("supp-staticsupport");
		public static SymbolAtom z178477 = SymbolTable.getSymbol("%constant-array");
		public static SymbolAtom m77868 = SymbolTable.getSymbol("$=");
		/// <summary>
		/// Single-letter strings are used here and for "a", "b" and "p" below.
		/// </summary>
		public static SymbolAtom z177865 = SymbolTable.getSymbol("c");
		public static SymbolAtom z178519 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom m78520 = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom z178609 = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom z178613 = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom m78970 = SymbolTable.getSymbol("%variable");
		public static SymbolAtom z178971 = SymbolTable.getSymbol("%byval");
		public static SymbolAtom m78612 = SymbolTable.getSymbol("%override");
		public static SymbolAtom z178973 = SymbolTable.getSymbol("name");
		public static SymbolAtom m79664 = SymbolTable.getSymbol("%boolean");
		public static SymbolAtom z178611 = SymbolTable.getSymbol("%public");
		public static SymbolAtom m78374 = SymbolTable.getSymbol("p8");
		public static SymbolAtom z177919 = SymbolTable.getSymbol("%param");
		public static SymbolAtom z177849 = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom z177847 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z177917 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m77888 = SymbolTable.getSymbol("$array");
		public static SymbolAtom z178323 = SymbolTable.getSymbol("%cast");
		public static SymbolAtom z177889 = SymbolTable.getSymbol("$id");
		public static SymbolAtom m78194 = SymbolTable.getSymbol("p");
		public static SymbolAtom z177947 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom m77946 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom z178319 = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		public static SymbolAtom z177895 = SymbolTable.getSymbol("p3");
		public static SymbolAtom z177845 = SymbolTable.getSymbol("add-support");
		public static SymbolAtom z177887 = SymbolTable.getSymbol("p2");
		public static SymbolAtom z177879 = SymbolTable.getSymbol("p1");
		public static SymbolAtom z177915 = SymbolTable.getSymbol("%remove");
		public static SymbolAtom m78316 = SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom z178317 = SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom z177913 = SymbolTable.getSymbol("$call");
		/// <summary>
		/// The leading hyphen and the trailing question mark are part of the string passed on.
		/// </summary>
		public static SymbolAtom m77880 = SymbolTable.getSymbol("-type-of?");
        public static SymbolAtom m79678 = SymbolTable.getSymbol("internal-not-map");
		public static SymbolAtom m77840 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z177901 = SymbolTable.getSymbol("p4");
		public static SymbolAtom z177857 = SymbolTable.getSymbol("b");
		public static SymbolAtom m77856 = SymbolTable.getSymbol("a");
		public static SymbolAtom m77860 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z178321 = SymbolTable.getSymbol("string-append");
		/// <summary>
		/// The last initializer, so a field added below it is set after all the fields above it.
		/// </summary>
		public static SymbolAtom m78372 = SymbolTable.getSymbol("p6");
	}
}
