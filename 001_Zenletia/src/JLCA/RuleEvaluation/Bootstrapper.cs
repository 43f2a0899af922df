/*
 * Prepares an environment by running primitive setup, then forcing a nil sequence, then binding
 * symbols to SpecialFormClosure, SecondaryFlowable, RuleClosure and SchemeClosure instances that
 * all share the same env and globals. Each defineVariable result is cast to Sexp and forced before
 * the next binding runs. Several symbols are defined two or more times in a row.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.RuleEvaluation
{
	public class Bootstrapper : FileBase
	{
		/// <summary>
		/// Sets how many times BuildNilSequence forces Compound.nil.
		/// </summary>
		private const int NilPasses = 40;

		public int initialize(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Runs before the nil sequence and before any binding.
			PrimitiveInitializer.initializeprimitives(env);
			BuildNilSequence(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ReplaceBaseStartCallSymbol, new SpecialFormClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ReplaceBaseStartCallSymbol, new SpecialFormClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.FindThreadPrioritySymbol, new SpecialFormClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.FindThreadPrioritySymbol, new SpecialFormClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.FindThreadPrioritySymbol, new SecondaryFlowable(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ProcessThreadSymbol, new SecondaryFlowable(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ProcessRunnableSymbol, new SecondaryFlowable(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.RenameTypeSymbol, new SecondaryFlowable(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.RenameTypeSymbol, new RuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.RenameTypeSymbol, new RuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.RenameTypeSymbol, new RuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ChangeCallbackDeclSymbol, new RuleClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.GetCallbackParamsSymbol, new SchemeClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.ServletChangeIncludeDeclSymbol, new SchemeClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolAtoms.IncludeJspFieldsSymbol, new SchemeClosure(2, env, globals))).forceAllSolutions();
			// Returns 1 on every call.
			return 1;
		}

		/// <summary>
		/// Both parameters go unused; the result depends only on NilPasses and Compound.nil.
		/// </summary>
		public Flowable BuildNilSequence(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			for (int pass = 0; pass < NilPasses; pass++)
			{
				((Sexp)Compound.nil).forceAllSolutions();
			}
			// Because nil is returned, the caller's forceAllSolutions forces it once more, for 41
			// forces in all.
			return Compound.nil;
		}
	}
}
