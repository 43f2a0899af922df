/*
 * Recognizes a formatted value shaped as a Quote character, an opening element, a head segment,
 * one Space, a tail segment and a closing element, and makes a symbol from the head segment; any
 * other value is bound as the expression instead. Execute formats the pattern through the
 * environment's Format function, then MatchString and the matchers below walk its character list.
 * Each matcher returns either the empty stream or a stream of binding frames. Segment matchers try
 * each split point, returning the first success interleaved with a promise for later splits, so
 * alternatives stay lazy.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.StreamClosures {
    public partial class RuleClosure:ClosureAtom {
        /// <summary>
        /// Throws when the condition is still symbolic; FALSE is returned as FALSE and any other
        /// constant is returned unchanged.
        /// </summary>
        public Flowable CheckCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE) return Globals.FALSE; else return arg;
        }
        public Flowable Execute(Environment env, Globals globals) {
            // Calls Format with nil, TildeA and the quoted list of the six pattern parts, and
            // keeps only the head of the result for matching.
            Sexp formatted = env.lookupVariable(SymbolCatalog.Format).apply(Compound.nil.cross(Compound.consFunc, RuntimeConstants.TildeA.cross(Compound.consFunc, new QuotedAtom(new Compound(SymbolCatalog.PatternPart1, new Compound(SymbolCatalog.PatternPart2, new Compound(SymbolCatalog.PatternPart3, new Compound(SymbolCatalog.PatternPart4, new Compound(SymbolCatalog.PatternPart5, new Compound(SymbolCatalog.PatternPart6, Compound.nil))))))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
            Flowable temp = null;
            Frame cframe = PairFrame.nil;
            // Only the first frame of the match stream is used; for Quote, OpenParen, a, b, Space,
            // c, CloseParen it binds HeadSegment to a b and TailSegment to c.
            if ((temp = MatchString(formatted, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)temp.getHead());
                // The head segment is appended onto nil before MakeSymbol is applied, so the tail
                // segment plays no part in the symbol.
                return env.lookupVariable(SymbolCatalog.MakeSymbol).apply(env.lookupVariable(SymbolCatalog.HeadSegment).cross(Compound.appendFunc, Compound.nil), null, globals);
            } else if ((temp = MatchFallback(formatted, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)temp.getHead());
                return env.lookupVariable(SymbolCatalog.Expression);
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Binds Expression to the whole value without checking its shape.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, expr));
            return cframe;
        }
        public Flowable MatchString(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) return MatchQuotedChars(((StringAtom)exp).toCharList(), cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable MatchQuotedChars(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The first character must equal Quote; an empty list or any other first character
            // yields the empty stream.
            if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.Quote)) exp = exp.cdr; else return KStream.theEmptyStream;
            if (exp != Compound.nil) {
                // The second character is tested as an opening element, and each frame this yields
                // is passed, with the characters after it, to internal function 4.
                return MatchOpenElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            } else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts a head segment that begins and ends at exp, so it is empty at first.
        /// </summary>
        public Flowable z152759(Compound exp, Frame cframe, Environment env, Globals globals) => MatchSegment(exp, exp, cframe, env, globals);
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame bindFrame = cframe;
            Flowable step = null;
            SegmentAtom v = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.HeadSegment, v));
            // exp advances before setEnd runs, so the segment always spans iseg up to but not
            // including the current position; the first split whose remainder matches wins, and
            // promise 3 supplies later splits lazily.
            for (; exp != Compound.nil; exp = exp.cdr, v.setEnd(exp)) if ((step = MatchSpaceThenElements(exp, cframe, env, globals)) != KStream.theEmptyStream) return step.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, bindFrame, env, globals }));
            // At the end of the list this yields the empty stream, because a Space is required.
            return MatchSpaceThenElements(exp, cframe, env, globals);
        }
        public Flowable MatchSpaceThenElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly one Space separates head and tail; it is consumed here and belongs to
            // neither segment.
            if (exp != Compound.nil && exp.car.equalp(RuntimeConstants.Space)) exp = exp.cdr; else return KStream.theEmptyStream;
            return MatchElements(exp, exp, cframe, env, globals);
        }
        public Flowable MatchElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame bindFrame = cframe;
            Flowable step = null;
            SegmentAtom v = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TailSegment, v));
            // Same split scan as for the head, binding TailSegment; a split succeeds only when one
            // character remains and it closes the pattern, so the tail is everything before the
            // last character.
            for (; exp != Compound.nil; exp = exp.cdr, v.setEnd(exp)) if ((step = MatchLastElement(exp, cframe, env, globals)) != KStream.theEmptyStream) return step.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, bindFrame, env, globals }));
            return MatchLastElement(exp, cframe, env, globals);
        }
        public Flowable MatchLastElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Succeeds only when exactly one element remains.
            if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchCloseElement(exp.car, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable MatchCloseElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame bindFrame = cframe;
            Flowable step = null;
            step = MatchCloseParen(exp, cframe, env, globals);
            // The parenthesis result is interleaved with the alternatives from promise 1, so
            // frames from both can appear in the output.
            return step.interleave(new GenericPromise(this, 1, new object[] { exp, bindFrame, env, globals }));
        }
        public Flowable MatchCloseBracket(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // On a match the unchanged frame is itself the success result; otherwise the empty
            // stream.
            if (!exp.equalp(RuntimeConstants.CloseBracket)) return KStream.theEmptyStream; else return cframe;
        }
        public Flowable MatchCloseParen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(RuntimeConstants.CloseParen)) return KStream.theEmptyStream; else return cframe;
        }
        public Flowable MatchOpenElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame bindFrame = cframe;
            Flowable step = null;
            step = MatchOpenParen(exp, cframe, env, globals);
            // The parenthesis result is interleaved with the alternatives from promise 0, so
            // frames from both can appear in the output.
            return step.interleave(new GenericPromise(this, 0, new object[] { exp, bindFrame, env, globals }));
        }
        public Flowable MatchOpenBracket(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(RuntimeConstants.OpenBracket)) return KStream.theEmptyStream; else return cframe;
        }
        public Flowable MatchOpenParen(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(RuntimeConstants.OpenParen)) return KStream.theEmptyStream; else return cframe;
        }
    }
}
