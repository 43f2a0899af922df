/*
 * Holds a set of public static symbol atoms, each obtained by passing a fixed string to
 * SymbolTable.getSymbol when the class is initialized. The class declares no methods, so these
 * fields are all it provides. Every field follows one pattern: the declared type is SymbolAtom,
 * the name is a letter followed by digits, and the initializer's only argument is the symbol text.
 * The initializers run together, in the order they are written, as part of the class's static
 * initialization. Reading any one field therefore means every getSymbol call in the class has
 * already run.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_pmf3200_nmtq
{
	
	/// <summary>
	/// All members are static, so no instance is needed and access goes through the class name. If
	/// any getSymbol call here throws, the type initializer fails. From then on, every access to
	/// any field of this class raises TypeInitializationException, not only access to the field
	/// whose initializer failed.
	/// </summary>
	public class xxxx {
		/// <summary>
		/// The letter and digits in a field name have no effect on behavior; the atom comes only
		/// from the string argument. The digits do not follow line order (59458 here, 59696 on the
		/// next line), so they say nothing about initialization sequence. The numbered symbols p1
		/// to p7 and plain p are spread across the class rather than grouped, so search by the
		/// string when looking one up.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59458 /* p4 */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59696 /* p5 */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159697 /* p6 */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59698 /* p7 */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p7");
		/// <summary>
		/// The string is passed exactly as written; characters such as $, %, &gt;, * and - need no
		/// escaping in a C# literal, so getSymbol receives exactly the two characters shown in the
		/// trailing comment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158997 /* $= */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58994 /* c */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
		/// <summary>
		/// The run of supp- prefixed symbols that starts here is interrupted by other symbols, such
		/// as %new and a logm- symbol. Textual grouping is therefore not a complete list:
		/// supp-ipersiststream, for instance, is declared much further down among unrelated
		/// symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58850 /* supp-dbbinding */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-dbbinding");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59016 /* supp-dbcolumninfo */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-dbcolumninfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59088 /* logm-com-cust-marsh-1116 */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-com-cust-marsh-1116");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159117 /* supp-dvtargetdevice */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-dvtargetdevice");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59186 /* supp-formatetc */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-formatetc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159255 /* supp-ienumformatetc */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ienumformatetc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59336 /* supp-ienumstatdata */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ienumstatdata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159337 /* supp-statdata */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-statdata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159411 /* supp-ilockbytes */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ilockbytes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159533 /* supp-imalloc */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-imalloc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59640 /* supp-ioledataformat */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ioledataformat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59826 /* supp-ioledataobject */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ioledataobject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159827 /* supp-stgmedium */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-stgmedium");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59980 /* supp-ioledataobjectwithistream */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ioledataobjectwithistream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159981 /* supp-istreamstgmedium */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-istreamstgmedium");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z160125 /* supp-ioledropsource */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ioledropsource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z160173 /* supp-ioledroptarget */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ioledroptarget");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m60174 /* supp-pointl */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-pointl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z160251 /* supp-ipersist */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ipersist");
		/// <summary>
		/// %new sits between supp- symbols. Moving it only shifts when its getSymbol call runs
		/// relative to its neighbours, which is the one effect that reordering these lines has in
		/// the shown code.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158899 /* %new */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z160355 /* supp-ipicture */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ipicture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m60574 /* supp-istorage */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-istorage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z160667 /* supp-pictdesc */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-pictdesc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m60668 /* supp-ole */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ole");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159085 /* add-pre-stats */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59086 /* *statements-control* */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		/// <summary>
		/// not-map and &gt;&gt;not-map are different strings, so they are two separate getSymbol
		/// calls held in two separate fields. The same holds for %dot versus $dot and %call versus
		/// $call further down; changing one member of a pair leaves the other untouched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58990 /* not-map */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159087 /* print-warning */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158849 /* add-support */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159293 /* p3 */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m60682 /* remove-source-expression */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159273 /* >>not-map */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59272 /* >>old-params */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158901 /* %param */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158867 /* -> */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158851 /* %dot */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m60282 /* supp-ipersiststream */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ipersiststream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58900 /* %call */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59266 /* p */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58862 /* b */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158861 /* a */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		/// <summary>
		/// $dot pairs with %dot, declared a few lines above. The two fields are not interchangeable
		/// because their arguments differ in the first character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158865 /* $dot */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158897 /* $call */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z159291 /* p1 */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58852 /* %id */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m58844 /* expression */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m59292 /* p2 */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		/// <summary>
		/// This is the last initializer in textual order, so its getSymbol call is the final one
		/// executed during static initialization. A new field appended after it would run later
		/// still.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z158853 /* get-support-classname */ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-support-classname");
	}
}
