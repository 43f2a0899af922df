/*
 * Fills an environment with the renaming definitions. After the primitive hook runs, two counter
 * variables are bound to fresh bags, and symbols are then bound to numbered relational, rule and
 * query closures that share the same env and globals. update-new-var is given three closures in
 * turn (indexes 0 to 2), and get-new-var2 is given two, a relational one and then a rule one. Each
 * defineVariable result is cast to Sexp and fully forced before the next definition starts.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Ofx_Wbst_norrerex;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Ofx_Wbst_norrerex
{
	/// <summary>
	/// The single initialize method is the whole setup.
	/// </summary>
	public class RenamingBootstrapper:FileBase
	{
		/// <summary>
		/// env must already bind the bag symbol, because that value is looked up and applied with
		/// an empty list and a null argument to make each counter. Without that binding, the first
		/// counter block fails.
		/// </summary>
		public int  initialize(Environment env, Globals globals)
		{
			// This runs before the bag lookups, so anything it defines is visible to them.
			PrimitiveInitializer.initializeprimitives(env);
			{
				((Sexp) env.defineVariable(SymbolNames.NewVarCountersLocalSymbol, env.lookupVariable(SymbolNames.BagSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.NewVarCountersDeclsSymbol, env.lookupVariable(SymbolNames.BagSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.UpdateNewVarSymbol, new RelationalClosure(0,env,globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.UpdateNewVarSymbol, new RelationalClosure(1,env,globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.UpdateNewVarSymbol, new RelationalClosure(2,env,globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.GetNewVar2Symbol, new RelationalClosure(3,env,globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.GetNewVar2Symbol, new Zenletia.Evaluator.NewVarRules.RuleClosure(0,env,globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.GetNewVarSymbol, new Zenletia.Evaluator.NewVarRules.RuleClosure(1,env,globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.GetCompletelyNewVarSymbol, new Zenletia.Evaluator.NewVarRules.RuleClosure(2,env,globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.NewClassNameSymbol, new Zenletia.Evaluator.NewVarRules.RuleClosure(3,env,globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.GetReferencedLabelSymbol, new QueryClosure(0,env,globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.GetLabelNameSymbol, new QueryClosure(1,env,globals))).forceAllSolutions();
			}
			{
				((Sexp) env.defineVariable(SymbolNames.NewLabelSymbol, new QueryClosure(2,env,globals))).forceAllSolutions();
			}
			// The result is always 1, whatever was defined.
			return 1;
		}
	}
}
