using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	/// <summary>
	/// Closure 1 of QueryClosure3 (labels 14-27): its argument binder and bodies, written in the
	/// shape of closures 0 and 2.
	/// </summary>
	public partial class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// Same argument shape as the other closures of this rule: the mapped attributes and one
		/// segment.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			return BindSingleArgument(exp, env, globals);
		}

		/// <summary>
		/// Like RunAllSolutions: the rule form is run for its side effects, then the mapped
		/// attributes are appended into a segment ahead of the rest and passed to the selector.
		/// </summary>
		public Flowable Solve(Environment env, Globals globals)
		{
			SolveRuleForm(env, globals).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.SelectPropertyAttributesSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.MappedAttributesSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RestSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Like EvaluateRuleForm: only the first property declaration is examined; when it matches,
		/// the get accessor is handled by ExecuteQuery2. Otherwise the result is FALSE.
		/// </summary>
		public Flowable SolveRuleForm(Environment env, Globals globals)
		{
			Sexp drv = env.lookupVariable(SymbolAtoms.PropertyDeclarationsSymbol).getHead();
			Flowable res = null;
			if ((res = MatchPropertySegment(drv, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) res.getHead());
				return ExecuteQuery2(env, globals);
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// The second rule of ExecuteQuery2. Its rules are not in the source; it answers FALSE,
		/// as the sibling rules do when nothing matches.
		/// </summary>
		public Flowable Evaluate2(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		// Continuations 23-26 of closure 1. No code in the source creates these labels; they fail
		// with the empty stream so that the next alternative is tried.
		public Flowable ParseMatchArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		public Flowable AddSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		public Flowable MatchEmptyMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}

		public Flowable ProcessAll(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return KStream.theEmptyStream;
		}
	}
}
