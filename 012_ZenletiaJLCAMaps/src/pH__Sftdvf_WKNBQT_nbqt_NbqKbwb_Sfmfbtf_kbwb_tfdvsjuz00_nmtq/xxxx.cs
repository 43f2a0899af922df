namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the java.security maps of this namespace match on, bind and look up. Each spelling
	/// is the one the other java maps use in the same place: "expression" for the argument pattern,
	/// "$call", "$dot" and the like for the forms matched, "a", "b", "p", "p1"... for the pattern
	/// variables, and "%call", "%dot", "%id", "->" and the like for the rule functions the replacement
	/// is built with. PublicKey's two support entries are those java.security.KeyPair adds for the
	/// key types (supp-keysupport, then supp-publickeysupport), and its rewrite is KeyPair's
	/// (add-support, then %dot of %id of get-support-classname and the support class).
	/// </summary>
	public partial class xxxx
	{
		public static SymbolAtom var_ffof = SymbolTable.getSymbol("$call");
		public static SymbolAtom var_fna = SymbolTable.getSymbol("b");
		public static SymbolAtom var_rulepat_1 = SymbolTable.getSymbol("expression");
		public static SymbolAtom var_rulepat_2 = SymbolTable.getSymbol("%id");
		public static SymbolAtom var_rulepat_3 = SymbolTable.getSymbol("%new");
		public static SymbolAtom var_xluinterps_2 = SymbolTable.getSymbol("p");
		public static SymbolAtom var_xluinterps_3 = SymbolTable.getSymbol("current-class");
		public static SymbolAtom var_xluinterps_4 = SymbolTable.getSymbol("%call");
		public static SymbolAtom var_xluinterps_5 = SymbolTable.getSymbol("%param");
		public static SymbolAtom var_xluinterps_6 = SymbolTable.getSymbol("->");
		public static SymbolAtom var_nafd = SymbolTable.getSymbol("supp-keysupport");
		public static SymbolAtom var_xluinterps_7 = SymbolTable.getSymbol("add-support");
		public static SymbolAtom var_snfd = SymbolTable.getSymbol("supp-publickeysupport");
		public static SymbolAtom var_maaocmsog = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom var_xluinterps_8 = SymbolTable.getSymbol("%dot");
	}
}
