using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Profiling
{
	using LanguageSymbols = Zenletia.Evaluator.LanguageSymbols;

	/// <summary>
	/// The names of this module's loader that nothing in the program spells: each is its field's
	/// own name.
	/// </summary>
	public class ProfilerSymbols
	{
		public static SymbolAtom ChargeCurrentBlock = SymbolTable.getSymbol("ChargeCurrentBlock");
		public static SymbolAtom DefineProfileTable = SymbolTable.getSymbol("DefineProfileTable");
		public static SymbolAtom ParseProfileEntry = SymbolTable.getSymbol("ParseProfileEntry");
		public static SymbolAtom MapProfileEntries = SymbolTable.getSymbol("MapProfileEntries");
	}

	/// <summary>
	/// Loader of the profiler: the four messages the drivers send to *profiler* (reset,
	/// start-block with the block's name, finish-block, write-results) and the module's own
	/// helpers under the names its closures call them by.
	/// </summary>
	public class ProfilerInitializer : FileBase
	{
		/// <summary>
		/// start-block calls z1221 with the name and the time: RuleClosure 4 takes exactly those two
		/// and pushes the name on the block stack. z1225 is given a time: RuleClosure2 0 takes
		/// one. z1293 is called with a time alone and with a time, FALSE and (): RuleClosure2 1
		/// takes the time and calls it again with FALSE and (), which RuleClosure2 2 takes; that
		/// one charges the time and pops the block stack, so it is what finish-block (setup 3)
		/// ends in. write-results gives z1343 one list: RuleClosure2 3 is the last one-argument
		/// clause. Setup 2 charges the time to the open block without closing it.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(LanguageSymbols.ResetSymbol, new ProfileSetupAtom(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LanguageSymbols.StartBlockSymbol, new ProfileSetupAtom(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.ChargeCurrentBlock, new ProfileSetupAtom(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LanguageSymbols.FinishBlockSymbol, new ProfileSetupAtom(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(LanguageSymbols.WriteResultsSymbol, new ProfileRunAtom(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.z1221, new RuleClosure(4, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.z1225, new RuleClosure2(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.z1293, new RuleClosure2(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.z1293, new RuleClosure2(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.z1343, new RuleClosure2(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.DefineProfileTable, new RuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.ParseProfileEntry, new RuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.MapProfileEntries, new RuleClosure(2, env, globals))).forceAllSolutions();
			return 1;
		}
	}
}
