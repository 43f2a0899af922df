/*
 * Matches and filters frames for a closure and runs its rule body. MatchFrame and BindPattern
 * produce frames, and FilterMatches runs EvaluateBody in an environment extended with a matched
 * frame, keeping or dropping that frame by the result. ExecuteRule defines NewLabelName and forces
 * the MatchDefinedPattern stream through an if-function, then hands off to RunQuery. RunQuery asks
 * SearchOfLabelReferences for SearchResult, tries three matchers in order, and builds its result
 * from the first that matches. Frames travel as Flowable values and are cast back to Frame when
 * adjoined to an environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	
	public partial class ConjunctionClosure : ClosureAtom
	{
        /// <summary>
        /// Succeeds, returning the incoming frame unchanged, when exp is DoKeyword itself or a
        /// typed expression wrapping DoKeyword.
        /// </summary>
        public Flowable MatchFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The plain comparison runs first, so the typed-expression check only applies when exp
            // is not the keyword itself.
            if (!exp.equalp(SymbolCatalog.DoKeyword))
                if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.DoKeyword))
                {
                    return KStream.theEmptyStream;
                }
            // A frame serves as a one-solution stream, so no new frame is built on success.
            return cframe;
        }
		
		/// <summary>
		/// Filters a match result by the rule body. Empty input stays empty, and otherwise the
		/// frame is kept or dropped according to what EvaluateBody yields.
		/// </summary>
		public Flowable FilterMatches(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable cond142728 = null;
				// The frame was passed as a Flowable, so it is cast back to Frame to extend the
				// environment.
				cond142728 = EvaluateBody(env.adjoin((Frame)(object)matchresult), globals);
				if (cond142728 == KStream.theEmptyStream)
				{
					cond142728 = KStream.theEmptyStream;
				}
				else if (cond142728.isSingletonStream())
				{
					// With exactly one result, any value other than Globals.FALSE keeps the
					// original frame, not the body's value.
					if (cond142728 != Globals.FALSE)
					{
						cond142728 = matchresult;
					}
					else
					{
						cond142728 = KStream.theEmptyStream;
					}
				}
				else
				{
					// With several results, each one goes to an internal function that also
					// carries the original frame.
					cond142728 = cond142728.flatmap(new GenericInternalFunction(this, 33, new object[] { matchresult }));
				}
				return cond142728;
			}
		}
		
		/// <summary>
		/// Calls the function bound to IsStringPredicate with a one-item argument list holding the
		/// value of Label.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsStringPredicate).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds Label to the whole expression. The caller receives the extended frame as a
		/// one-solution stream.
		/// </summary>
		public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Label, exp));
			return cframe;
		}
		
		public Flowable ExecuteRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.NewLabelName, env.lookupVariable(SymbolCatalog.GetNewLabel).apply(Compound.nil, null, globals))).forceAllSolutions();
			// Forcing makes this step run to completion before RunQuery starts.
			MatchDefinedPattern(env, globals).flatmap(new ifinternalfunction(3636, 3635, this, env, globals)).forceAllSolutions();
			return RunQuery(env, globals);
		}
		
		public Flowable RunQuery(Environment env, Globals globals)
		{
			// Only the first solution of SearchResult is kept and matched against the three
			// patterns below.
			Sexp toApp142565 = MUtils.theexecuting(new Compound(SymbolCatalog.SearchResult, Compound.nil), env.lookupVariable(SymbolCatalog.SearchOfLabelReferences)).getHead();
			Flowable s142566 = null;
			// Each matcher starts from an empty frame, and the first non-empty result decides the
			// branch.
			if ((s142566 = MatchLiteralOne(toApp142565, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)s142566.getHead());
				// LabelStatement receives the items of L1 and L2 followed by a TempBlock result
				// and EmbeddedComments. TempBlock gets Slot0 followed by five calls:
				// ChangeLabelName, PrintWarning, LabelKeyword, NullStatement and BlankLine. The
				// Label and BreakVarAtom string is built twice.
				return env.lookupVariable(SymbolCatalog.LabelStatement).apply(env.lookupVariable(SymbolCatalog.L1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.L2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.TempBlock).apply(env.lookupVariable(SymbolCatalog.Slot0).cross(Compound.appendFunc, MUtils.theexecuting(new Compound(SymbolCatalog.ChangeLabelName, Compound.nil), env.lookupVariable(SymbolCatalog.SearchOfLabelReferences)).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewLabelName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Code).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogNewCodeGenerated).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.IdsLabelToken).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, ReservedAtoms.BreakVarAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.LabelKeyword).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, ReservedAtoms.BreakVarAtom.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NullStatement).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.BlankLine).apply(ReservedAtoms.OneAtom.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc, Compound.nil)))), null, globals);
			}
			else if ((s142566 = MatchLiteralTwo(toApp142565, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object)s142566.getHead());
				// Compares TargetLanguage with Vb7, and an if-function picks what follows from
				// that result.
				return env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.TargetLanguage).cross(Compound.consFunc, SymbolCatalog.Vb7.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3638, 3637, this, env, globals));
			}
			else if ((s142566 = MatchThree(toApp142565, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return RunAssertion(env.adjoin((Frame)(object)s142566.getHead()), globals);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Stores the ChangeLabelName result as Result and forces it, then applies the same
		/// TargetLanguage test used in RunQuery's second branch.
		/// </summary>
		public Flowable RunAssertion(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.Result, MUtils.theexecuting(new Compound(SymbolCatalog.ChangeLabelName, Compound.nil), env.lookupVariable(SymbolCatalog.SearchOfLabelReferences)).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewLabelName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Code).cross(Compound.consFunc, Compound.nil))), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.TargetLanguage).cross(Compound.consFunc, SymbolCatalog.Vb7.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(3640, 3639, this, env, globals));
		}
	}
}
