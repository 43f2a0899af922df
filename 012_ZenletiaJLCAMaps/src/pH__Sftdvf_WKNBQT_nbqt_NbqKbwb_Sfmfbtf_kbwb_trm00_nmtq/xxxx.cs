namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm00_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the java.sql maps of this namespace match on, bind and look up. Each spelling is
	/// the one the other java maps use in the same place: "expression" for the argument pattern,
	/// "$call", "$dot" and the like for the forms matched, "a", "b", "p", "p1"... for the pattern
	/// variables, and "%call", "%dot", "%id", "->" and the like for the rule functions the replacement
	/// is built with.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom m42040 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m42044 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z142053 = SymbolTable.getSymbol("a");
		public static SymbolAtom m42054 = SymbolTable.getSymbol("b");
		public static SymbolAtom z142057 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m42058 = SymbolTable.getSymbol("p");
		public static SymbolAtom z142061 = SymbolTable.getSymbol("$call");
		public static SymbolAtom m42062 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom z142065 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m42066 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom z142087 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m42088 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z142089 = SymbolTable.getSymbol("%param");
		public static SymbolAtom z142091 = SymbolTable.getSymbol("->");
		public static SymbolAtom z142185 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom m42186 = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom z142187 = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom m42512 = SymbolTable.getSymbol("add-support");
		/// <summary>
		/// Named nowhere in the repository; chosen as the support entry the DatabaseMetaData getter maps
		/// add; the schema support among the java.sql symbols.
		/// </summary>
		public static SymbolAtom z142601 = SymbolTable.getSymbol("supp-oledbschema");
		/// <summary>
		/// Named nowhere in the repository; chosen as the warning code the DatabaseMetaData getter maps
		/// print; the only DatabaseMetaData code among the java.sql symbols.
		/// </summary>
		public static SymbolAtom m42616 = SymbolTable.getSymbol("logm-database-metadata-equivalent-handles-query-results-1130");
		/// <summary>
		/// Named nowhere in the repository; chosen as the warning code DriverManager.setLoginTimeout
		/// prints; the login code among the java.sql symbols.
		/// </summary>
		public static SymbolAtom z145493 = SymbolTable.getSymbol("logm-conn-login-param-1066");
	}
}
