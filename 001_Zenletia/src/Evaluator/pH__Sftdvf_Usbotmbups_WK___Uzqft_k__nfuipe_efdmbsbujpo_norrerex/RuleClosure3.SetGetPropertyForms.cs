/*
 * Rewrites a property declaration into a getter/setter segment by pattern matching on variables
 * bound in the environment. Evaluate reads the declared name. If it is a string starting with
 * SharedAtoms.CharS, CharE and CharT, the output pairs an empty get marker with a set marker built
 * by EvaluateAlternate. Otherwise the arrow body goes to the get marker and the set marker is
 * empty. Each matcher takes a frame, extends it with bindings and returns it as a Flowable, or
 * KStream.theEmptyStream on failure. Callers adjoin the first resulting frame onto env before
 * reading the bound variables.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
    public partial class RuleClosure3 : ClosureAtom
    {
        /// <summary>
        /// Tries the two rules in order, and the first whose matcher yields a non-empty stream
        /// builds the result. Globals.FALSE comes back only if both fail.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Only the head of the NameSymbol value is matched, so a non-string head fails the
            // first rule.
            Sexp name = env.lookupVariable(TranslationSymbols.NameSymbol).getHead();
            Flowable alpha = null;
            Frame cframe = PairFrame.nil;
            if ((alpha = MatchStringAtom(name, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the matched frame makes its bindings visible to every lookup in the
                // expression below.
                env = env.adjoin((Frame)alpha.getHead());
                // Builds Segment(GetPropertyMarker(), SetPropertyMarker(EvaluateAlternate result,
                // EmbeddedCommentsMarker(Segment(comments), GetFooterComments()))), with each
                // argument list built by cons. The inner Segment gets
                // IsNullSymbol(GetHash(CompleteMapName, MapToNonVirtualMethods)) passed through
                // ifinternalfunction steps 1244/1243 and then 1246/1245, with GetHeaderComments()
                // appended after it.
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.GetPropertyMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.SetPropertyMarker).apply(EvaluateAlternate(env, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.EmbeddedCommentsMarker).apply(env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.IsNullSymbol).apply(env.lookupVariable(TranslationSymbols.GetHash).apply(env.lookupVariable(TranslationSymbols.CompleteMapName).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.MapToNonVirtualMethods).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1244, 1243, this, env, globals)).flatmap(new ifinternalfunction(1246, 1245, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.GetHeaderComments).apply(Compound.nil, null, globals).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.GetFooterComments).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((alpha = ResolveFrame(name, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // ResolveFrame passed back PairFrame.nil, so this adjoin adds no bindings.
                env = env.adjoin((Frame)alpha.getHead());
                // Same comment block as the first rule, using ifinternalfunction ids 1248/1247 and
                // 1250/1249. Here GetPropertyMarker receives Arrow(Body) in front of it, and
                // SetPropertyMarker is applied to an empty list.
                return env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.GetPropertyMarker).apply(env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.Body).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.EmbeddedCommentsMarker).apply(env.lookupVariable(TranslationSymbols.Segment).apply(env.lookupVariable(TranslationSymbols.IsNullSymbol).apply(env.lookupVariable(TranslationSymbols.GetHash).apply(env.lookupVariable(TranslationSymbols.CompleteMapName).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.MapToNonVirtualMethods).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1248, 1247, this, env, globals)).flatmap(new ifinternalfunction(1250, 1249, this, env, globals)).cross(Compound.appendFunc, env.lookupVariable(TranslationSymbols.GetHeaderComments).apply(Compound.nil, null, globals).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.GetFooterComments).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.SetPropertyMarker).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Returns the given frame unchanged, so the second rule has no pattern to satisfy.
        /// </summary>
        public Flowable ResolveFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        /// <summary>
        /// Produces the setter body, which depends on whether the Params head ends in a parameter
        /// form.
        /// </summary>
        public Flowable EvaluateAlternate(Environment env, Globals globals)
        {
            Sexp parameters = env.lookupVariable(TranslationSymbols.Params).getHead();
            Flowable alpha = null;
            Frame cframe = PairFrame.nil;
            if ((alpha = MatchExpression2(parameters, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)alpha.getHead());
                // Builds ChangeVarName(RenameIfNeeded(NameSymbol, MethodName,
                // StringAppend(CurrentClassName, Dot, NameSymbol), Zero), ValueKeyword,
                // Arrow(Body)). NameSymbol is read from env extended with the frame in which
                // MatchPair bound NameSymbol to the parameter name.
                return env.lookupVariable(TranslationSymbols.ChangeVarName).apply(env.lookupVariable(TranslationSymbols.RenameIfNeeded).apply(env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.MethodName).cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.StringAppend).apply(env.lookupVariable(TranslationSymbols.CurrentClassName).cross(Compound.consFunc, SharedAtoms.Dot.cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.NameSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, SharedAtoms.Zero.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, SharedAtoms.ValueKeyword.cross(Compound.consFunc, env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.Body).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
            }
            else if ((alpha = ResolveAlternateFrame(parameters, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)alpha.getHead());
                // Without a matching parameter list, the setter body is just Arrow applied to
                // Body.
                return env.lookupVariable(TranslationSymbols.Arrow).apply(env.lookupVariable(TranslationSymbols.Body).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Like ResolveFrame, this passes the frame through, making it the fallback rule.
        /// </summary>
        public Flowable ResolveAlternateFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable MatchExpression2(Sexp sexp, Frame cframe, Environment env, Globals globals)
        {
            // wfeCheckExpression signals rejection with null. The accepted result is cast to a
            // list and scanned with itself as segment start.
            if ((sexp = WfeHelper.wfeCheckExpression(sexp)) != null)
            {
                Compound compound = (Compound)sexp;
                return MatchSegments(compound, compound, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Splits the list into a prefix bound as P1 and a suffix that MatchSingleElement must
        /// accept.
        /// </summary>
        public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame outerFrame = cframe;
            Flowable alpha = null;
            // Starts empty because start and end are both exp. The frame holds this same object,
            // so setEnd in the loop grows P1 in place.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(TranslationSymbols.P1, seg));
            // Example (a b (param T x)): the suffixes (a b …) and (b …) fail for having more than
            // one element, then ((param T x)) matches with P1 covering a b. The success is
            // interleaved with GenericPromise 28, carrying the current suffix, the start and the
            // frame from before the P1 binding.
            for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
                if ((alpha = MatchSingleElement(exp, cframe, env, globals)) != KStream.theEmptyStream) return alpha.interleave(new GenericPromise(this, 28, new object[] { exp, iseg, outerFrame, env, globals }));
            // Here exp is nil, which MatchSingleElement rejects, so this yields the empty stream.
            return MatchSingleElement(exp, cframe, env, globals);
        }
        public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a one-element suffix can match, so P1 takes every element but the last.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchFunctor(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The element must be a form headed by ParamKeyword, and its arguments go to
            // MatchPair.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ParamKeyword)) != null)
                return MatchPair(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least two arguments: the first is bound to TypeSymbol and the second to
        /// NameSymbol. Fewer gives the empty stream.
        /// </summary>
        public Flowable MatchPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.TypeSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.NameSymbol, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            // Whatever follows the name, even nothing, is bound as DimensionOpt, so extra
            // arguments never cause failure.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Ignores iseg and binds the segment from exp to the list end, returning the extended
        /// frame as the match.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(TranslationSymbols.DimensionOpt, new SegmentAtom(exp, Compound.nil)));
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Non-string values fail, and a string is matched as its list of characters.
            if (exp is StringAtom) return MatchLiteralKeywords(((StringAtom)exp).toCharList(), cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first three characters must equal CharS, CharE and CharT in order. A shorter string
        /// fails at its first missing character.
        /// </summary>
        public Flowable MatchLiteralKeywords(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(SharedAtoms.CharS)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(SharedAtoms.CharE)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            if (exp != Compound.nil && exp.car.equalp(SharedAtoms.CharT)) exp = exp.cdr;
            else return KStream.theEmptyStream;
            // The remaining characters become S2. For example, a three-character match binds S2 to
            // an empty segment.
            return BindKeywordSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindKeywordSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(TranslationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
        /// <summary>
        /// Accepts a form headed by PropDeclArrow and hands its arguments on.
        /// </summary>
        public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.PropDeclArrow)) != null)
                return MatchSequence(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument goes to EvaluateOperands, and each resulting element continues
            // through GenericInternalFunction 27 with the remaining arguments. A form with no
            // arguments fails.
            if (exp != Compound.nil)
                return EvaluateOperands(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
            else return KStream.theEmptyStream;
        }
    }
}
