/*
 * Sets up the evaluator environment for local renaming. initialize first installs primitives into
 * the given environment and then calls BuildEnvironment. BuildEnvironment adjoins a frame and
 * defines the renaming relations, declaration rules and special-form closures in it. initialize
 * then binds that adjoined environment under *local-renaming-env* in the original environment.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex
{
	public class EnvironmentInitializer :FileBase
	{
		/// <summary>
		/// Primitives are installed into env before BuildEnvironment runs. The environment
		/// BuildEnvironment returns is defined in env itself, not in the adjoined one it creates.
		/// The method returns 1 whenever it does not throw.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			PrimitivesSetup.initializeprimitives(env);
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(SpecialFormSymbols.LocalRenamingEnv, BuildEnvironment(env, globals))).forceAllSolutions();
			return 1;
		}

		public Flowable BuildEnvironment(Environment env, Globals globals)
		{
			// From here on, every definition targets the environment returned by adjoin, which is
			// also what the method returns. The caller's own env reference is not reassigned.
			env = env.adjoin(PairFrame.nil);
			Flowable segmentPattern;
			segmentPattern = new SegmentPattern(env, globals);
			// The same PairRelationClosure class is built four times, with indices 0 to 3, and
			// each instance shares this env and globals.
			env.defineVariable(SpecialFormSymbols.IsDeclaredSymbol, new Zenletia.Evaluator.LocalRenaming.PairRelationClosure(0, env, globals));
			env.defineVariable(SpecialFormSymbols.ChangeVarNameSymbol, new Zenletia.Evaluator.LocalRenaming.PairRelationClosure(1, env, globals));
			env.defineVariable(SpecialFormSymbols.QualifyVarRefSymbol, new Zenletia.Evaluator.LocalRenaming.PairRelationClosure(2, env, globals));
			env.defineVariable(SpecialFormSymbols.IsUsedSymbol, new Zenletia.Evaluator.LocalRenaming.PairRelationClosure(3, env, globals));
			env.defineVariable(SpecialFormSymbols.IsDeclarationIn2Symbol, new RuleClosure(0, env, globals));
			env.defineVariable(SpecialFormSymbols.IsDeclarationInSymbol, new RuleClosure(1, env, globals));
			// These eight symbols are bound to themselves here and then defined again below with
			// closures. What a later lookup returns depends on how defineVariable treats a
			// repeated name.
			env.defineVariable(SpecialFormSymbols.IfSymbol, SpecialFormSymbols.IfSymbol);
			env.defineVariable(SpecialFormSymbols.DoSymbol, SpecialFormSymbols.DoSymbol);
			env.defineVariable(SpecialFormSymbols.WhileSymbol, SpecialFormSymbols.WhileSymbol);
			env.defineVariable(SpecialFormSymbols.ForSymbol, SpecialFormSymbols.ForSymbol);
			env.defineVariable(SpecialFormSymbols.TrySymbol, SpecialFormSymbols.TrySymbol);
			env.defineVariable(SpecialFormSymbols.SwitchSymbol, SpecialFormSymbols.SwitchSymbol);
			env.defineVariable(SpecialFormSymbols.SeqSymbol, SpecialFormSymbols.SeqSymbol);
			env.defineVariable(SpecialFormSymbols.CaseSymbol, SpecialFormSymbols.CaseSymbol);
			env.defineVariable(SpecialFormSymbols.IfSymbol, new RuleClosure(4, env, globals));
			env.defineVariable(SpecialFormSymbols.DoSymbol, new RuleClosure2(0, env, globals));
			env.defineVariable(SpecialFormSymbols.WhileSymbol, new RuleClosure2(1, env, globals));
			env.defineVariable(SpecialFormSymbols.ForSymbol, new RuleClosure2(2, env, globals));
			env.defineVariable(SpecialFormSymbols.TrySymbol, new RuleClosure2(3, env, globals));
			env.defineVariable(SpecialFormSymbols.SwitchSymbol, new PatternClosure(0, env, globals));
			env.defineVariable(SpecialFormSymbols.CaseSymbol, new PatternClosure(1, env, globals));
			env.defineVariable(SpecialFormSymbols.SeqSymbol, new PatternClosure(2, env, globals));
			// SeqSymbol is defined four more times after PatternClosure index 2, and the last of
			// these calls binds it to SyntaxClosure index 2.
			env.defineVariable(SpecialFormSymbols.SeqSymbol, new PatternClosure(3, env, globals));
			env.defineVariable(SpecialFormSymbols.SeqSymbol, new SyntaxClosure(0, env, globals));
			env.defineVariable(SpecialFormSymbols.SeqSymbol, new SyntaxClosure(1, env, globals));
			env.defineVariable(SpecialFormSymbols.SeqSymbol, new SyntaxClosure(2, env, globals));
			return env;
		}
	}
}
