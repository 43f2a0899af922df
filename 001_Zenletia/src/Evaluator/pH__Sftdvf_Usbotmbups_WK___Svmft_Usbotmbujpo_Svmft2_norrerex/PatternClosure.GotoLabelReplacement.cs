/*
 * Builds a rewritten term from pattern variables bound in the environment. A fresh label is
 * generated once and stored as GenLabel. It is then used in two places: as a Label target after
 * Code2 in the first Case, and as the CaseLabel argument of a Goto placed after Code1 in the
 * Default case. The whole sequence is wrapped by applying Seq and then UseGotosForCasesVb, and the
 * resulting Flowable is returned.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	public partial class PatternClosure : ClosureAtom
	{

		/// <summary>
		/// GenLabel must be defined before the expression below reads it, at three separate
		/// lookups. forceAllSolutions is called on the result of applying GetNewLabel to nil before
		/// any of those reads happen.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(TranslatorSymbols.GenLabel, env.lookupVariable(TranslatorSymbols.GetNewLabel).apply(Compound.nil, null, globals))).forceAllSolutions();
			// Argument lists are built from two pieces: consFunc adds one element in front, and
			// appendFunc splices in a list variable such as S1, RestVal, Code2, S3 or Blank. Each
			// chain ends at Compound.nil. For example, Code1 ++ [Goto(CaseLabel(GenLabel))] ++ S3
			// becomes the body passed to SeqTransition inside the Default case. PrintWarning
			// receives the list LogNewCodeGenerated, IdsLabelToken, GenLabel, and BlankLine
			// receives OneAtom as its only argument.
			return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(env.lookupVariable(TranslatorSymbols.Seq).apply(env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Val2).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.RestVal).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.PrintWarning).apply(env.lookupVariable(TranslatorSymbols.LogNewCodeGenerated).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.IdsLabelToken).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Label).apply(env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedCommentsToken).apply(env.lookupVariable(TranslatorSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.BlankLine).apply(((Sexp) AtomConstants.OneAtom).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Code2).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments2).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank2).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Case1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Default).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Case2).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Goto).apply(env.lookupVariable(TranslatorSymbols.CaseLabel).apply(env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.S3).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments1).cross(Compound.appendFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
	}
}
