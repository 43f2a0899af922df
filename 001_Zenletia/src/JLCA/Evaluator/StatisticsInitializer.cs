using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Evaluator
{
	/// <summary>
	/// The names this module's loader defines. Nothing in the program tells how they are spelled:
	/// each is its field's own name.
	/// </summary>
	public class StatisticsSymbols
	{
		public static SymbolAtom DefineMessageRelation = SymbolTable.getSymbol("DefineMessageRelation");
		public static SymbolAtom MessageRecordToString = SymbolTable.getSymbol("MessageRecordToString");
	}

	/// <summary>
	/// Loader of the message rule module: the closures of SpecialFormClosure that its own code
	/// does not create (id 1 is made by id 0).
	/// </summary>
	public class StatisticsInitializer : FileBase
	{
		/// <summary>
		/// Id 0 reads the four "|"-separated parts of a query string into a record and adds a
		/// selector over it. Ids 2 and 3 are two clauses of one function: 3 turns a five-field
		/// record into its "|"-separated string, 2 (defined first, so tried last) answers () for
		/// anything else.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			PrimitiveInitializer.initializeprimitives(env);
			((Sexp)env.defineVariable(StatisticsSymbols.DefineMessageRelation, new SpecialFormClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatisticsSymbols.MessageRecordToString, new SpecialFormClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatisticsSymbols.MessageRecordToString, new SpecialFormClosure(3, env, globals))).forceAllSolutions();
			return 1;
		}
	}
}
