using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.ClassDeclaration
{
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex.SymbolCatalog;
	using DeclarationRegistrar = Zenletia.Evaluator.ClassDeclarationRules.ClassDeclarationTypeConstructor;

	public class ClassDeclarationModule : FileBase
	{
		/// <summary>
		/// Order matters: primitives must exist before the declarations and the rule are evaluated,
		/// and the rule registration comes last. Returns 1 in every case.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			PrimitiveInitializer.initializeprimitives(env);
			// forceAllSolutions runs the returned flowable to completion, so every side effect
			// happens before the next step.
			LoadDeclarations(env, globals).forceAllSolutions();
			// The members a class body gets between its inner classes and its instance blocks
			// (QueryClosure.CaseOrNotLetForms), called with no arguments and bound nowhere: where an interface body
			// puts its anonymous-classes (declarations2), which nothing of this module gathers for a
			// class, so it answers what segment answers with no arguments, the empty segment.
			env.defineVariable(SymbolCatalog.z19273, env.lookupVariable(SymbolCatalog.SegmentSymbol)).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			DeclarationRegistrar.Register(SymbolCatalog.DollarClassDeclSymbol, env, globals).forceAllSolutions();
			return 1;
		}

		/// <summary>
		/// Forces the empty list forty times and returns it, so the caller's forceAllSolutions has
		/// nothing left to run.
		/// </summary>
		public Flowable LoadDeclarations(Environment env, Globals globals)
		{
			for (int i = 0; i < 40; i++)
			{
				Compound.nil.forceAllSolutions();
			}
			return Compound.nil;
		}
	}
}
