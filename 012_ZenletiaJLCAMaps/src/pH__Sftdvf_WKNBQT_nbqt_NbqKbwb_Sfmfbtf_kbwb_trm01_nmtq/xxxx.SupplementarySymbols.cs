namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq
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
	public partial class xxxx
	{
		public static SymbolAtom m77392 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z177397 = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom m77398 = SymbolTable.getSymbol("print-warning");
		public static SymbolAtom m77402 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z177403 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m77412 = SymbolTable.getSymbol("a");
		public static SymbolAtom z177413 = SymbolTable.getSymbol("b");
		public static SymbolAtom m77416 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z177419 = SymbolTable.getSymbol("$call");
		public static SymbolAtom m77420 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom z177423 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m77424 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom z177483 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m77484 = SymbolTable.getSymbol("->");
		public static SymbolAtom z177485 = SymbolTable.getSymbol("%param");
		public static SymbolAtom m77488 = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom z177489 = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom m77490 = SymbolTable.getSymbol("%public");
		public static SymbolAtom m77492 = SymbolTable.getSymbol("%overloads");
		public static SymbolAtom z177493 = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom z177555 = SymbolTable.getSymbol("p");
		public static SymbolAtom z177561 = SymbolTable.getSymbol("%variable");
		public static SymbolAtom m77562 = SymbolTable.getSymbol("%byval");
		public static SymbolAtom z177563 = SymbolTable.getSymbol("%var");
		public static SymbolAtom m77564 = SymbolTable.getSymbol("name");
		public static SymbolAtom z177565 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom z177587 = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom m77588 = SymbolTable.getSymbol("$id");
		public static SymbolAtom m77604 = SymbolTable.getSymbol("$integer");
		public static SymbolAtom m77664 = SymbolTable.getSymbol("%valinarray");
		public static SymbolAtom m77678 = SymbolTable.getSymbol("%-");
		public static SymbolAtom z177679 = SymbolTable.getSymbol("p1");
		public static SymbolAtom m77694 = SymbolTable.getSymbol("p2");
		public static SymbolAtom m77702 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom z179207 = SymbolTable.getSymbol("p3");
		public static SymbolAtom m79412 = SymbolTable.getSymbol("$boolean");
		public static SymbolAtom z179469 = SymbolTable.getSymbol("$byte");
		public static SymbolAtom z179717 = SymbolTable.getSymbol("$double");
		public static SymbolAtom m79774 = SymbolTable.getSymbol("$float");
		public static SymbolAtom z179887 = SymbolTable.getSymbol("$long");
		/// <summary>
		/// The warning ResultSet and its getDate/getTime/getTimestamp rules print. Thin evidence: of
		/// the warning entries this namespace's other holder names (xxxx.cs), the one about values
		/// read from a database, whose nulls these getters return.
		/// </summary>
		public static SymbolAtom z177399 = SymbolTable.getSymbol("logm-db-null-value-1062");
	}
}
