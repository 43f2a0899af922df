using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps._Free_variable_names
{
	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom _eval_INT = SymbolTable.getSymbol("_eval_INT");
		public static SymbolAtom _insert = SymbolTable.getSymbol("_insert");
		public static SymbolAtom _insert_exp_INT = SymbolTable.getSymbol("_insert_exp_INT");
		public static SymbolAtom append = SymbolTable.getSymbol("%id");
		public static SymbolAtom bpt_D = SymbolTable.getSymbol("a");
		public static SymbolAtom e = SymbolTable.getSymbol("b");
		public static SymbolAtom empty_list = SymbolTable.getSymbol("empty_list");
		public static SymbolAtom eval_exp_BT_LBT_RBT = SymbolTable.getSymbol("c");
		public static SymbolAtom ipv_value = SymbolTable.getSymbol("p");
		public static SymbolAtom is_system = SymbolTable.getSymbol("is_system");
	}

	/// <summary>
	/// Texts that the rules emit or test, from the field name and the rules that emit the same
	/// thing elsewhere. A field that nothing tells carries its own name, so a type test against it
	/// fails and text built from it shows what is missing.
	/// </summary>
	public class xxxxx
	{
		public static StringAtom exp_value = new StringAtom("exp_value");
	}
}
