using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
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
		/// The module's globals, which no file defined, start at the plainest values their readers
		/// take: *com-class* and *com-register* are flags that $com-list's rule saves, resets to
		/// #f for each definition and restores (AlternativeClosure.RunMatchAndRules.cs) and that $com-class and
		/// $com-register set to #t; *definition-name* is the class name or "" that the same rule
		/// sets, which $com-register's trans appends to the type library name;
		/// *com-struct-map-offset* is the segment of struct-map offsets that $com-struct resets to
		/// (segment), $com-structmap appends to and empty-segment? reads.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(ComSymbols.ComClassVar, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(ComSymbols.ComRegisterVar, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(ComSymbols.DefinitionNameVar, MarshalAtoms.PlaceholderEmpty)).forceAllSolutions();
			((Sexp)env.defineVariable(ComSymbols.ComStructMapOffsetVar, env.lookupVariable(ComSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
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
			ComMethodDirective.DefineType(ComSymbols.ComMethodSymbol, env, globals).forceAllSolutions();
			RelationConstructor.DeclareType(ComSymbols.ComListSymbol, env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(ComSymbols.CommentsOut, new SyntaxRuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ComSymbols.CommentsOut, new SyntaxRuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ComSymbols.GetCsType, new SyntaxRuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ComSymbols.GetCsVt, new SyntaxRuleClosure(3, env, globals))).forceAllSolutions();
			return 1;
		}
	}
}
