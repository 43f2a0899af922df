/*
 * Pattern-matching helpers for RuleClosure that test a term against fixed character runs and
 * record the results as variable bindings in a Frame. A string term is turned into a character
 * list. A scan then splits that list into a prefix bound to S1, a fixed run of characters checked
 * one at a time, and a tail bound to S2. Each matcher returns KStream.theEmptyStream when it
 * fails, or a Frame when it succeeds; callers read that frame back with getHead. MatchDefinition
 * and ExpandTemplate read the head of the ListenerFuncSymbol value, try these matchers in a fixed
 * order, and fall back to binding the whole term to X.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.JLCA.AwtEventHandling
{
    public partial class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Gives FALSE when the term contains the six-character run checked by
        /// MatchKeywordSequence. Otherwise the catch-all binding of the term to X succeeds and the
        /// result is TRUE.
        /// </summary>
        public Flowable MatchDefinition(Environment env, Globals globals)
        {
            Sexp term = env.lookupVariable(AwtSymbols.ListenerFuncSymbol).getHead();
            Flowable answerStream = null;
            Frame patternFrame = PairFrame.nil;
            // The frame starts as PairFrame.nil, so it holds only the bindings this match adds,
            // namely S1 and S2.
            if ((answerStream = MatchStringAtom3(term, patternFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)answerStream.getHead());
                return Globals.FALSE;
            }
            // BindExpressionFrame has no failing path: any term, string or not, reaches this
            // branch when the first match fails.
            if ((answerStream = BindExpressionFrame(term, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)answerStream.getHead());
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Binds X to the given expression on top of cframe and returns the extended frame as a
        /// single answer.
        /// </summary>
        public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(AwtSymbols.XSymbol, expr));
            return cframe;
        }

        /// <summary>
        /// Only a StringAtom can match; any other term yields the empty stream immediately.
        /// </summary>
        public Flowable MatchStringAtom3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom)
                return MatchCompound(((StringAtom)exp).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries the keyword run at each position of the list, so S1 grows to cover everything
        /// before the current position. For example, if the run starts at the third character, S1
        /// covers the first two characters and S2 covers whatever follows the run.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Kept without the S1 binding so the deferred continuation can start again from the
            // caller's frame.
            Frame origCframe = cframe;
            Flowable iterStream = null;
            // The segment begins at iseg and, at first, also ends at the start, so it is empty.
            // cframe holds this same object, so each later setEnd changes what S1 covers in that
            // frame.
            var pat1seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(AwtSymbols.S1Symbol, pat1seg));
            // The comma expression moves exp forward first and then sets the segment end to the
            // new exp, so S1 always ends just before the position being tested.
            for (; exp != Compound.nil; exp = exp.cdr, pat1seg.setEnd(exp))
            {
                if ((iterStream = MatchKeywordSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable __f = iterStream;
                    RuleClosure __obj = this;
                    int __d = 12;
                    object[] __params = { exp, iseg, origCframe, env, globals };
                    // Returns at the first position where the run matches. The answer found there
                    // is interleaved with a GenericPromise built from this closure, the code 12
                    // and the loop state, so any further splits come from that promise instead of
                    // this loop.
                    return __f.interleave(new GenericPromise(__obj, __d, __params));
                }
            }
            // Here exp is nil, so this call fails at its first check and returns the empty stream.
            return MatchKeywordSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks the six constants LetterRChar, LetterEChar, LetterMChar, LetterOChar, LetterVChar
        /// and LetterEChar in that order using equalp. The match fails as soon as the list runs out
        /// or a character differs.
        /// </summary>
        public Flowable MatchKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterRChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterEChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterMChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterOChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterVChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterEChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            // exp now points just past the six matched characters, and that remainder becomes the
            // S2 tail.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 spans from exp to the end of the list, so it is empty when the run ends the string.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) =>
                            cframe = cframe.addBinding(new Binding(AwtSymbols.S2Symbol, new SegmentAtom(exp, Compound.nil)));

        /// <summary>
        /// Succeeds only for a list with exactly one element, which it binds to MethodSymbol; empty
        /// or longer lists fail.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(AwtSymbols.MethodSymbol, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Chains cross with consFunc, ending in nil, to build an argument from the ComponentType
        /// and Method values, then applies the ListenersTable value to it.
        /// </summary>
        public Flowable ApplyAppendList(Environment env, Globals globals) => env.lookupVariable(AwtSymbols.ListenersTableSymbol).apply(env.lookupVariable(AwtSymbols.ComponentTypeSymbol).cross(Compound.consFunc, env.lookupVariable(AwtSymbols.MethodSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);

        /// <summary>
        /// Tries three cases in order: the six-character run, then the three-character run, then
        /// the catch-all. The first case that produces a frame decides the result.
        /// </summary>
        public Flowable ExpandTemplate(Environment env, Globals globals) {
            Sexp term = env.lookupVariable(AwtSymbols.ListenerFuncSymbol).getHead();
            Flowable answerStream = null;
            Frame patternFrame = PairFrame.nil;
            if ((answerStream = MatchTemplateString(term, patternFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)answerStream.getHead());
                // Builds the result only from the S2 tail, passed through cross with appendFunc to
                // the StringSymbol value. The S1 prefix and the matched run take no part in it.
                return env.lookupVariable(AwtSymbols.StringSymbol).apply(env.lookupVariable(AwtSymbols.S2Symbol).cross(Compound.appendFunc, Compound.nil), null, globals);
            }
            if ((answerStream = MatchPatternString(term, patternFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)answerStream.getHead());
                return env.lookupVariable(AwtSymbols.StringSymbol).apply(env.lookupVariable(AwtSymbols.S2Symbol).cross(Compound.appendFunc, Compound.nil), null, globals);
            }
            // If neither run is found, or the term is not a string, the term itself is returned
            // through X.
            if ((answerStream = BindExpressionValue(term, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)answerStream.getHead());
                return env.lookupVariable(AwtSymbols.XSymbol);
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Has the same behaviour as BindExpressionFrame: it binds X to expr and always succeeds.
        /// </summary>
        public Flowable BindExpressionValue(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(AwtSymbols.XSymbol, expr));
            return cframe;
        }

        public Flowable MatchPatternString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom)
                return MatchPatternChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchPatternChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchPatternSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same scan as MatchSegmentSequence, but tests the three-character run and passes
        /// code 11 to the promise.
        /// </summary>
        public Flowable MatchPatternSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame origCframe = cframe;
            Flowable iterStream = null;
            var pat1seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(AwtSymbols.S1Symbol, pat1seg));
            for (; exp != Compound.nil; exp = exp.cdr, pat1seg.setEnd(exp))
            {
                if ((iterStream = MatchDoubleKeyword(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable __f = iterStream;
                    RuleClosure __obj = this;
                    int __d = 11;
                    object[] __params = { exp, iseg, origCframe, env, globals };
                    return __f.interleave(new GenericPromise(__obj, __d, __params));
                }
            }
            return MatchDoubleKeyword(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks LetterAChar followed by LetterDChar twice. A list shorter than three characters
        /// from exp fails.
        /// </summary>
        public Flowable MatchDoubleKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterAChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterDChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterDChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the characters after the three matched ones.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) =>
                            cframe = cframe.addBinding(new Binding(AwtSymbols.S2Symbol, new SegmentAtom(exp, Compound.nil)));

        public Flowable MatchTemplateString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom)
                return MatchTemplateChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchTemplateChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchTemplateSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same scan as MatchSegmentSequence, with MatchTemplateKeywords as the test and
        /// code 10 for the promise.
        /// </summary>
        public Flowable MatchTemplateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame origCframe = cframe;
            Flowable iterStream = null;
            var pat1seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(AwtSymbols.S1Symbol, pat1seg));
            for (; exp != Compound.nil; exp = exp.cdr, pat1seg.setEnd(exp))
            {
                if ((iterStream = MatchTemplateKeywords(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable __f = iterStream;
                    RuleClosure __obj = this;
                    int __d = 10;
                    object[] __params = { exp, iseg, origCframe, env, globals };
                    return __f.interleave(new GenericPromise(__obj, __d, __params));
                }
            }
            return MatchTemplateKeywords(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks the same six constants in the same order as MatchKeywordSequence.
        /// </summary>
        public Flowable MatchTemplateKeywords(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterRChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterEChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterMChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterOChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterVChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if ((exp != Compound.nil) && exp.car.equalp(EventNameTable.LetterEChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return BindTemplateTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to everything after the six matched characters, up to the end of the list.
        /// </summary>
        public Flowable BindTemplateTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) =>
                            cframe = cframe.addBinding(new Binding(AwtSymbols.S2Symbol, new SegmentAtom(exp, Compound.nil)));

        /// <summary>
        /// Always succeeds, adding no bindings.
        /// </summary>
        public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        /// <summary>
        /// When wfeFunctorCheckExpression returns non-null for exp and NullSymbol, that result is
        /// treated as a Compound, and its cdr must then be empty.
        /// </summary>
        public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.NullSymbol)) != null)
                return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Only an empty remainder matches; the frame comes back unchanged.
            if (exp == Compound.nil) return cframe;
            return KStream.theEmptyStream;
        }
    }
}
