/*
 * Holds a set of symbol atoms, each fetched from Zenletia.Kablok.Runtime.parser.SymbolTable by a
 * fixed name and kept in a public static field, so other code can refer to a symbol without
 * repeating the lookup. The atoms are filled in by C# static field initializers, in the order they
 * are written, before any static field of xxxx is first read. Nothing in the class reads its own
 * fields. The instance constructor does no work, so every use of this class goes through the
 * static fields rather than through an object.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_jp01_nmtq
{
	
	/// <summary>
	/// Every member except the constructor is a static SymbolAtom field. None of them is readonly,
	/// so any code that can see the class may replace a field, and later readers then get the
	/// replacement rather than the atom looked up here.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// Field names carry no link to the symbol names. For example, z158283 holds the atom for
		/// "p4". To trace which symbol a caller uses, search for the field by its string, not by
		/// guessing from its name.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158283 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
		/// <summary>
		/// "$double" here and "%double" in z158645 are separate lookups with distinct strings. The
		/// same pairing of a "$" name and a "%" name recurs for char, boolean, long, integer,
		/// float, array, dot, call and id. Editing one name of a pair leaves its partner's lookup
		/// unchanged.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58632 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$double");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58398 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$char");
		/// <summary>
		/// "%variable" here and "%var" in z158391 are looked up as two different strings, so the
		/// shorter name is not derived from the longer one.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158389 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58306 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$boolean");
		/// <summary>
		/// The trailing digits are part of each string passed to getSymbol. The four "logm-"
		/// lookups in this class therefore use the full names, suffix included, and editing a
		/// suffix changes the name that is looked up.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158187 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-binary-file-load-different-1174");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58460 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58246 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58232 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overloads");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158289 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-parameter-not-compatible-1109");
		/// <summary>
		/// This is the first of six names beginning with "&gt;&gt;". The prefix is part of the
		/// string, so "&gt;&gt;not-map" in z158297 and "not-map" in m58444 are separate lookups.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158245 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>prop-decl");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158645 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%double");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58392 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158411 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58598 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$long");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158319 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-param-count-changed-1091");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158205 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-streamwriterclose");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58208 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-support-classname");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58184 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		/// <summary>
		/// The asterisks are characters of the name itself and are passed to getSymbol unchanged.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158185 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158311 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158299 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-type-of?");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158611 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%long");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58292 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158293 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-class");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158567 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$array");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58288 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-add-pre-stats");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158615 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$float");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58394 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58444 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
		/// <summary>
		/// Names made of operator characters, such as "%=" here and "-&gt;" in z158211, go through
		/// the same getSymbol call as any other name, with no special handling in this class.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158271 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58186 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58204 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158219 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58218 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158217 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58216 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158215 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl");
		/// <summary>
		/// The "p" family is spread across the file: "p" in m58268, "p1" in m58280, "p2" in
		/// z158281, "p3" here and "p4" in z158283. Their order of initialization follows the file,
		/// not the digit.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58282 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158281 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158297 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58214 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58210 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158211 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158207 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158391 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58206 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158393 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
		/// <summary>
		/// Initializers run top to bottom, so the lookup for "b" here happens before the lookup for
		/// "a" in the next field, even though the field numbers run the other way.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58196 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158195 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158199 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58202 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58280 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58188 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158179 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// The single letter "p" is a separate lookup from "p1" through "p4". It is not a prefix
		/// match.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58268 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58628 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%float");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58300 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158287 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
		/// <summary>
		/// This is the last field, so its lookup is the final one the static initializers perform.
		/// </summary>
		public static  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58390 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
		/// <summary>
		/// The constructor is empty and the class has no instance fields, so objects of xxxx carry
		/// no state of their own.
		/// </summary>
		public xxxx()
		{
		}
	}
}
