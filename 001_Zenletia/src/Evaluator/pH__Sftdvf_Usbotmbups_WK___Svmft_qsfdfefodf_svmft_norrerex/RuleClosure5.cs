/*
 * Matches an argument list against one of four rule shapes and rewrites it when a match is found.
 * Each shape splits the list into three parts: a prefix bound to Slot1Symbol, one compound
 * element, and the rest after it bound to Slot2Symbol. The element's head must be AddSymbol or
 * SubtractSymbol, either plain or typed; the head is bound to FunctionTwoSymbol and the items
 * after it to Slot3Symbol. The Alpha, Beta, Gamma and Delta families differ only in their
 * continuation labels and in the operator that their RunXRule applies to the rebuilt list. apply
 * picks a family by closureid and gets a stream of binding frames; every deferred step re-enters
 * through call by an integer label, so each label and the state array built with it must stay in
 * step with the matching case in call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    /// <summary>
    /// Each instance serves one rule family, fixed by the closureid given at construction. The only
    /// instance state the methods read is closureid and the env inherited from ClosureAtom.
    /// Continuation objects built here hold this instance and re-enter its methods through call.
    /// </summary>
    public class RuleClosure5 : ClosureAtom
    {
        /// <summary>
        /// Entry point of the Alpha match. It returns a stream of frames, one for each way the
        /// argument list splits into prefix, matching element and rest, or KStream.theEmptyStream
        /// when no element fits.
        /// </summary>
        public Flowable MatchAlphaSegments(/*@ non_pointer @*/ Compound exp, Environment env, Globals globals)
        {
            // Matching starts from the empty frame, so every binding in a result frame comes from
            // this match and none comes from env.
            Frame cframe = PairFrame.nil;
            // exp is passed twice: once as the cursor that moves along the list, and once as iseg,
            // the fixed start of the prefix segment.
            return MatchAlphaSegmentLoop(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable MatchAlphaSegmentLoop(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // varcframe keeps the frame without this call's Slot1Symbol binding. The resumed loop
            // receives it, so it can add a fresh prefix binding instead of stacking a second one
            // on top.
            var varcframe = cframe;
            Flowable tmpst = null;
            /*@ non_pointer */ var frag = new SegmentAtom(iseg, exp);
            // frag is bound by reference, and the loop below moves its end with setEnd. The frame
            // passed to MatchAlphaTail therefore always sees the prefix ending at the current
            // cursor.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, frag));
            #region JLCA generic label
            // The increment advances exp first and then calls setEnd with the new exp. Example
            // with args (x y): the first pass tries x with an empty prefix, and the second pass
            // tries y with prefix x. When exp becomes nil the loop exits. Only the first split
            // that yields frames is returned directly; later splits are deferred.
            for (; (exp != Compound.nil); exp = exp.cdr, frag.setEnd(exp))
            {
                // Success is tested by identity with the shared empty stream singleton. Any other
                // stream counts as a split that produced frames.
                if ((tmpst = MatchAlphaTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    var tmp_0 = tmpst;
                    var tmp_1 = this;
                    var tmp_2 = 22;
                    // The order in this state array must match case 22 of call. That case resumes
                    // at ((Compound)state[0]).cdr with iseg and varcframe, so the next candidate
                    // split starts one element further along.
                    var tmp_3 = new Object[] { exp, iseg, varcframe, env, globals };
                    // interleave merges the frames of this split with the frames of all later
                    // splits, which the GenericPromise obtains by routing label 22 through call.
                    return tmp_0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp_1, tmp_2, tmp_3));
                }
            }
            #endregion
            // Reached only after the cursor hits nil, where MatchAlphaTail returns the empty
            // stream. A list with no matching element therefore yields KStream.theEmptyStream.
            return MatchAlphaTail(exp, cframe, env, globals);
        }

        /* auxiliar */
        public Flowable MatchAlphaTail(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // An empty remainder has no element left to test, so this split fails.
            if (exp != Compound.nil)
            {
                // The element at the cursor must match the operator-expression pattern. Each frame
                // that match yields is then passed on together with the items after the element.
                var tmp_4 = MatchAlphaExpression(/*@get_car*/exp.car, cframe, env, globals);
                var tmp_5 = this;
                var tmp_6 = 21;
                // The captured cdr becomes the rest segment. Call label 21 hands it, with each
                // frame from the element match, to MatchAlphaEntry.
                var tmp_7 = new Object[] { /*@get_cdr*/exp.cdr, env, globals };
                return tmp_4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_5, tmp_6, tmp_7));
            }
            return KStream.theEmptyStream;
        }// end MatchAlphaTail();

        /// <summary>
        /// Continuation for label 21. It receives one frame from the element match and records the
        /// rest of the list that follows the matched element.
        /// </summary>
        public Flowable MatchAlphaEntry(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // The same list serves as both exp and iseg; BindAlphaRest reads only exp and cframe.
            return BindAlphaRest(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable BindAlphaRest(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            #region JLCA generic label
            // Slot2Symbol is bound to the segment from exp to the end of the list. For args (x (+
            // a b) y) matched at the second item, it covers (y). The extended frame is returned as
            // the result.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
            #endregion
        }

        /* auxiliar */
        public Flowable MatchAlphaExpression(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            //////@InvariantWfeCheck
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                // A non-null result of the check is cast to Compound, which throws
                // InvalidCastException if it is not one.
                return MatchAlphaExpressionList((Compound)exp, cframe, env, globals);
            }
            // Expressions rejected by the check contribute no frames.
            return KStream.theEmptyStream;
        }// end MatchAlphaExpression();

        /* auxiliar */
        public Flowable MatchAlphaExpressionList(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // An empty list has no head, so it can't match an operator expression.
            if (exp != Compound.nil)
            {
                // The head is matched first. Label 20 then binds the items after the head for each
                // frame the head match yields.
                var tmp_8 = MatchAlphaSexp(/*@get_car*/exp.car, cframe, env, globals);
                var tmp_9 = this;
                var tmp_10 = 20;
                var tmp_11 = new Object[] { /*@get_cdr*/exp.cdr, env, globals };
                return tmp_8.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_9, tmp_10, tmp_11));
            }
            return KStream.theEmptyStream;
        }// end MatchAlphaExpressionList();

        /// <summary>
        /// Continuation for label 20. The frame comes from the head match, and exp is the list
        /// after the head.
        /// </summary>
        public Flowable MatchAlphaEntryList(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            return BindAlphaTailSegment(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable BindAlphaTailSegment(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Slot3Symbol holds the operands. For the element (+ a b), exp is (a b), and the
            // segment runs from a to the end of that list.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /* auxiliar */
        public Flowable MatchAlphaSexp(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            Flowable tmp_12 = null;
            //////@InvariantWfeCheck
            tmp_12 = MatchAlphaSexpInterleave(exp, cframe, env, globals);
            var tmp_13 = tmp_12;
            var tmp_14 = this;
            var tmp_15 = 19;
            // Here exp is the head itself. Call label 19 passes it to BindAlphaValue with each
            // frame the head tests produced.
            var tmp_16 = new Object[] { exp, env, globals };
            return tmp_13.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_14, tmp_15, tmp_16));
        }// end MatchAlphaSexp();

        /* auxiliar */
        public Flowable BindAlphaValue(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // FunctionTwoSymbol is bound to the head exactly as written, including any typed
            // wrapper. RunAlphaRule later applies whichever operator the element started with.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
            return cframe;
        }

        /* auxiliar */
        public Flowable MatchAlphaSexpInterleave(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // varcframe is the incoming frame, kept for the deferred SubtractSymbol test.
            var varcframe = cframe;
            Flowable tmpst = null;
            //////@InvariantWfeCheck
            tmpst = CheckAlphaKeyword(exp, cframe, env, globals);
            var tmp_17 = tmpst;
            var tmp_18 = this;
            var tmp_19 = 18;
            // Label 18 runs CheckAlphaMarker on the same head and frame. The AddSymbol result and
            // the SubtractSymbol result are combined by interleave into one stream of frames.
            var tmp_20 = new Object[] { exp, varcframe, env, globals };
            return tmp_17.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp_18, tmp_19, tmp_20));
        }

        /* auxiliar */
        public Flowable CheckAlphaMarker(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Accepts SubtractSymbol itself, or a typed expression whose inner expression is
            // SubtractSymbol; anything else gives the empty stream. On success the frame is
            // returned unchanged.
            if (!exp.equalp(OperatorSymbols.SubtractSymbol))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.SubtractSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        } // end CheckAlphaMarker();


        /* auxiliar */
        public Flowable CheckAlphaKeyword(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Same test as CheckAlphaMarker but for AddSymbol. typedExpressionp is checked before
            // getExpression is called, so getExpression only runs on typed expressions.
            if (!exp.equalp(OperatorSymbols.AddSymbol))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.AddSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        } // end CheckAlphaKeyword();


        /// <summary>
        /// Rebuilds the argument list from a frame already adjoined to env, then applies the value
        /// bound to NotSymbol to it. The FunctionTwoSymbol value is applied to the Slot3Symbol
        /// operands. ParenSymbol's value is applied to a one-item list holding that result. That
        /// item is placed between the Slot1Symbol prefix and the Slot2Symbol rest. Example: args (x
        /// (+ a b) y) gives NotSymbol's value applied to (x P y), where P is ParenSymbol's value
        /// applied to (r), and r is the + value applied to (a b).
        /// </summary>
        public Flowable RunAlphaRule(/*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Read it innermost first: the Slot3Symbol operands, then FunctionTwoSymbol, then
            // ParenSymbol, then consFunc onto the Slot2Symbol rest, then appendFunc after the
            // Slot1Symbol prefix, and finally NotSymbol.
            return env.lookupVariable(OperatorSymbols.NotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable)null, globals);
        }


        /// <summary>
        /// Beta entry point. It matches the same shape as MatchAlphaSegments but uses continuation
        /// labels 12 to 17, and RunBetaRule applies ModuloSymbol's value as the final operator.
        /// </summary>
        public Flowable MatchBetaSegments(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Starts from the empty frame, as in the Alpha family.
            Frame cframe = PairFrame.nil;
            return MatchBetaSegmentLoop(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable MatchBetaSegmentLoop(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Kept without the Slot1Symbol binding, for the resume through label 16.
            var varcframe = cframe;
            Flowable tmpst = null;
            /*@ non_pointer */ var frag = new SegmentAtom(iseg, exp);
            // frag stays shared with the frame and is moved by setEnd in the loop below.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, frag));
            #region JLCA generic label
            // Advances the cursor and then extends the prefix to it; the first split tried has an
            // empty prefix.
            for (; (exp != Compound.nil); exp = exp.cdr, frag.setEnd(exp))
            {
                // Identity comparison with the shared empty stream marks a failed split.
                if ((tmpst = MatchBetaTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    var tmp_30 = tmpst;
                    var tmp_31 = this;
                    var tmp_32 = 16;
                    // Layout read back by call case 16, which restarts the loop one element past
                    // exp.
                    var tmp_33 = new Object[] { exp, iseg, varcframe, env, globals };
                    return tmp_30.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp_31, tmp_32, tmp_33));
                }
            }
            #endregion
            // The cursor is nil here, so this call yields the empty stream.
            return MatchBetaTail(exp, cframe, env, globals);
        }

        /* auxiliar */
        public Flowable MatchBetaTail(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // No element remains to match at an empty cursor.
            if (exp != Compound.nil)
            {
                var tmp_34 = MatchBetaExpression(/*@get_car*/exp.car, cframe, env, globals);
                var tmp_35 = this;
                var tmp_36 = 15;
                // Label 15 carries the list after the element to MatchBetaEntry for each frame.
                var tmp_37 = new Object[] { /*@get_cdr*/exp.cdr, env, globals };
                return tmp_34.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_35, tmp_36, tmp_37));
            }
            return KStream.theEmptyStream;
        }// end MatchBetaTail();


        /// <summary>
        /// Label 15 continuation; exp is the list after the matched element.
        /// </summary>
        public Flowable MatchBetaEntry(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            return BindBetaRest(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable BindBetaRest(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Slot2Symbol gets everything after the matched element, which is an empty segment
            // when the element was last in args.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /* auxiliar Variable Pre */
        public Flowable MatchBetaExpression(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            //////@InvariantWfeCheck
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                // A non-null result of the check is cast to Compound before its head and operands
                // are matched.
                return MatchBetaExpressionList((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }// end MatchBetaExpression();

        /* auxiliar */
        public Flowable MatchBetaExpressionList(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // An empty list fails because it has no head to test.
            if (exp != Compound.nil)
            {
                var tmp_38 = MatchBetaSexp(/*@get_car*/exp.car, cframe, env, globals);
                var tmp_39 = this;
                var tmp_40 = 14;
                // Label 14 carries the operands after the head to MatchBetaEntryList.
                var tmp_41 = new Object[] { /*@get_cdr*/exp.cdr, env, globals };
                return tmp_38.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_39, tmp_40, tmp_41));
            }
            return KStream.theEmptyStream;
        }// end MatchBetaExpressionList();

        /// <summary>
        /// Label 14 continuation; the frame comes from the head match.
        /// </summary>
        public Flowable MatchBetaEntryList(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            return BindBetaTailSegment(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable BindBetaTailSegment(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // The operands after the head are bound as Slot3Symbol; for (- a), that is the segment
            // holding a alone.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /* auxiliar */
        public Flowable MatchBetaSexp(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            Flowable tmp_42 = null;
            //////@InvariantWfeCheck
            tmp_42 = MatchBetaSexpInterleave(exp, cframe, env, globals);
            var tmp_43 = tmp_42;
            var tmp_44 = this;
            var tmp_45 = 13;
            // Label 13 hands the head and each frame from the head tests to BindBetaValue.
            var tmp_46 = new Object[] { exp, env, globals };
            return tmp_43.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_44, tmp_45, tmp_46));
        }// end MatchBetaSexp();

        /* auxiliar */
        public Flowable BindBetaValue(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // FunctionTwoSymbol holds the matched head, AddSymbol or SubtractSymbol, possibly
            // typed.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
            return cframe;
        }

        /* auxiliar */
        public Flowable MatchBetaSexpInterleave(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Saved for the SubtractSymbol test that label 12 runs later.
            var varcframe = cframe;
            Flowable tmpst = null;
            //////@InvariantWfeCheck
            tmpst = CheckBetaKeyword(exp, cframe, env, globals);
            var tmp_47 = tmpst;
            var tmp_48 = this;
            var tmp_49 = 12;
            // State layout read by call case 12: {head, frame, env, globals}.
            var tmp_50 = new Object[] { exp, varcframe, env, globals };
            return tmp_47.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp_48, tmp_49, tmp_50));
        }

        /* auxiliar */
        public Flowable CheckBetaMarker(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // SubtractSymbol test, plain or typed; a failure gives the empty stream.
            if (!exp.equalp(OperatorSymbols.SubtractSymbol))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.SubtractSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        } // end CheckBetaMarker();


        /* auxiliar */
        public Flowable CheckBetaKeyword(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // AddSymbol test, plain or typed; a success returns the frame unchanged.
            if (!exp.equalp(OperatorSymbols.AddSymbol))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.AddSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        } // end CheckBetaKeyword();


        /// <summary>
        /// Builds the same list as RunAlphaRule, then applies the value bound to ModuloSymbol to
        /// it.
        /// </summary>
        public Flowable RunBetaRule(/*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.ModuloSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable)null, globals);
        }


        /// <summary>
        /// Gamma entry point. It uses the same pattern with labels 6 to 11, and RunGammaRule
        /// finishes with DivideSymbol's value.
        /// </summary>
        public Flowable MatchGammaSegments(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // An empty start frame, so result frames hold only this match's bindings.
            Frame cframe = PairFrame.nil;
            return MatchGammaSegmentLoop(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable MatchGammaSegmentLoop(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // The frame without Slot1Symbol, passed on through label 10 when the loop resumes.
            var varcframe = cframe;
            Flowable tmpst = null;
            /*@ non_pointer */ var frag = new SegmentAtom(iseg, exp);
            // The prefix binding shares frag, whose end the loop moves.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, frag));
            #region JLCA generic label
            // Tries each position in turn; the prefix grows by one element per step.
            for (; (exp != Compound.nil); exp = exp.cdr, frag.setEnd(exp))
            {
                // Stops at the first position whose element yields frames.
                if ((tmpst = MatchGammaTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    var tmp_60 = tmpst;
                    var tmp_61 = this;
                    var tmp_62 = 10;
                    // Read by call case 10 as {cursor, iseg, frame, env, globals}.
                    var tmp_63 = new Object[] { exp, iseg, varcframe, env, globals };
                    return tmp_60.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp_61, tmp_62, tmp_63));
                }
            }
            #endregion
            // The cursor is nil here, so the result is the empty stream.
            return MatchGammaTail(exp, cframe, env, globals);
        }

        /* auxiliar */
        public Flowable MatchGammaTail(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // An empty cursor means no element and no match.
            if (exp != Compound.nil)
            {
                var tmp_64 = MatchGammaExpression(/*@get_car*/exp.car, cframe, env, globals);
                var tmp_65 = this;
                var tmp_66 = 9;
                // Label 9 carries the rest after the element to MatchGammaEntry.
                var tmp_67 = new Object[] { /*@get_cdr*/exp.cdr, env, globals };
                return tmp_64.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_65, tmp_66, tmp_67));
            }
            return KStream.theEmptyStream;
        }// end MatchGammaTail();


        /// <summary>
        /// Label 9 continuation that records the rest segment.
        /// </summary>
        public Flowable MatchGammaEntry(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            return BindGammaRest(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable BindGammaRest(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Binds Slot2Symbol to the items after the matched element.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /* auxiliar Variable Pre */
        public Flowable MatchGammaExpression(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            //////@InvariantWfeCheck
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                // Only expressions that pass the check are matched further, and they are cast to
                // Compound.
                return MatchGammaExpressionList((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }// end MatchGammaExpression();

        /* auxiliar */
        public Flowable MatchGammaExpressionList(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Fails on an empty list, which has no head.
            if (exp != Compound.nil)
            {
                var tmp_68 = MatchGammaSexp(/*@get_car*/exp.car, cframe, env, globals);
                var tmp_69 = this;
                var tmp_70 = 8;
                // Label 8 carries the operands to MatchGammaEntryList.
                var tmp_71 = new Object[] { /*@get_cdr*/exp.cdr, env, globals };
                return tmp_68.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_69, tmp_70, tmp_71));
            }
            return KStream.theEmptyStream;
        }// end MatchGammaExpressionList();

        /// <summary>
        /// Label 8 continuation for one frame of the head match.
        /// </summary>
        public Flowable MatchGammaEntryList(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            return BindGammaTailSegment(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable BindGammaTailSegment(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Binds Slot3Symbol to the operands after the head.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /* auxiliar */
        public Flowable MatchGammaSexp(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            Flowable tmp_72 = null;
            //////@InvariantWfeCheck
            tmp_72 = MatchGammaSexpInterleave(exp, cframe, env, globals);
            var tmp_73 = tmp_72;
            var tmp_74 = this;
            var tmp_75 = 7;
            // Label 7 binds the head for each frame of the head tests.
            var tmp_76 = new Object[] { exp, env, globals };
            return tmp_73.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_74, tmp_75, tmp_76));
        }// end MatchGammaSexp();

        /* auxiliar */
        public Flowable BindGammaValue(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // FunctionTwoSymbol becomes the operator applied in RunGammaRule.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
            return cframe;
        }

        /* auxiliar */
        public Flowable MatchGammaSexpInterleave(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // The original frame, kept for the SubtractSymbol test at label 6.
            var varcframe = cframe;
            Flowable tmpst = null;
            //////@InvariantWfeCheck
            tmpst = CheckGammaKeyword(exp, cframe, env, globals);
            var tmp_77 = tmpst;
            var tmp_78 = this;
            var tmp_79 = 6;
            // Read by call case 6 as {head, frame, env, globals}.
            var tmp_80 = new Object[] { exp, varcframe, env, globals };
            return tmp_77.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp_78, tmp_79, tmp_80));
        }

        /* auxiliar */
        public Flowable CheckGammaMarker(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Accepts SubtractSymbol, plain or typed.
            if (!exp.equalp(OperatorSymbols.SubtractSymbol))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.SubtractSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        } // end CheckGammaMarker();


        /* auxiliar */
        public Flowable CheckGammaKeyword(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Accepts AddSymbol, plain or typed.
            if (!exp.equalp(OperatorSymbols.AddSymbol))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.AddSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        } // end CheckGammaKeyword();


        /// <summary>
        /// The same rebuilt list as the other rules, with DivideSymbol's value applied last.
        /// </summary>
        public Flowable RunGammaRule(/*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.DivideSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable)null, globals);
        }


        /// <summary>
        /// Delta entry point. It uses labels 0 to 5, and RunDeltaRule finishes with
        /// MultiplySymbol's value.
        /// </summary>
        public Flowable MatchDeltaSegments(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Starts from the empty frame.
            Frame cframe = PairFrame.nil;
            return MatchDeltaSegmentLoop(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable MatchDeltaSegmentLoop(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // The frame without Slot1Symbol, for the resume through label 4.
            var varcframe = cframe;
            Flowable tmpst = null;
            /*@ non_pointer */ var frag = new SegmentAtom(iseg, exp);
            // The prefix binding shares frag, which the loop extends.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, frag));
            #region JLCA generic label
            // Tries each element position from the start of args.
            for (; (exp != Compound.nil); exp = exp.cdr, frag.setEnd(exp))
            {
                // The first position that yields frames ends the loop.
                if ((tmpst = MatchDeltaTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    var tmp_90 = tmpst;
                    var tmp_91 = this;
                    var tmp_92 = 4;
                    // Read by call case 4 to continue at the next element.
                    var tmp_93 = new Object[] { exp, iseg, varcframe, env, globals };
                    return tmp_90.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp_91, tmp_92, tmp_93));
                }
            }
            #endregion
            // The cursor is nil, so the result is the empty stream.
            return MatchDeltaTail(exp, cframe, env, globals);
        }

        /* auxiliar */
        public Flowable MatchDeltaTail(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // An empty cursor has no element to match.
            if (exp != Compound.nil)
            {
                var tmp_94 = MatchDeltaExpression(/*@get_car*/exp.car, cframe, env, globals);
                var tmp_95 = this;
                var tmp_96 = 3;
                // Label 3 carries the rest after the element to MatchDeltaEntry.
                var tmp_97 = new Object[] { /*@get_cdr*/exp.cdr, env, globals };
                return tmp_94.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_95, tmp_96, tmp_97));
            }
            return KStream.theEmptyStream;
        }// end MatchDeltaTail();


        /// <summary>
        /// Label 3 continuation that records the rest segment.
        /// </summary>
        public Flowable MatchDeltaEntry(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            return BindDeltaRest(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable BindDeltaRest(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Binds Slot2Symbol to the items after the element.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /* auxiliar Variable Pre */
        public Flowable MatchDeltaExpression(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            //////@InvariantWfeCheck
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                // The checked expression is cast to Compound.
                return MatchDeltaExpressionList((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }// end MatchDeltaExpression();

        /* auxiliar */
        public Flowable MatchDeltaExpressionList(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // An empty list has no head and so fails.
            if (exp != Compound.nil)
            {
                var tmp_98 = MatchDeltaSexp(/*@get_car*/exp.car, cframe, env, globals);
                var tmp_99 = this;
                var tmp_100 = 2;
                // Label 2 carries the operands to MatchDeltaEntryList.
                var tmp_101 = new Object[] { /*@get_cdr*/exp.cdr, env, globals };
                return tmp_98.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_99, tmp_100, tmp_101));
            }
            return KStream.theEmptyStream;
        }// end MatchDeltaExpressionList();

        /// <summary>
        /// Label 2 continuation for one frame of the head match.
        /// </summary>
        public Flowable MatchDeltaEntryList(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            return BindDeltaTailSegment(exp, exp, cframe, env, globals);
        }


        /* auxiliar */
        public Flowable BindDeltaTailSegment(/*@ non_pointer @*/ Compound exp, /*@ non_pointer @*/ Compound iseg, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Binds Slot3Symbol to the operands after the head.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /* auxiliar */
        public Flowable MatchDeltaSexp(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            Flowable tmp_102 = null;
            //////@InvariantWfeCheck
            tmp_102 = MatchDeltaSexpInterleave(exp, cframe, env, globals);
            var tmp_103 = tmp_102;
            var tmp_104 = this;
            var tmp_105 = 1;
            // Label 1 binds the head for each frame of the head tests.
            var tmp_106 = new Object[] { exp, env, globals };
            return tmp_103.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_104, tmp_105, tmp_106));
        }// end MatchDeltaSexp();

        /* auxiliar */
        public Flowable BindDeltaValue(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // FunctionTwoSymbol becomes the operator applied in RunDeltaRule.
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp));
            return cframe;
        }

        /* auxiliar */
        public Flowable MatchDeltaSexpInterleave(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // The original frame, kept for the SubtractSymbol test at label 0.
            var varcframe = cframe;
            Flowable tmpst = null;
            //////@InvariantWfeCheck
            tmpst = CheckDeltaKeyword(exp, cframe, env, globals);
            var tmp_107 = tmpst;
            var tmp_108 = this;
            var tmp_109 = 0;
            // Read by call case 0 as {head, frame, env, globals}.
            var tmp_110 = new Object[] { exp, varcframe, env, globals };
            return tmp_107.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp_108, tmp_109, tmp_110));
        }

        /* auxiliar */
        public Flowable CheckDeltaMarker(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Accepts SubtractSymbol, plain or typed.
            if (!exp.equalp(OperatorSymbols.SubtractSymbol))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.SubtractSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        } // end CheckDeltaMarker();


        /* auxiliar */
        public Flowable CheckDeltaKeyword(/*@ non_pointer @*/ Sexp exp, /*@ non_pointer @*/ Frame cframe, /*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // Accepts AddSymbol, plain or typed.
            if (!exp.equalp(OperatorSymbols.AddSymbol))
                if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.AddSymbol)))
                    return KStream.theEmptyStream;
            return cframe;
        } // end CheckDeltaKeyword();


        public Flowable RunDeltaRule(/*@ non_pointer @*/ Environment env, /*@ non_pointer @*/ Globals globals)
        {
            // The same rebuilt list as the other rules, with MultiplySymbol's value applied last.
            return env.lookupVariable(OperatorSymbols.MultiplySymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable)null, globals);
        }


        /// <summary>
        /// Resumes a deferred step by its label. Labels 0 to 5 serve Delta, 6 to 11 Gamma, 12 to 17
        /// Beta and 18 to 23 Alpha. Within each group the offsets mean: marker test, bind head,
        /// bind operands, bind rest, resume segment loop, run rule. The promise labels (offsets 0
        /// and 4) take their frame from state; the flatmap labels take it from arg.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            // Stays null for a label outside 0 to 23.
            Flowable res = null;
            switch (label)
            {
                // Deferred SubtractSymbol test from MatchDeltaSexpInterleave.
                case 0:
                    res = CheckDeltaMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // Here arg is one frame from the head tests.
                case 1:
                    res = BindDeltaValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // state[0] is the list after the head.
                case 2:
                    res = MatchDeltaEntryList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // state[0] is the list after the matched element.
                case 3:
                    res = MatchDeltaEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Restarts the loop at the next element, with iseg and the frame saved without
                // Slot1Symbol.
                case 4:
                    res = MatchDeltaSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Runs the Delta rewrite for one match result when apply chose the flatmap path.
                case 5:
                    // The adjoined environment is first stored in the shared
                    // InternalFunction.addjoinresult, so any reader of that field sees the
                    // environment of the latest rewrite.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = RunDeltaRule(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Gamma cases 6 to 11 mirror Delta's 0 to 5.
                case 6:
                    res = CheckGammaMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 7:
                    res = BindGammaValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    res = MatchGammaEntryList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    res = MatchGammaEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    res = MatchGammaSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Gamma rewrite for one match result, reached through the flatmap in apply.
                case 11:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = RunGammaRule(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Beta cases 12 to 17 mirror Delta's 0 to 5.
                case 12:
                    res = CheckBetaMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 13:
                    res = BindBetaValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 14:
                    res = MatchBetaEntryList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 15:
                    res = MatchBetaEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 16:
                    res = MatchBetaSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Beta rewrite for one match result, reached through the flatmap in apply.
                case 17:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = RunBetaRule(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Alpha cases 18 to 23 mirror Delta's 0 to 5.
                case 18:
                    res = CheckAlphaMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 19:
                    res = BindAlphaValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 20:
                    res = MatchAlphaEntryList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 21:
                    res = MatchAlphaEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 22:
                    res = MatchAlphaSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Alpha rewrite for one match result, reached through the flatmap in apply.
                case 23:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = RunAlphaRule(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return res;
        }


        /// <summary>
        /// Selects the rule family in apply: 3 is Alpha, 2 Beta, 1 Gamma and 0 Delta.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// env goes to ClosureAtom and is the environment each rewrite adjoins its frame to.
        /// </summary>
        public RuleClosure5(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }


        /// <summary>
        /// Matches args with the family chosen by closureid. When exp is not CallXOperatorSymbol,
        /// only the first match frame is rewritten; when it is, every frame is rewritten through
        /// flatmap. With no match, exp decides the result: CallXOperatorSymbol gives the empty
        /// stream, a SymbolAtom is returned as is, and anything else throws UnknownErrorException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Return value, assigned only in the branches below.
            Flowable tmp_150 = null;
            Flowable res = null;
            switch (closureid)
            {
                // Alpha family; res is the stream of Alpha match frames.
                case 3: // MatchAlphaSegments
                    res = MatchAlphaSegments(args, env, globals);
                    #region


                    {
                        // A failed match is handled after the switch.
                        if (res != KStream.theEmptyStream)
                        {
                            // Outside CallXOperatorSymbol mode, only res.getHead(), the first
                            // frame, is adjoined to env and rewritten.
                            if (exp != OperatorSymbols.CallXOperatorSymbol)
                                tmp_150 = RunAlphaRule(env.adjoin((Frame)res.getHead()), globals);
                            else
                            {
                                // In CallXOperatorSymbol mode, label 23 adjoins and rewrites every
                                // frame of res.
                                var tmp_152 = res;
                                var tmp_153 = this;
                                var tmp_154 = 23;
                                var tmp_155 = new Object[] { globals };
                                tmp_150 = tmp_152.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_153, tmp_154, tmp_155));
                            }
                        }
                    }
                    break;
                #endregion
                // Beta family, handled in the same way, with label 17 on the flatmap path.
                case 2: // MatchBetaSegments
                    res = MatchBetaSegments(args, env, globals);
                    #region


                    {
                        if (res != KStream.theEmptyStream)
                        {
                            // The first frame only, as in the Alpha case.
                            if (exp != OperatorSymbols.CallXOperatorSymbol)
                                tmp_150 = RunBetaRule(env.adjoin((Frame)res.getHead()), globals);
                            else
                            {
                                var tmp_156 = res;
                                var tmp_157 = this;
                                var tmp_158 = 17;
                                var tmp_159 = new Object[] { globals };
                                tmp_150 = tmp_156.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_157, tmp_158, tmp_159));
                            }
                        }
                    }
                    break;
                #endregion
                // Gamma family, handled in the same way, with label 11 on the flatmap path.
                case 1: // MatchGammaSegments
                    res = MatchGammaSegments(args, env, globals);
                    #region


                    {
                        if (res != KStream.theEmptyStream)
                        {
                            // The first frame only, as in the Alpha case.
                            if (exp != OperatorSymbols.CallXOperatorSymbol)
                                tmp_150 = RunGammaRule(env.adjoin((Frame)res.getHead()), globals);
                            else
                            {
                                var tmp_160 = res;
                                var tmp_161 = this;
                                var tmp_162 = 11;
                                var tmp_163 = new Object[] { globals };
                                tmp_150 = tmp_160.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_161, tmp_162, tmp_163));
                            }
                        }
                    }
                    break;
                #endregion
                // Delta family, handled in the same way, with label 5 on the flatmap path.
                case 0: // MatchDeltaSegments
                    res = MatchDeltaSegments(args, env, globals);
                    #region


                    {
                        if (res != KStream.theEmptyStream)
                        {
                            // The first frame only, as in the Alpha case.
                            if (exp != OperatorSymbols.CallXOperatorSymbol)
                                tmp_150 = RunDeltaRule(env.adjoin((Frame)res.getHead()), globals);
                            else
                            {
                                var tmp_164 = res;
                                var tmp_165 = this;
                                var tmp_166 = 5;
                                var tmp_167 = new Object[] { globals };
                                tmp_150 = tmp_164.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp_165, tmp_166, tmp_167));
                            }
                        }
                    }
                    break;
            }
            #endregion
            #region


            {
                // Only the no-match case does any work in this block.
                if (res == KStream.theEmptyStream)
                {
                    // Example: a CallXOperatorSymbol call whose args hold no + or - element
                    // returns the empty stream, while a SymbolAtom exp is returned unchanged. Any
                    // other exp throws, with the message "Out of the language" when exp is null.
                    if (exp == OperatorSymbols.CallXOperatorSymbol)
                        tmp_150 = KStream.theEmptyStream;
                    else if (exp is SymbolAtom)
                        tmp_150 = exp;
                    else
                        throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
                }
            }
            // Holds the rewrite stream, the empty stream, or exp itself.
            return tmp_150;
            #endregion
        } // end apply();
    } // end RuleClosure5
}
