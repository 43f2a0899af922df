/*
 * Looks up a fixed set of symbol atoms by name through SymbolTable.getSymbol and exposes each as a
 * public static field. The class has no methods or instance state. Its only work is these lookups,
 * which run as static field initializers in textual order before any field is first used. The
 * names fall into groups by prefix: '$' and '%' forms of one word, '>>' names, 'supp-' names,
 * 'logm-' names, and the positional p and p1 to p10.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq
{
	/// <summary>
	/// Only static fields are declared, so no instance is ever needed. By the time any one field is
	/// read, every field in the class has been initialized, not just the one read.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// Each field is tied to its symbol only by the string passed to getSymbol, so search for
		/// that string, not the field name, when tracing a use.
		/// </summary>
		public static SymbolAtom m4326 = SymbolTable.getSymbol("supp-regionmanager");
		public static SymbolAtom z11815 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom m3300 = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom z11873 = SymbolTable.getSymbol("->");
		public static SymbolAtom z11931 = SymbolTable.getSymbol("p7");
		/// <summary>
		/// '$integer' and '%integer' further down are different strings and separate lookups. The
		/// same '$' and '%' pairing recurs for =, call, dot, id, char and array.
		/// </summary>
		public static SymbolAtom z11973 = SymbolTable.getSymbol("$integer");
		public static SymbolAtom z11985 = SymbolTable.getSymbol("%new");
		public static SymbolAtom m1986 = SymbolTable.getSymbol("current-class");
		public static SymbolAtom z11987 = SymbolTable.getSymbol("map-cast");
		public static SymbolAtom z12025 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom z12029 = SymbolTable.getSymbol(">>prop-decl");
		public static SymbolAtom m2030 = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom z12031 = SymbolTable.getSymbol("%public");
		public static SymbolAtom m2032 = SymbolTable.getSymbol("%float");
		/// <summary>
		/// '%=' and '$=' on the next line are distinct symbols. Swapping one field of a pair for
		/// the other still compiles, since both have the same type.
		/// </summary>
		public static SymbolAtom z12057 = SymbolTable.getSymbol("%=");
		public static SymbolAtom z12087 = SymbolTable.getSymbol("$=");
		public static SymbolAtom m2084 = SymbolTable.getSymbol("c");
		public static SymbolAtom z12119 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom m2120 = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom m2366 = SymbolTable.getSymbol("%array");
		/// <summary>
		/// There are six names with the '&gt;&gt;' prefix, this one among them; the others are
		/// prop-decl, new-mods, new-params, old-params and not-map.
		/// </summary>
		public static SymbolAtom m2370 = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom z12371 = SymbolTable.getSymbol("%overloads");
		public static SymbolAtom m2372 = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom z12373 = SymbolTable.getSymbol("%variable");
		public static SymbolAtom m2374 = SymbolTable.getSymbol("%byval");
		public static SymbolAtom z12375 = SymbolTable.getSymbol("%var");
		public static SymbolAtom m2376 = SymbolTable.getSymbol("name");
		public static SymbolAtom m2380 = SymbolTable.getSymbol("$char");
		public static SymbolAtom z12393 = SymbolTable.getSymbol("%char");
		/// <summary>
		/// This is one of eight 'supp-' names in the class, scattered among the other fields rather
		/// than grouped.
		/// </summary>
		public static SymbolAtom m2434 = SymbolTable.getSymbol("supp-stringbuildersupport");
		public static SymbolAtom z12475 = SymbolTable.getSymbol("%valinarray");
		public static SymbolAtom m2866 = SymbolTable.getSymbol("supp-fillrectangle");
		public static SymbolAtom m2890 = SymbolTable.getSymbol("p8");
		public static SymbolAtom z12891 = SymbolTable.getSymbol("p9");
		public static SymbolAtom m2892 = SymbolTable.getSymbol("p10");
		public static SymbolAtom z12927 = SymbolTable.getSymbol("$boolean");
		/// <summary>
		/// The number at the end is part of the string, so changing it yields a different symbol
		/// rather than a variant of this one.
		/// </summary>
		public static SymbolAtom z13301 = SymbolTable.getSymbol("logm-diff-return-val-1043");
		/// <summary>
		/// 'add-win32api' and 'get-win32api-classname' parallel 'add-support' and
		/// 'get-support-classname' elsewhere in the class.
		/// </summary>
		public static SymbolAtom m3316 = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom z13317 = SymbolTable.getSymbol("supp-winb");
		public static SymbolAtom m3318 = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom z11867 = SymbolTable.getSymbol("supp-graphicsmanager");
		public static SymbolAtom z13437 = SymbolTable.getSymbol("%+");
		public static SymbolAtom m3438 = SymbolTable.getSymbol("%cast");
		public static SymbolAtom m3636 = SymbolTable.getSymbol("supp-wine");
		public static SymbolAtom z13637 = SymbolTable.getSymbol("supp-winw");
		/// <summary>
		/// 'p' is distinct from 'p1' to 'p10'. These eleven fields are spread out, so check the
		/// existing strings before adding another.
		/// </summary>
		public static SymbolAtom m76 = SymbolTable.getSymbol("p");
		public static SymbolAtom z14407 = SymbolTable.getSymbol("%null");
		public static SymbolAtom z14495 = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		public static SymbolAtom m28 = SymbolTable.getSymbol("p4");
		public static SymbolAtom z127 = SymbolTable.getSymbol("p3");
		public static SymbolAtom z11865 = SymbolTable.getSymbol("add-support");
		public static SymbolAtom m26 = SymbolTable.getSymbol("p2");
		public static SymbolAtom z125 = SymbolTable.getSymbol("p1");
		public static SymbolAtom z121 = SymbolTable.getSymbol("b");
		public static SymbolAtom m20 = SymbolTable.getSymbol("a");
		public static SymbolAtom m24 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z131 = SymbolTable.getSymbol("$call");
		/// <summary>
		/// The leading hyphen and trailing question mark are part of the name passed to the lookup.
		/// </summary>
		public static SymbolAtom z1103 = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom m12 = SymbolTable.getSymbol("internal-not-map");
		public static SymbolAtom m8 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m104 = SymbolTable.getSymbol("$id");
		public static SymbolAtom m1866 = SymbolTable.getSymbol("supp-pensupport");
		/// <summary>
		/// '&gt;&gt;not-map' differs from 'not-map' and 'internal-not-map'; all three are separate
		/// lookups held in separate fields.
		/// </summary>
		public static SymbolAtom z135 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom m34 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m1870 = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom m1848 = SymbolTable.getSymbol("p6");
		public static SymbolAtom z1391 = SymbolTable.getSymbol("$array");
		public static SymbolAtom z1375 = SymbolTable.getSymbol("$byte");
		public static SymbolAtom z11869 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom m1868 = SymbolTable.getSymbol("%call");
		public static SymbolAtom z11847 = SymbolTable.getSymbol("p5");
		public static SymbolAtom z11823 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m1872 = SymbolTable.getSymbol("%param");
	}//Class xxxx
}//Namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq
