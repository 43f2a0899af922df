/*
 * Checks that a matched argument list is used up, then rebuilds a translated case sequence from
 * variables bound in an environment. MatchGotoNextArguments succeeds or fails on whether the
 * argument list is empty. BuildCaseGotoSegment first binds a fresh label under GenLabel, then
 * assembles nested applications of environment-bound functions around the other bound pieces. That
 * label must be defined before the build step, which reads it three times.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
    public partial class SegmentMatchClosure : ClosureAtom
    {

        /// <summary>
        /// Succeeds only when the argument list is empty, yielding the frame; otherwise yields the
        /// empty stream, meaning no match.
        /// </summary>
        public Flowable MatchGotoNextArguments(
            Compound exp,
            Frame cframe,
            Environment env,
            Globals globals)
        {
            // Compared by reference against the shared nil compound, not structurally.
            if ((object) exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reads every piece from env, so the matching step must have bound each symbol used here
        /// before this runs.
        /// </summary>
        public Flowable BuildCaseGotoSegment(
            Environment env,
            Globals globals)
        {
            // Binds the label first, so the goto, the log call and the label node built below all
            // see one identical value.
            env.defineVariable(TranslatorSymbols.GenLabel, env.lookupVariable(TranslatorSymbols.GetNewLabel).apply(Compound.nil, null, globals)).forceAllSolutions();
            // cross with appendFunc splices a bound list into the tail, while consFunc prepends
            // one element. UseGotosForCasesVb gets a one-element list holding Seq over S1, a first
            // Case ending in a goto to GenLabel, Blank, and a second Case that opens with a
            // warning, the GenLabel label and one blank line. S2 follows last.
            return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(env.lookupVariable(TranslatorSymbols.Seq).apply(env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Val1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Goto).apply(env.lookupVariable(TranslatorSymbols.CaseLabel).apply(env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.S3).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments1).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Val2).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.RestVal).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.PrintWarning).apply(env.lookupVariable(TranslatorSymbols.LogNewCodeGenerated).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.IdsLabelToken).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Label).apply(env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedCommentsToken).apply(env.lookupVariable(TranslatorSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.BlankLine).apply(AtomConstants.OneAtom.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Code2).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments2).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.S2).cross(Compound.appendFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
    }
}
