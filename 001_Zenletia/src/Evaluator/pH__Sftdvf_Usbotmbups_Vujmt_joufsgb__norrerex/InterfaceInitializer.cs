using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Interfaces
{
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_Vujmt_joufsgb__norrerex;

	/// <summary>
	/// The names this module's loader defines. Nothing in the program tells how they are spelled:
	/// each is its field's own name.
	/// </summary>
	public class InterfaceSymbols
	{
		public static SymbolAtom ForEachWithArguments = SymbolTable.getSymbol("ForEachWithArguments");
		public static SymbolAtom MapPairWithSecond = SymbolTable.getSymbol("MapPairWithSecond");
		public static SymbolAtom ApplyListWithSecond = SymbolTable.getSymbol("ApplyListWithSecond");
		public static SymbolAtom ApplyPairWithSecond = SymbolTable.getSymbol("ApplyPairWithSecond");
	}

	/// <summary>
	/// Loader of the list-operator helpers: ForEachClosure 0 and OperatorClosure 0, 2 and 4 (the
	/// other ids are the per-element closures these make).
	/// </summary>
	public class InterfaceInitializer : FileBase
	{
		public int initialize(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(InterfaceSymbols.ForEachWithArguments, new ForEachClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(InterfaceSymbols.MapPairWithSecond, new OperatorClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(InterfaceSymbols.ApplyListWithSecond, new OperatorClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(InterfaceSymbols.ApplyPairWithSecond, new OperatorClosure(4, env, globals))).forceAllSolutions();
			return 1;
		}
	}
}
