using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using RelationType = Zenletia.Evaluator.MethodDeclarations.RelationType;
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	
	
	/// <summary>
	/// Sets up this translation unit. initialize must run before anything uses the
	/// method-declaration relation.
	/// </summary>
	public class Bootstrapper : FileBase
	{
		
		/// <summary>
		/// Order matters here. Primitives are set up first, then the bootstrap flow runs, and only
		/// then is the method-declaration relation installed. Every step is forced to run to
		/// completion before the next one starts. The method always returns 1.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			// This runs before the relation is installed, so anything installed later can find the
			// primitives in env.
			PrimitiveInitializer.initializeprimitives(env);
			BuildBootstrapFlow(env, globals).forceAllSolutions();
			// forceAllSolutions makes the install run through every solution now, instead of
			// leaving it to run lazily later.
			RelationType.Install(TranslationSymbols.MethodDeclKeyword, env, globals).forceAllSolutions();
			// The rules apply NotMapArrow to no arguments and match the node it heads
			// (RuleClosure3.FilterQueryAndRuleDefinitions); bound to itself, applied it builds that node, as a tag does.
			env.defineVariable(TranslationSymbols.NotMapArrow, TranslationSymbols.NotMapArrow).forceAllSolutions();
			// So are the nodes of a declaration map: the rules apply >>old-params to a method's
			// parameters and hand the node to the map (RuleClosure3.RunQuery), which answers a node built by
			// >>new-decl of >>new-mods and >>new-params (the AWT special maps, JLCA/Closures6) that the
			// rules match; new-decl is the marker the mapped method's translation ends with
			// (RuleClosure3.RunRuleAndExpandTemplate), compared as not-map is (RuleClosure.EvaluateConditionalAndRuleBody), and bound to itself as not-map is.
			env.defineVariable(TranslationSymbols.OldParamsArrow, TranslationSymbols.OldParamsArrow).forceAllSolutions();
			env.defineVariable(TranslationSymbols.NewDeclArrow, TranslationSymbols.NewDeclArrow).forceAllSolutions();
			env.defineVariable(TranslationSymbols.NewModsArrow, TranslationSymbols.NewModsArrow).forceAllSolutions();
			env.defineVariable(TranslationSymbols.NewParamsArrow, TranslationSymbols.NewParamsArrow).forceAllSolutions();
			env.defineVariable(TranslationSymbols.NewDecl, TranslationSymbols.NewDecl).forceAllSolutions();
			return 1;
		}
		
		/// <summary>
		/// Every step forces Compound.nil, and the method returns nil as well. The caller's call to
		/// forceAllSolutions on the result therefore works on that same nil value.
		/// </summary>
		public Flowable BuildBootstrapFlow(Environment env, Globals globals)
		{
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			((Sexp) Compound.nil).forceAllSolutions();
			return Compound.nil;
		}
	}
}
