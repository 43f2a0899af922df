using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.FlowControlStatements
{
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex;
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
	using SegmentPatternConstructor = Zenletia.Evaluator.FlowControlStatements.SegmentPatternConstructor;
	using QueryType = Zenletia.Evaluator.Statements.QueryType;
	using SegmentPatternType = Zenletia.Evaluator.SegmentPatternType;

	/// <summary>
	/// Loader of the flow-control statement rules: the statement types ($if, $switch, $while, $do,
	/// $for and the three $case forms) and the two list functions of the module.
	/// </summary>
	public class FlowControlInitializer : FileBase
	{
		/// <summary>
		/// Each type is defined under the marker it carries as its name. The three $case types
		/// stay in this order: a name defined more than once tries its newest definition first, so
		/// the general case form (a segment and a last element) is tried after the two forms with
		/// a $default inside. fix-for-inits-exps gets its clause for a lone %temp-block after the
		/// general one for the same reason; its empty-segment clause ends the recursion.
		/// segments-union takes three arguments (the accumulated result last) or two.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			QueryType.Install(StatementSymbols.IfMarker, env, globals).forceAllSolutions();
			SegmentPatternType.Install(StatementSymbols.SwitchMarker, env, globals).forceAllSolutions();
			TypeDeclarationForm.CreateDefinition(StatementSymbols.WhileMarker, env, globals).forceAllSolutions();
			QueryTypeConstructor.Install(StatementSymbols.DoMarker, env, globals).forceAllSolutions();
			PatternTypeConstructor.Create(StatementSymbols.ForMarker, env, globals).forceAllSolutions();
			SegmentPatternConstructor.Define(StatementSymbols.CaseMarker, env, globals).forceAllSolutions();
			PatternMatcher.Install(StatementSymbols.CaseMarker, env, globals).forceAllSolutions();
			SpecialFormMatcher.Create(StatementSymbols.CaseMarker, env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.FixForInitsExps, new ForInitClosures(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.FixForInitsExps, new ForInitClosures(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.FixForInitsExps, new ForInitClosures(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.SegmentsUnion, new ForInitClosures(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(StatementSymbols.SegmentsUnion, new ConsStreamClosure(0, env, globals))).forceAllSolutions();
			return 1;
		}
	}
}
