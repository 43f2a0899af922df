/*
 * Sets up an evaluator environment. initialize first installs primitive functions into env, then
 * binds a fixed sequence of LispSymbols entries to newly constructed closure and stream objects,
 * each built with a small integer plus the same env and globals. After each definition, the result
 * of defineVariable is cast to Sexp and forceAllSolutions is called on it, and both finish before
 * the next line starts. The definitions therefore reach env one at a time in the listed order.
 * LibraryInitializer keeps no state of its own; everything it sets up goes through the env and
 * globals it is handed.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex
{
	/// <summary>
	/// Derives from FileBase and overrides its initialize method. It declares no fields, so
	/// repeated calls share nothing except what env and globals hold.
	/// </summary>
	public class LibraryInitializer:FileBase
	{
		/// <summary>
		/// There is no try/catch. An exception from initializeprimitives, a constructor,
		/// defineVariable, the Sexp cast or forceAllSolutions leaves the method at once, with
		/// earlier definitions already applied to env and later ones skipped. A null env fails at
		/// the first env.defineVariable call at the latest.
		/// </summary>
		override public int initialize(Environment env, Globals globals)
		{
			// Primitives go in before any symbol is defined, so they are already present in env
			// when the closures below are constructed and forced. Several symbols are defined more
			// than once in a row: MatchParams three times, InsertPropDecl seven times, and
			// InsertUserPropDecl and InsertUserEventDecl nine times each. The line order therefore
			// decides the sequence in which those repeated definitions reach env. The integer
			// first argument mostly runs 0 to 3 within each class, but RuleClosure is built with 0
			// and 4, and DefineStreamL with 0, 2 and 3.
			PrimitiveFunctionInitializer.initializeprimitives(env);
			((Sexp)(env.defineVariable(LispSymbols.MatchParams, (Flowable) new DefineStreamA(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.MatchParams, (Flowable) new DefineStreamA(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.MatchParams, (Flowable) new DefineStreamA(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.RenameInCaseParams, (Flowable) new DefineStreamA(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.RenameInCaseParams, (Flowable) new GoalClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.RenameInCaseParams, (Flowable) new GoalClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.ToExpression, (Flowable) new GoalClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.ToExpression, (Flowable) new GoalClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.SetComParams, (Flowable) new RuleClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.GetComParameter, (Flowable) new RuleClosure(4, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertPropDecl, (Flowable) new QueryClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertPropDecl, (Flowable) new QueryClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertPropDecl, (Flowable) new QueryClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertPropDecl, (Flowable) new QueryClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertPropDecl, (Flowable) new SegmentMatchClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertPropDecl, (Flowable) new SegmentMatchClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertPropDecl, (Flowable) new SegmentMatchClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserPropDecl, (Flowable) new SegmentMatchClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserPropDecl, (Flowable) new PatternMatchClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserPropDecl, (Flowable) new PatternMatchClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserPropDecl, (Flowable) new PatternMatchClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserPropDecl, (Flowable) new PatternMatchClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserPropDecl, (Flowable) new DefineStreamG(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserPropDecl, (Flowable) new DefineStreamG(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserPropDecl, (Flowable) new DefineStreamG(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserPropDecl, (Flowable) new DefineStreamG(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserEventDecl, (Flowable) new SyntaxRuleClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserEventDecl, (Flowable) new SyntaxRuleClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserEventDecl, (Flowable) new SyntaxRuleClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserEventDecl, (Flowable) new SyntaxRuleClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserEventDecl, (Flowable) new DefineStreamI(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserEventDecl, (Flowable) new DefineStreamI(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserEventDecl, (Flowable) new DefineStreamI(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserEventDecl, (Flowable) new DefineStreamI(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.InsertUserEventDecl, (Flowable) new PatternMatchClosure2(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.GetTypeInfo, (Flowable) new PatternMatchClosure2(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.GetArrayDimsDenoter, (Flowable) new PatternMatchClosure2(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.GetArrayDimsDenoter, (Flowable) new PatternMatchClosure2(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.GetParamTypeInfo, (Flowable) new RuleClosure3(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.GetParamTypeInfo, (Flowable) new RuleClosure3(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.ParamListToText, (Flowable) new RuleClosure3(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.ParamListToText, (Flowable) new RuleClosure3(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.RefCompleteNameInfo, (Flowable) new DefineStreamL(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.ReplaceBaseFinalizeCall, (Flowable) new DefineStreamL(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.ReplaceBaseFinalizeCall, (Flowable) new DefineStreamL(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.ReplaceBaseDisposeCall, (Flowable) new RuleClosure2(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.ReplaceBaseDisposeCall, (Flowable) new RuleClosure2(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.ReplaceComponentsDisposeCall, (Flowable) new RuleClosure2(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.ReplaceComponentsDisposeCall, (Flowable) new RuleClosure2(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.ChangeIfSynchronized, (Flowable) new MatchClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(LispSymbols.EquivalentPrimitive, (Flowable) new MatchClosure(1, env, globals)))).forceAllSolutions();
			// The value is a constant and no other value is returned, so callers cannot tell from
			// it how many definitions were made. Failure shows up only as an exception.
			return 1;
		}
	}
}
