using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.ClosureRules
{
	/// <summary>
	/// The names of this module's loader that nothing in the program spells: each is its field's
	/// own name.
	/// </summary>
	public class LabelsConflictsSymbols
	{
		public static SymbolAtom QueryRule0 = SymbolTable.getSymbol("QueryRule0");
		public static SymbolAtom QueryRule1 = SymbolTable.getSymbol("QueryRule1");
		public static SymbolAtom QueryRule2 = SymbolTable.getSymbol("QueryRule2");
		public static SymbolAtom QueryRule3 = SymbolTable.getSymbol("QueryRule3");
		public static SymbolAtom SolveRule0 = SymbolTable.getSymbol("SolveRule0");
		public static SymbolAtom SolveRule1 = SymbolTable.getSymbol("SolveRule1");
		public static SymbolAtom SolveRule2 = SymbolTable.getSymbol("SolveRule2");
		public static SymbolAtom SolveRule3 = SymbolTable.getSymbol("SolveRule3");
	}

	/// <summary>
	/// Loader of the closure rules. EvaluationClosure 0 binds its three arguments to z129287,
	/// z129289 and m29334 and calls z129253 again with z129287, z129289 and a new third value:
	/// it is z129253. Nothing tells the names of the QueryClosure and RuleClosure ids.
	/// </summary>
	public class LabelsConflictsInitializer : FileBase
	{
		public int initialize(Environment env, Globals globals)
		{
			PrimitiveFunctions.initializeprimitives(env);
			((Sexp)env.defineVariable(QuerySymbols.z129253, new EvaluationClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LabelsConflictsSymbols.QueryRule0, new QueryClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LabelsConflictsSymbols.QueryRule1, new QueryClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LabelsConflictsSymbols.QueryRule2, new QueryClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LabelsConflictsSymbols.QueryRule3, new QueryClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LabelsConflictsSymbols.SolveRule0, new RuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LabelsConflictsSymbols.SolveRule1, new RuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LabelsConflictsSymbols.SolveRule2, new RuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LabelsConflictsSymbols.SolveRule3, new RuleClosure(3, env, globals))).forceAllSolutions();
			return 1;
		}
	}
}
