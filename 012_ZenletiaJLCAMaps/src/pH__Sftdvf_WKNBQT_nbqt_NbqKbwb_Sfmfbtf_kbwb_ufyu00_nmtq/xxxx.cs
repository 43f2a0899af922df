namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the java.text maps of this namespace match on, bind and look up. Each spelling is
	/// the one the other java maps use in the same place: "expression" for the argument pattern,
	/// "$call", "$dot" and the like for the forms matched, "a", "b", "p", "p1"... for the pattern
	/// variables, and "%call", "%dot", "%id", "->" and the like for the rule functions the replacement
	/// is built with.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom z146341 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z146345 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom z146353 = SymbolTable.getSymbol("internal-not-map");
		public static SymbolAtom m46360 = SymbolTable.getSymbol("a");
		public static SymbolAtom z146361 = SymbolTable.getSymbol("b");
		public static SymbolAtom m46364 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z146367 = SymbolTable.getSymbol("$call");
		public static SymbolAtom m46370 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom z146371 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom m46404 = SymbolTable.getSymbol("add-support");
		public static SymbolAtom z146405 = SymbolTable.getSymbol("supp-stringiterator");
		public static SymbolAtom m46406 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z146407 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m46408 = SymbolTable.getSymbol("get-support-classname");
		public static SymbolAtom z146433 = SymbolTable.getSymbol("->");
		public static SymbolAtom z146499 = SymbolTable.getSymbol("%call");
		public static SymbolAtom z146501 = SymbolTable.getSymbol("%param");
		public static SymbolAtom z146555 = SymbolTable.getSymbol("p");
		public static SymbolAtom m46610 = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom m46720 = SymbolTable.getSymbol("p1");
		public static SymbolAtom z146721 = SymbolTable.getSymbol("p2");
		public static SymbolAtom m46770 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom z147029 = SymbolTable.getSymbol("p3");
		public static SymbolAtom m47656 = SymbolTable.getSymbol("c");
		public static SymbolAtom z147659 = SymbolTable.getSymbol("$=");
		public static SymbolAtom z147691 = SymbolTable.getSymbol("%new");
		public static SymbolAtom m47692 = SymbolTable.getSymbol("current-class");
		public static SymbolAtom m47764 = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom z147765 = SymbolTable.getSymbol("$id");
		/// <summary>
		/// Named nowhere in the repository; chosen as first of the two support entries DateFormat.format
		/// adds; the java.text symbols name these two.
		/// </summary>
		public static SymbolAtom m47840 = SymbolTable.getSymbol("supp-datetimeformatmanager");
		/// <summary>
		/// Named nowhere in the repository; chosen as second support entry of DateFormat.format, whose
		/// method FormatDateTime it calls.
		/// </summary>
		public static SymbolAtom z147841 = SymbolTable.getSymbol("supp-formatdatetime");
		/// <summary>
		/// Named nowhere in the repository; chosen as FieldPosition.getField indexes the converted value
		/// with the integer 2; the java.text symbols have %array-access.
		/// </summary>
		public static SymbolAtom z148601 = SymbolTable.getSymbol("%array-access");
		public static SymbolAtom m49312 = SymbolTable.getSymbol("supp-textnumberformat");
		public static SymbolAtom m49386 = SymbolTable.getSymbol("$double");
		public static SymbolAtom m49422 = SymbolTable.getSymbol("$long");
	}
}
