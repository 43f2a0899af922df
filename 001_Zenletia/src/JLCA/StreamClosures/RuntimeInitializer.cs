/*
 * Sets up a runtime environment in a fixed order: primitives are installed, a forced nil flow is
 * built, no_prop is bound, and then rule symbols from SymbolCatalog receive closure objects. Each
 * defineVariable result is forced at once with forceAllSolutions before the next line runs,
 * instead of being returned to a caller.
 */
namespace Zenletia.JLCA.StreamClosures {

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;

	public class RuntimeInitializer : FileBase {
		/// <summary>
		/// How many times BuildNilFlow forces Compound.nil before handing it back.
		/// </summary>
		private const int NilFlowSteps = 40;

		public int initialize(Environment env, Globals globals) {
			// Primitives come first, so the nil flow and every later definition run in an
			// environment that already holds them.
			PrimitivesInitializer.initializeprimitives(env);
			// BuildNilFlow forces nil 40 times and returns it, and this line forces it once more:
			// 41 forces in all.
			BuildNilFlow(env, globals).forceAllSolutions();
			// no_prop, the value the property rules put in *property-table* for a name that is no
			// property (compare-properties-and-merge's last clause, is-property's guards; the method
			// rules read it too), is defined nowhere; its readers compare the table's value with the
			// symbol itself (SegmentMatchClosure, the invocation rules), so it is bound to itself.
			env.defineVariable(SymbolCatalog.NoProp, SymbolCatalog.NoProp).forceAllSolutions();
			// Several symbols get more than one definition in a row, such as RuleSymbol1 with
			// ResumableClosure 0 and then 1; how a repeat is treated is up to defineVariable, so
			// line order fixes the order in which these definitions arrive.
			env.defineVariable(SymbolCatalog.RuleSymbol1, new ResumableClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol1, new ResumableClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol2, new ResumableClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol2, new ResumableClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol2, new QueryClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol2, new QueryClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol3, new QueryClosure(4, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol3, new RuleClosure(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol4, new RuleClosure(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol4, new RuleClosure(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol4, new RuleClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol5, new RuleClosure4(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol5, new RuleClosure4(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol5, new RuleClosure4(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol5, new RuleClosure4(3, env, globals)).forceAllSolutions();
			// A closure class can span two symbols: RuleClosure2 takes indexes 0 to 2 under
			// RuleSymbol5 and 3 under RuleSymbol6, and QueryClosure uses only 0, 2 and 4.
			env.defineVariable(SymbolCatalog.RuleSymbol5, new RuleClosure2(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol5, new RuleClosure2(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol5, new RuleClosure2(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol6, new RuleClosure2(3, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol6, new RuleClosure3(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol6, new RuleClosure3(1, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol6, new RuleClosure3(2, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol7, new RuleClosure3(3, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol8, new RuleClosure5(0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolCatalog.RuleSymbol9, new RuleClosure5(1, env, globals)).forceAllSolutions();
			return 1;
		}

		/// <summary>
		/// Drives Compound.nil's solutions NilFlowSteps times and returns that same shared nil, so
		/// the caller receives an object already forced 40 times.
		/// </summary>
		public Flowable BuildNilFlow(Environment env, Globals globals) {
			for (int step = 0; step < NilFlowSteps; step++) {
				Compound.nil.forceAllSolutions();
			}
			return Compound.nil;
		}
	}
}
