namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu_jnbhf00_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// The symbols the java.awt.image maps of this namespace match on, bind and look up. Each spelling
	/// is the one the other java maps use in the same place: "expression" for the argument pattern,
	/// "$call", "$dot" and the like for the forms matched, "a", "b", "p", "p1"... for the pattern
	/// variables, and "%call", "%dot", "%id", "->" and the like for the rule functions the replacement
	/// is built with.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom z118069 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z118073 = SymbolTable.getSymbol("%id");
	}
}
