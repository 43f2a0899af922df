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
	/// The names of this module's loader. ChargeCurrentBlock, TotalTime, NameText and the results'
	/// pattern names (Results to Seconds), which nothing in the program spells, are their fields'
	/// own names; ProfilerType is the profiler's tag in the global variables' holder.
	/// </summary>
	public class ProfilerSymbols
	{
		public static SymbolAtom ChargeCurrentBlock = SymbolTable.getSymbol("ChargeCurrentBlock");
		public static SymbolAtom TotalTime = SymbolTable.getSymbol("TotalTime");
		public static SymbolAtom NameText = SymbolTable.getSymbol("NameText");
		public static SymbolAtom Results = SymbolTable.getSymbol("Results");
		public static SymbolAtom BlockName = SymbolTable.getSymbol("BlockName");
		public static SymbolAtom Calls = SymbolTable.getSymbol("Calls");
		public static SymbolAtom Days = SymbolTable.getSymbol("Days");
		public static SymbolAtom Hours = SymbolTable.getSymbol("Hours");
		public static SymbolAtom Minutes = SymbolTable.getSymbol("Minutes");
		public static SymbolAtom Seconds = SymbolTable.getSymbol("Seconds");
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
		/// ends in. Setup 2 charges the time to the open block without closing it. write-results
		/// writes the text z1343 makes of m316's results (ProfileResultsClosure 1 and 0, which say
		/// on what evidence); RuleClosure 0, the module's one closure that takes no arguments,
		/// gives the total's line under TotalTime, and RuleClosure2 3, which turns its one
		/// argument into its text, gives a block's name under NameText. m148, to which a
		/// finish-block given a true second argument adds a (%profile-lookup NAME TIME) (RuleClosure2
		/// label 6, its one reader, appends to it), starts as the empty segment, as reset starts
		/// the table and the block stack. m208 is given a block's record and a time: RuleClosure 2 takes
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
			((Sexp)env.defineVariable(ProfilerSymbols.NameText, new RuleClosure2(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.TotalTime, new RuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m316, new ProfileResultsClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.z1343, new ProfileResultsClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m164, new RuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m208, new RuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m150, new ProfilerClock(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m152, new ProfilerClock(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m146, new StringAtom("profiling.txt"))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.m148, new SegmentAtom(Compound.nil, Compound.nil))).forceAllSolutions();
			((Sexp)env.defineVariable(RuleSymbols.z1139, new SegmentAtom(new Compound(new IntegerAtom(1), new Compound(new IntegerAtom(0), new Compound(new IntegerAtom(0), new Compound(new IntegerAtom(0), new Compound(new IntegerAtom(0), Compound.nil))))), Compound.nil))).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.IsProfilingMaps, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.IsProfilingGetSet, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.IsProfilingEnvironments, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(ProfilerSymbols.Profiler, new TypedExpression(new TypeConstructor(ProfilerSymbols.ProfilerType), new Compound(ProfilerSymbols.ProfilerType, Compound.nil), env))).forceAllSolutions();
			return 1;
		}
	}
}
