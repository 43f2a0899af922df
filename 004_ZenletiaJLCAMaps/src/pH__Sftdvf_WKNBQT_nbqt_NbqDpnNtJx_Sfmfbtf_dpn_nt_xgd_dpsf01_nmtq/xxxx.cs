/*
 * Fetches a fixed set of symbol atoms from SymbolTable by their text and keeps each in a public
 * static field, so other code can use the atom through a field instead of looking the name up
 * again. The field initializers run in textual order, once, before the fields are first read, and
 * each one makes a single getSymbol call.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf01_nmtq
{
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;
	
	/// <summary>
	/// None of the fields is readonly, so an assignment anywhere replaces that atom for every later
	/// reader in the process.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// The field names bear no relation to the strings they hold, so find a symbol by its
		/// literal text, not by its field name.
		/// </summary>
		public static SymbolAtom m23874 = SymbolTable.getSymbol("->");
		public static SymbolAtom z123873 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom m23886 = SymbolTable.getSymbol("%var");
		public static SymbolAtom m23872 = SymbolTable.getSymbol("%call");
		public static SymbolAtom z123869 = SymbolTable.getSymbol("p");
		public static SymbolAtom z123843 = SymbolTable.getSymbol("b");
		public static SymbolAtom z123865 = SymbolTable.getSymbol("a");
		/// <summary>
		/// "$dot" and "$call" pair with "%dot" and "%call" above, as "$id" pairs with "%id" below;
		/// the prefixes make the strings different, so each is a separate lookup and a separate
		/// field.
		/// </summary>
		public static SymbolAtom m23868 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m23848 = SymbolTable.getSymbol("$call");
		/// <summary>
		/// "p" and "p1" to "p4" are spread through the list rather than kept together, so search by
		/// text to find all of them.
		/// </summary>
		public static SymbolAtom m23844 = SymbolTable.getSymbol("p1");
		public static SymbolAtom m23856 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m23824 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m24000 = SymbolTable.getSymbol("supp-propertydescriptor");
		/// <summary>
		/// Names beginning with "&gt;&gt;" (new-mods, new-params, new-decl, old-params, not-map)
		/// are looked up with the prefix as part of the text.
		/// </summary>
		public static SymbolAtom m23880 = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom m23930 = SymbolTable.getSymbol("%override");
		public static SymbolAtom z123897 = SymbolTable.getSymbol("current-class");
		public static SymbolAtom z123885 = SymbolTable.getSymbol("%byval");
		public static SymbolAtom m23916 = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom z123887 = SymbolTable.getSymbol("name");
		public static SymbolAtom m23828 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom m23884 = SymbolTable.getSymbol("%variable");
		public static SymbolAtom z124179 = SymbolTable.getSymbol("%=");
		public static SymbolAtom z124147 = SymbolTable.getSymbol("print-warning");
		/// <summary>
		/// A trailing number is passed verbatim as part of the string given to getSymbol.
		/// </summary>
		public static SymbolAtom m24148 = SymbolTable.getSymbol("logm-optimized-future-1068");
		public static SymbolAtom m24176 = SymbolTable.getSymbol("declare-temp-var");
		public static SymbolAtom m24288 = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom z123915 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom m23896 = SymbolTable.getSymbol("%new");
		public static SymbolAtom z124001 = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom m23836 = SymbolTable.getSymbol("internal-not-map");
		public static SymbolAtom z124177 = SymbolTable.getSymbol("%array");
		public static SymbolAtom z123931 = SymbolTable.getSymbol("%boolean");
		public static SymbolAtom m23882 = SymbolTable.getSymbol("%overloads");
		public static SymbolAtom z124175 = SymbolTable.getSymbol("temp_propertydescriptorarray");
		public static SymbolAtom m24178 = SymbolTable.getSymbol("temp_typeconverter");
		public static SymbolAtom z124289 = SymbolTable.getSymbol("$id");
		public static SymbolAtom z124621 = SymbolTable.getSymbol("logm-diff-return-val-1043");
		public static SymbolAtom m24074 = SymbolTable.getSymbol("p4");
		public static SymbolAtom z123999 = SymbolTable.getSymbol("add-support");
		public static SymbolAtom z123883 = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom m24234 = SymbolTable.getSymbol("temp_objectarray");
		public static SymbolAtom z124419 = SymbolTable.getSymbol("%throw");
		public static SymbolAtom z124597 = SymbolTable.getSymbol("supp-getwarninginstance");
		public static SymbolAtom z123879 = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom z123881 = SymbolTable.getSymbol("%public");
		public static SymbolAtom z124073 = SymbolTable.getSymbol("p3");
		public static SymbolAtom z123845 = SymbolTable.getSymbol("p2");
		public static SymbolAtom m24016 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom m23878 = SymbolTable.getSymbol(">>old-params");
		/// <summary>
		/// This is the last initializer, so this lookup runs last when the class initializes.
		/// </summary>
		public static SymbolAtom z123875 = SymbolTable.getSymbol("%param");
    }
}
