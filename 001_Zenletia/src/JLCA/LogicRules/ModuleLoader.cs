/*
 * Sets up an environment by binding primitives and then running a fixed series of definition
 * steps. Each step's solutions are forced to completion before the next step starts. initialize
 * returns 1 after the last step, and ForceNilSolutions is one of those steps.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.LogicRules
{
	public class ModuleLoader : Zenletia.Kablok.Runtime.utils.FileBase
	{
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Primitives go in first, before any of the matcher or definition steps run against
			// env.
			PrimitiveBindings.initializeprimitives(env);
			ForceNilSolutions(env, globals).forceAllSolutions();
			// Each matcher object is created only to be forced; the instance itself isn't kept.
			new TypeMatcher(env, globals).forceAllSolutions();
			new SingleArgumentMatcher(env, globals).forceAllSolutions();
			new PairTypeMatcher(env, globals).forceAllSolutions();
			new SequenceMatcher(env, globals).forceAllSolutions();
			DefinitionConstructor.DefineFunctor(SymbolCatalog.DollarBraces, env, globals).forceAllSolutions();
			RuleTypeConstructor.DefineRuleType(SymbolCatalog.DollarQuestion, env, globals).forceAllSolutions();
			RuleConstructor.DefineRule(SymbolCatalog.DollarArrayAccess, env, globals).forceAllSolutions();
			TypeDefinition.DefineType(SymbolCatalog.DollarDot, env, globals).forceAllSolutions();
			// DollarDot is passed to three successive steps and DollarNewArray to two, so those
			// calls share a symbol.
			TypeRelation.Declare(SymbolCatalog.DollarDot, env, globals).forceAllSolutions();
			AssertionForm.Install(SymbolCatalog.DollarDot, env, globals).forceAllSolutions();
			TypeDeclarer.Install(SymbolCatalog.DollarId, env, globals).forceAllSolutions();
			TwoArgRule.RegisterTwoArgRule(SymbolCatalog.DollarInstanceof, env, globals).forceAllSolutions();
			SegmentMatcher.RegisterSegmentMatcher(SymbolCatalog.DollarNewArray, env, globals).forceAllSolutions();
			MatchConstructor.DefineInFrame(SymbolCatalog.DollarNewArray, env, globals).forceAllSolutions();
			return 1;
		}

		/// <summary>
		/// Forces Compound.nil forty times and returns it, and initialize forces the result once
		/// more, so nil is forced 41 times in all; env and globals are unused.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceNilSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			for (int i = 0; i < 40; i++)
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}
}
