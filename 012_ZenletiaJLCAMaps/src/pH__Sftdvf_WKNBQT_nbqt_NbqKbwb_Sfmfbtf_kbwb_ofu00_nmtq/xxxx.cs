/*
 * Turns the spellings the java.net maps use into SymbolAtom fields, one SymbolTable.getSymbol call
 * per field, run as static initializers when xxxx is first used. Readers reach each atom by field
 * name: matched forms such as "$call", "$dot" and "$=", pattern variables "a" to "c" and "p" to
 * "p4", and rule functions such as "%call", "%new", "%param" and "->". No initializer reads
 * another field, so reordering them changes nothing.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the java.net maps of this namespace match on, bind and look up. Each spelling is
	/// the one the other java maps use in the same place: "expression" for the argument pattern,
	/// "$call", "$dot" and the like for the forms matched, "a", "b", "p", "p1"... for the pattern
	/// variables, and "%call", "%dot", "%id", "->" and the like for the rule functions the replacement
	/// is built with.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// Spelled like the "expression" field of every other namespace holder shown, so the
		/// argument pattern has one text across the java maps.
		/// </summary>
		public static SymbolAtom m67056 = SymbolTable.getSymbol("expression");
		/// <summary>
		/// "not-map", "&gt;&gt;not-map" and "internal-not-map" are three different spellings, so a
		/// rule that looks up one of them does not match the other two.
		/// </summary>
		public static SymbolAtom m67060 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom m67068 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z167075 = SymbolTable.getSymbol("b");
		public static SymbolAtom m67076 = SymbolTable.getSymbol("p");
		public static SymbolAtom z167079 = SymbolTable.getSymbol("$call");
		public static SymbolAtom m67080 = SymbolTable.getSymbol("%new");
		public static SymbolAtom z167081 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m67082 = SymbolTable.getSymbol("current-class");
		public static SymbolAtom z167083 = SymbolTable.getSymbol("%param");
		public static SymbolAtom m67084 = SymbolTable.getSymbol("->");
		public static SymbolAtom m67130 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z167139 = SymbolTable.getSymbol("p1");
		public static SymbolAtom m67140 = SymbolTable.getSymbol("p2");
		public static SymbolAtom z167141 = SymbolTable.getSymbol("p3");
		public static SymbolAtom z167145 = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom m67146 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom m67148 = SymbolTable.getSymbol("p4");
		public static SymbolAtom z167155 = SymbolTable.getSymbol("a");
		public static SymbolAtom m67158 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z167183 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m67184 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom z167693 = SymbolTable.getSymbol("map-cast");
		/// <summary>
		/// "%integer" is the replacement-side spelling; the "$integer" field below is the matched
		/// form, and the two are not interchangeable.
		/// </summary>
		public static SymbolAtom m67694 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom m68066 = SymbolTable.getSymbol("c");
		public static SymbolAtom z168069 = SymbolTable.getSymbol("$=");
		public static SymbolAtom m68554 = SymbolTable.getSymbol("internal-not-map");
		public static SymbolAtom z168787 = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom m68788 = SymbolTable.getSymbol("$id");
		public static SymbolAtom z168793 = SymbolTable.getSymbol("$integer");
		public static SymbolAtom m69468 = SymbolTable.getSymbol("$boolean");
		/// <summary>
		/// These five fields repeat the spellings of z167079, m67158, z167183, z167075 and z167155;
		/// changing a spelling in only one of a pair would make rules that use different field
		/// names disagree.
		/// </summary>
		public static SymbolAtom KExp167079 = SymbolTable.getSymbol("$call");
		public static SymbolAtom KExp167158 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom KExp167183 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom KExpLit167075 = SymbolTable.getSymbol("b");
		public static SymbolAtom KExpLit167155 = SymbolTable.getSymbol("a");
		public static SymbolAtom m69072 = SymbolTable.getSymbol("m69072");
		public static SymbolAtom z169073 = SymbolTable.getSymbol("z169073");
		public static SymbolAtom m69064 = SymbolTable.getSymbol("m69064");
		public static SymbolAtom z169065 = SymbolTable.getSymbol("z169065");
		public static SymbolAtom m67318 = SymbolTable.getSymbol("m67318");
		public static SymbolAtom z167319 = SymbolTable.getSymbol("z167319");
		public static SymbolAtom m67320 = SymbolTable.getSymbol("m67320");
		public static SymbolAtom z169067 = SymbolTable.getSymbol("z169067");
		public static SymbolAtom z167245 = SymbolTable.getSymbol("z167245");
		public static SymbolAtom z169071 = SymbolTable.getSymbol("z169071");
	}
}
