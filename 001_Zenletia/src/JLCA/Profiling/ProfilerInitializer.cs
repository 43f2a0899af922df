using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Profiling
{
	using LanguageSymbols = Zenletia.Evaluator.LanguageSymbols;

	/// <summary>
	/// The names of this module's loader. ChargeCurrentBlock, which nothing in the program spells,
	/// is its field's own name; ProfilerType is the profiler's tag in the global variables' holder.
	/// </summary>
	public class ProfilerSymbols
	{
		public static SymbolAtom ChargeCurrentBlock = SymbolTable.getSymbol("ChargeCurrentBlock");
		public static SymbolAtom Profiler = SymbolTable.getSymbol("*profiler*");
		public static SymbolAtom ProfilerType = SymbolTable.getSymbol(">>profiler");
		public static SymbolAtom IsProfilingMaps = SymbolTable.getSymbol("*is-profiling-maps?*");
		public static SymbolAtom IsProfilingGetSet = SymbolTable.getSymbol("*is-profiling-get-set?*");
		public static SymbolAtom IsProfilingEnvironments = SymbolTable.getSymbol("*is-profiling-environments?*");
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
		/// clause. Setup 2 charges the time to the open block without closing it. write-results
		/// calls m316 with no arguments: RuleClosure 0 is the module's one closure that takes none
		/// (the total time's text); m208 is given a block's record and a time: RuleClosure 2 takes
		/// two and adds them field by field (RuleClosure 3 through map-segment), the time parsed by
		/// m164, RuleClosure 1, the one-argument clause that splits a time's text into a record.
		/// *profiler* is the object the drivers send the four messages to (its tag, >>profiler, is
		/// in the global variables' holder), answering with the functions of those names; the
		/// results go to m146, a file in the current folder; a new block's record z1139 counts one
		/// call and no time; maps, get/set and environments are not profiled unless the front end says so. Thin evidence
		/// (the callers alone) for m146, z1139 and the clocks m150 and m152 (ProfilerClock).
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
			((Sexp)env.defineVariable(RuleSymbols.m316, new RuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m164, new RuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m208, new RuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m150, new ProfilerClock(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m152, new ProfilerClock(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m146, new StringAtom("profiling.txt"))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.z1139, new SegmentAtom(new Compound(new IntegerAtom(1), new Compound(new IntegerAtom(0), new Compound(new IntegerAtom(0), new Compound(new IntegerAtom(0), new Compound(new IntegerAtom(0), Compound.nil))))), Compound.nil))).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.IsProfilingMaps, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.IsProfilingGetSet, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.IsProfilingEnvironments, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.Profiler, new TypedExpression(new TypeConstructor(ProfilerSymbols.ProfilerType), new Compound(ProfilerSymbols.ProfilerType, Compound.nil), env))).forceAllSolutions();
			return 1;
		}
	}
}
