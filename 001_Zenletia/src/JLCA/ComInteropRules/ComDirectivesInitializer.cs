using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.ComInteropRules
{
	/// <summary>
	/// Loader of the COM directive rules: the directive types, each defined under the $com- tag it
	/// carries as its name, and the three functions the directives' trans methods call.
	/// </summary>
	public class ComDirectivesInitializer : FileBase
	{
		/// <summary>
		/// comments-out keeps its two clauses in this order: a name defined more than once tries
		/// its newest clause first, so the clause that takes a %/* comment out of a segment comes
		/// before the one that returns its argument as it is. get-cs-type maps a marshalling type
		/// name to its unmanaged type, get-cs-vt a Vt name or code to its VarEnum.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			ComStructDirective.DefineType(ComSymbols.ComStructSymbol, env, globals).forceAllSolutions();
			DefineTypeForm2.Define(ComSymbols.ComStructMapSymbol, env, globals).forceAllSolutions();
			CompoundMatcher.Register(ComSymbols.ComParameterSymbol, env, globals).forceAllSolutions();
			RelationTypeConstructor.DefineConstructorVariable(ComSymbols.ComParametersSymbol, env, globals).forceAllSolutions();
			DeclaredType.Declare(ComSymbols.ComClassSymbol, env, globals).forceAllSolutions();
			LetBindingForm.Install(ComSymbols.ComInterfaceSymbol, env, globals).forceAllSolutions();
			DefineTypeForm.Define(ComSymbols.ComTypeInfoSymbol, env, globals).forceAllSolutions();
			PatternTypeConstructor.DefineTypeConstructor(ComSymbols.ComRegisterSymbol, env, globals).forceAllSolutions();
			LetForm.Install(ComSymbols.ComSecurity, env, globals).forceAllSolutions();
			RuleConstructor.DefineRuleType(ComSymbols.ComTransactionSymbol, env, globals).forceAllSolutions();
			RelationConstructor.DeclareType(ComSymbols.ComListSymbol, env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(ComSymbols.CommentsOut, new SyntaxRuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ComSymbols.CommentsOut, new SyntaxRuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ComSymbols.GetCsType, new SyntaxRuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ComSymbols.GetCsVt, new SyntaxRuleClosure(3, env, globals))).forceAllSolutions();
			return 1;
		}
	}
}
