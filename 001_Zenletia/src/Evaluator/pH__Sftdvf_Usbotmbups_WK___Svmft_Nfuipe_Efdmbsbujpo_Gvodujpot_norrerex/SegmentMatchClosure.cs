/*
 * Rewrites an argument list by pattern matching and then building a new list from the matched
 * parts. apply picks one of four matchers by the closure id given at construction and runs it on
 * the arguments. It then either builds one result from the first matching frame or, when the
 * expression is CallXOperator, flat-maps the builder over every matching frame. Each matcher is a
 * chain of methods that add bindings to a Frame and return it, or return KStream.theEmptyStream
 * for no match; segment variables are searched split by split, and further splits are produced
 * through GenericPromise and GenericInternalFunction labels that call dispatches back into this
 * class. Builders look the bound names up in env adjoined with the frame and join them with cross,
 * consFunc and appendFunc before applying the function bound to a head symbol.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot_norrerex {
    using System;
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
    
    /// <summary>
    /// The same instance is both the closure that apply runs and the target of its own
    /// continuations: every GenericInternalFunction and GenericPromise created here receives this
    /// and a numeric label that call switches on later.
    /// </summary>
    public class SegmentMatchClosure : ClosureAtom
    {
        /// <summary>
        /// Chooses the matcher and builder pair in apply, 0 to 3; any other value reaches the
        /// default branch and apply returns null.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// env goes to the base class and is used later by every builder and by the adjoin steps in
        /// call; globals is not kept here and arrives again with each apply.
        /// </summary>
        public SegmentMatchClosure(int cid, Environment env, Globals globals)
            : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// exp decides what the caller gets: CallXOperator asks for a stream built from every
        /// matching frame, while any other value uses only the first frame and, when nothing
        /// matches, chooses between returning exp unchanged and throwing.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            // x1 keeps the matcher's stream after the switch, where its identity with
            // theEmptyStream decides the failure handling; it stays null on the default branch, so
            // that handling is skipped there.
            Flowable x1 = null;
            switch (closureid)
            {
                // Case 3 needs exactly two arguments and has no CallXOperator branch, so it always
                // builds from the head frame. Example: args (L p) binds PropsList=L and NewProp=p,
                // and the builder applies the Segment function to L with p appended.
                case 3:
                    x1 = BuildPairFrame(args, env, globals);
                    // Matchers report failure by returning the shared KStream.theEmptyStream
                    // object, so this is a reference comparison; any other stream counts as a
                    // match.
                    if (x1 != KStream.theEmptyStream)
                        result = ApplyToAppendedArgs(env.adjoin((Frame)x1.getHead()), globals);
                    else
                        result = KStream.theEmptyStream;
                    break;
                // Case 2 looks inside a segment argument for a PropertyMarker form and pairs it
                // with a second PropertyMarker argument that repeats its leading operands and ends
                // with an empty PercentSetProperty form, then rebuilds the segment with one merged
                // form (see ApplyCombinedPattern).
                case 2:
                    x1 = MatchHeadThenRest(args, env, globals);
                    if (x1 != KStream.theEmptyStream)
                        if (exp != LispSymbols.CallXOperator) {
                            result = ApplyCombinedPattern(env.adjoin((Frame)x1.getHead()), globals);
                        } else {
                            // Under CallXOperator the builder runs once per matching frame through
                            // label 19 of call; only globals travels in the state array because
                            // the builder reads everything else from env adjoined with the frame.
                            SegmentMatchClosure thisObject = this;
                            int closureIndex = 19;
                            object[] stateArray = new object[1];
                            stateArray[0] = globals;
                            result = x1.flatmap(new GenericInternalFunction(thisObject, closureIndex, stateArray));
                        }
                    else
                        result = KStream.theEmptyStream;
                    break;
                // Case 1 has the same shape as case 2 but pairs forms where the second one carries
                // an empty GetPropertyMarker form followed by one value (see ApplyLiteralPattern).
                case 1:
                    x1 = ApplyHeadPattern(args, env, globals);
                    if (x1 != KStream.theEmptyStream)
                        if (exp != LispSymbols.CallXOperator) {
                            result = ApplyLiteralPattern(env.adjoin((Frame)x1.getHead()), globals);
                        } else {
                            // Label 13 of call adjoins each frame and runs ApplyLiteralPattern for
                            // it.
                            SegmentMatchClosure thisObject = this;
                            int closureIndex = 13;
                            object[] stateArray = new object[1];
                            stateArray[0] = globals;
                            result = x1.flatmap(new GenericInternalFunction(thisObject, closureIndex, stateArray));
                        }
                    else
                        result = KStream.theEmptyStream;
                    break;
                // Case 0 takes a value and a PropertyMarker form and produces a new declaration
                // through InsertPropDecl (see ApplyFinalPattern).
                case 0:
                    x1 = MatchFunctorEntry(args, env, globals);
                    if (x1 != KStream.theEmptyStream)
                        if (exp != LispSymbols.CallXOperator) {
                            result = ApplyFinalPattern(env.adjoin((Frame)x1.getHead()), globals);
                        } else {
                            // Label 6 of call adjoins each frame and runs ApplyFinalPattern for
                            // it.
                            SegmentMatchClosure thisObject = this;
                            int closureIndex = 6;
                            object[] stateArray = new object[1];
                            stateArray[0] = globals;
                            result = x1.flatmap(new GenericInternalFunction(thisObject, closureIndex, stateArray));
                        }
                    else
                        result = KStream.theEmptyStream;
                    break;
                default:
                    result = null;
                    break;
            }
            // Failure handling runs after the switch and overrides the empty result set inside the
            // cases: CallXOperator gets an empty stream, a SymbolAtom expression is returned as it
            // is, and anything else raises UnknownErrorException with the expression's text, or a
            // fixed message when exp is null.
            if (x1 == KStream.theEmptyStream)
                if (exp == LispSymbols.CallXOperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());

            return result;
        }

        /// <summary>
        /// Succeeds only when the list has exactly two elements, binding the first to PropsList and
        /// the second to NewProp; lists of one or three elements yield the empty stream. The frame
        /// itself is returned as the success value, and apply reads its head as the frame.
        /// </summary>
        public Flowable BuildPairFrame(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.PropsList, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.NewProp, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable ApplyToAppendedArgs(Environment env, Globals globals) {
            // NewProp is consed onto nil to form a one-element list, that list is appended to
            // PropsList, and the function bound to Segment is applied to the result with a null
            // expression. Example: PropsList (a b) and NewProp c give Segment applied to (a b c).
            return env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.PropsList).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.NewProp).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Entry point of case 2: the first argument must be a segment holding the first form, and
        /// for each frame its search produces, label 18 checks the remaining arguments against that
        /// frame. A nil argument list fails at once.
        /// </summary>
        public Flowable MatchHeadThenRest(Compound exp, Environment env, Globals globals) {
            // The search starts from an empty PairFrame, so every binding in a result frame comes
            // from this match.
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                Flowable	exprestmpmid7162 = MatchSegmentAtom(exp.car, cframe, env, globals);
                SegmentMatchClosure thisObject = this;
                int closureIndex = 18;
                object[] stateArray = new object[3];
                stateArray[0] = exp.cdr;
                stateArray[1] = env;
                stateArray[2] = globals;
                // Label 18 gets the arguments after the segment, env and globals from the state
                // array and the frame as its arg.
                return exprestmpmid7162.flatmap(new GenericInternalFunction(thisObject, closureIndex, stateArray));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument must remain after the segment; zero, two or more fail. That
        /// argument is the second form, which must agree with parts bound while matching the first.
        /// </summary>
        public Flowable MatchSingleSubpattern(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchFunctorSubpattern(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// wfeFunctorCheckExpression yields null when exp is not a form with the PropertyMarker
        /// functor; otherwise the result is cast to Compound and its cdr, the operands after the
        /// functor, is matched next.
        /// </summary>
        public Flowable MatchFunctorSubpattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp	wfechecktmpmid7167;
            if ((wfechecktmpmid7167 = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.PropertyMarker)) != null)
                return MatchFunctorRest(((Compound) wfechecktmpmid7167).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentPrefix(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks that the second form's operands begin with the same elements the Mods segment
        /// covered in the first form, compared with equalp from the segment's start cell up to its
        /// end cell. Example: Mods covering (m1 m2) and operands (m1 m2 n ...) pass (n ...) on;
        /// operands (m1 x ...) or a list shorter than the segment fail.
        /// </summary>
        public Flowable MatchSegmentPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound	end		= null;
            Compound	start	= null;
            
            Sexp	tmpvarmid209;
            // Mods must hold the SegmentAtom bound while matching the first form; any other value
            // raises a plain Exception instead of a failed match.
            if ((tmpvarmid209 = cframe.getBinding(LispSymbols.Mods)
                    .firstValue()) is SegmentAtom) {
                SegmentAtom		tmpsegtmpmid0524 = (SegmentAtom)tmpvarmid209;
                end = tmpsegtmpmid0524.getEnd();
                start = tmpsegtmpmid0524.getStart();
            }
            else
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");

            // Stops by reference equality with end, which start reaches by following cdr through
            // the first form's list; an empty segment has start equal to end and skips the loop.
            while (start != end)
            {
                if (exp != Compound.nil)
                {
                    if (!exp.car.equalp(start.car))
                        return KStream.theEmptyStream;
                }
                else
                    return KStream.theEmptyStream;
                start = start.cdr;
                exp = exp.cdr;
            }
            return MatchLiteralPrefix(exp, cframe, env, globals);
        }

        /// <summary>
        /// The next three operands must equal, in order, the values bound to Name, TypeSymbol and
        /// Args; the first mismatch or an early end of the list fails the match.
        /// </summary>
        public Flowable MatchLiteralPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && cframe.getBinding(LispSymbols.Name).firstValue().equalp(exp.car))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && cframe.getBinding(LispSymbols.TypeSymbol).firstValue().equalp(exp.car))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && cframe.getBinding(LispSymbols.Args).firstValue().equalp(exp.car))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return MatchSegmentSuffix(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same walk as MatchSegmentPrefix, here against the Imps segment that came after Args in
        /// the first form.
        /// </summary>
        public Flowable MatchSegmentSuffix(Compound exp, Frame cframe, Environment env, Globals globals) {

            Compound	end		= null;
            Compound	start	= null;
            
            Sexp	tmpvarmid208;
            if ((tmpvarmid208 = cframe.getBinding(LispSymbols.Imps)
                    .firstValue()) is SegmentAtom) {
                SegmentAtom		tmpsegtmpmid0523 = (SegmentAtom)tmpvarmid208;
                end = tmpsegtmpmid0523.getEnd();
                start = tmpsegtmpmid0523.getStart();
            }
            else
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");

            while (start != end)
            {
                if (exp != Compound.nil)
                {
                    if (!exp.car.equalp(start.car))
                        return KStream.theEmptyStream;
                }
                else
                    return KStream.theEmptyStream;
                start = start.cdr;
                exp = exp.cdr;
            }
            return BindHeadMatchTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// After the repeated parts, the next operand becomes NGet, and exactly one operand must
        /// follow it, a PercentSetProperty form with no operands. Example: remaining (g
        /// (PercentSetProperty)) binds NGet=g; (g) or (g s t) fail.
        /// </summary>
        public Flowable BindHeadMatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(LispSymbols.NGet, (Flowable) exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchFunctorTail(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp	wfechecktmpmid7168;
            if ((wfechecktmpmid7168 = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.PercentSetProperty)) != null)
                return RequireEmptyTail(((Compound) wfechecktmpmid7168).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Success returns the frame itself; any operand after the functor rejects the form.
        /// </summary>
        public Flowable RequireEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Only a SegmentAtom argument can hold the first form; its segmentValue is the list that
        /// gets searched.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom)
                return MatchSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// iseg and exp both start at the list head, so the first split tried leaves P1 empty.
        /// </summary>
        public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentFrames(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans the segment list for a position where MatchFirstElement succeeds, with P1 covering
        /// the elements before that position. setEnd moves the segment's end one cell forward after
        /// each failed position. Example: for (a b c) with a match only at c, positions a and b
        /// fail, P1 becomes (a b), and c is the matched form.
        /// </summary>
        public Flowable MatchSegmentFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // fail keeps the frame as passed in, without P1, so a resumed scan binds a new P1
            // segment from it.
            Frame	fail	= cframe;
            Flowable	res		= null;
            SegmentAtom	segatom	= new SegmentAtom(iseg, exp);
            
            // P1 holds the same segatom object that setEnd later moves, so the bound prefix
            // follows the scan.
            cframe = cframe.addBinding(new Binding(LispSymbols.P1, (Flowable) segatom));
            while (exp != Compound.nil)
            {
                // On the first success the loop returns at once, so the segatom in that result
                // keeps its current end; the promise with label 17 continues the scan from exp.cdr
                // with a new SegmentAtom, and interleave joins its results with these.
                if ((res = MatchFirstElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return res.interleave(new GenericPromise(this, 17, new object[] { exp, iseg, fail, env, globals }));
                }
                exp = exp.cdr;
                segatom.setEnd(exp);
            }

            // Reached with exp at nil, where MatchFirstElement fails, so a segment with no
            // matching element yields the empty stream.
            return MatchFirstElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element at the split point must be a PropertyMarker form; for each frame its
        /// operands produce, label 16 binds P2 to the elements after it.
        /// </summary>
        public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable	exprestmpmid7163 = MatchFunctorHead(exp.car, cframe, env, globals);
                SegmentMatchClosure thisObject = this;
                int closureIndex = 16;
                object[] stateArray = new object[3];
                stateArray[0] = exp.cdr;
                stateArray[1] = env;
                stateArray[2] = globals;
                return exprestmpmid7163.flatmap(new GenericInternalFunction(thisObject, closureIndex, stateArray));
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// P2 is bound to a SegmentAtom running from exp to nil, the whole rest of the segment list
        /// after the matched form.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(LispSymbols.P2, (Flowable) new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp	wfechecktmpmid7169;
            if ((wfechecktmpmid7169 = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.PropertyMarker)) != null)
                return MatchFunctorHeadTail(((Compound) wfechecktmpmid7169).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorHeadTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Splits the first form's operands into a leading Mods segment and the rest, trying the
        /// rest with MatchPairOfElements at each position and resuming through label 15. Example:
        /// operands (m n t a x y) can give Mods=() with Name=m, then Mods=(m) with Name=n, as far
        /// as the later steps allow.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame	fail	= cframe;
            Flowable	res		= null;
            SegmentAtom	segatom	= new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(LispSymbols.Mods, (Flowable) segatom));
            while (exp != Compound.nil)
            {
                if ((res = MatchPairOfElements(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return res.interleave(new GenericPromise(this, 15, new object[] { exp, iseg, fail, env, globals }));
                }
                exp = exp.cdr;
                segatom.setEnd(exp);
            }

            return MatchPairOfElements(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the next three operands to Name, TypeSymbol and Args without checking them, then
        /// searches the remainder for the Imps segment; fewer than three operands fail.
        /// </summary>
        public Flowable MatchPairOfElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(LispSymbols.Name, (Flowable) exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(LispSymbols.TypeSymbol, (Flowable) exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(LispSymbols.Args, (Flowable) exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            return MatchThreeElements(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Imps grows over what follows Args until MatchTwoLiteralTail accepts, resuming through
        /// label 14. That test depends only on length, so only the split leaving exactly two
        /// elements can succeed. Example: (i1 i2 x y) gives Imps=(i1 i2) and SetSymbol=y.
        /// </summary>
        public Flowable MatchThreeElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame	fail	= cframe;
            Flowable	res		= null;
            SegmentAtom	segatom	= new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(LispSymbols.Imps, (Flowable) segatom));
            while (exp != Compound.nil)
            {
                if ((res = MatchTwoLiteralTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return res.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, fail, env, globals }));
                }
                exp = exp.cdr;
                segatom.setEnd(exp);
            }

            return MatchTwoLiteralTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exactly two elements; the first is passed over with no binding or check, and
        /// the second becomes SetSymbol. Example: (x y) binds SetSymbol=y, so x does not reappear
        /// in the rebuilt form.
        /// </summary>
        public Flowable MatchTwoLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(LispSymbols.SetSymbol, (Flowable) exp.car));
                exp = exp.cdr;

                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds the segment with the two forms merged: P1, then the PropertyMarker function
        /// applied to Mods, Name, TypeSymbol, Args, Imps, NGet and SetSymbol, then P2. consFunc
        /// adds single values and appendFunc splices segment values. Example: P1 (a), first form
        /// operands (n t r x y), NGet g and P2 (z) give Segment applied to (a (PropertyMarker n t r
        /// g y) z).
        /// </summary>
        public Flowable ApplyCombinedPattern(Environment env, Globals globals) {
            return env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.P1).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.PropertyMarker).apply(env.lookupVariable(LispSymbols.Mods).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.Name).cross(Compound.consFunc, env.lookupVariable(LispSymbols.TypeSymbol).cross(Compound.consFunc, env.lookupVariable(LispSymbols.Args).cross(Compound.consFunc, env.lookupVariable(LispSymbols.Imps).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.NGet).cross(Compound.consFunc, env.lookupVariable(LispSymbols.SetSymbol).cross(Compound.consFunc, Compound.nil))))))), null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.P2).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry point of case 1, the same shape as MatchHeadThenRest: the first argument is a
        /// segment searched for the first form, and label 12 checks the remaining arguments against
        /// each frame found.
        /// </summary>
        public Flowable ApplyHeadPattern(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                Flowable	exprestmpmid7164 = MatchSegmentAtomTail(exp.car, cframe, env, globals);
                SegmentMatchClosure thisObject = this;
                int closureIndex = 12;
                object[] stateArray = new object[3];
                stateArray[0] = exp.cdr;
                stateArray[1] = env;
                stateArray[2] = globals;
                return exprestmpmid7164.flatmap(new GenericInternalFunction(thisObject, closureIndex, stateArray));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument must remain, the second form; anything else fails.
        /// </summary>
        public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchSingleSubTail(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchSingleSubTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp	wfechecktmpmid7170;
            if ((wfechecktmpmid7170 = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.PropertyMarker)) != null)
                return MatchFunctorPartTail(((Compound) wfechecktmpmid7170).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorPartTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentWithLiterals(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks that the second form's operands begin with the elements of the Mods segment bound
        /// from the first form, stopping at the segment's end cell by reference; an early end of
        /// the list or a mismatch fails.
        /// </summary>
        public Flowable MatchSegmentWithLiterals(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound	end		= null;
            Compound	start	= null;
            
            Sexp	tmpvarmid2010;
            if ((tmpvarmid2010 = cframe.getBinding(LispSymbols.Mods)
                    .firstValue()) is SegmentAtom) {
                SegmentAtom		tmpsegtmpmid0525 = (SegmentAtom)tmpvarmid2010;
                end = tmpsegtmpmid0525.getEnd();
                start = tmpsegtmpmid0525.getStart();
            }
            else
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");

            while (start != end)
            {
                if (exp != Compound.nil)
                {
                    if (!exp.car.equalp(start.car))
                        return KStream.theEmptyStream;
                }
                else
                    return KStream.theEmptyStream;
                start = start.cdr;
                exp = exp.cdr;
            }
            return MatchThreeLiteralsRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// The next three operands must equal the bound Name, TypeSymbol and Args values in that
        /// order.
        /// </summary>
        public Flowable MatchThreeLiteralsRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && cframe.getBinding(LispSymbols.Name).firstValue().equalp(exp.car))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && cframe.getBinding(LispSymbols.TypeSymbol).firstValue().equalp(exp.car))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil && cframe.getBinding(LispSymbols.Args).firstValue().equalp(exp.car))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            return MatchSegmentSuffixThree(exp, cframe, env, globals);
        }

        /// <summary>
        /// Repeats the segment walk for Imps, so the second form must reproduce the first form's
        /// Imps elements in place.
        /// </summary>
        public Flowable MatchSegmentSuffixThree(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound	end		= null;
            Compound	start	= null;
            
            Sexp	tmpvarmid2012;
            if ((tmpvarmid2012 = cframe.getBinding(LispSymbols.Imps)
                    .firstValue()) is SegmentAtom) {
                SegmentAtom		tmpsegtmpmid0526 = (SegmentAtom)tmpvarmid2012;
                end = tmpsegtmpmid0526.getEnd();
                start = tmpsegtmpmid0526.getStart();
            }
            else
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");

            while (start != end)
            {
                if (exp != Compound.nil)
                {
                    if (!exp.car.equalp(start.car))
                        return KStream.theEmptyStream;
                }
                else
                    return KStream.theEmptyStream;
                start = start.cdr;
                exp = exp.cdr;
            }
            return MatchSegmentSequenceTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// After the repeated parts, the next operand must be a GetPropertyMarker form with no
        /// operands; label 11 then takes what follows it.
        /// </summary>
        public Flowable MatchSegmentSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable	exprestmpmid7165 = MatchFunctorNested(exp.car, cframe, env, globals);
                SegmentMatchClosure thisObject = this;
                int closureIndex = 11;
                object[] stateArray = new object[3];
                stateArray[0] = exp.cdr;
                stateArray[1] = env;
                stateArray[2] = globals;
                return exprestmpmid7165.flatmap(new GenericInternalFunction(thisObject, closureIndex, stateArray));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one operand must remain and becomes NSet. Example: remaining
        /// ((GetPropertyMarker) s) reaches here as (s) and binds NSet=s.
        /// </summary>
        public Flowable BindSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.NSet, (Flowable) exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorNested(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp	wfechecktmpmid7171;
            if ((wfechecktmpmid7171 = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.GetPropertyMarker)) != null)
                return RequireEmptyExpression(((Compound) wfechecktmpmid7171).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable RequireEmptyExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentAtomTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom)
                return MatchSegmentValueTail(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentValueTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentFramesTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same split scan as MatchSegmentFrames for case 1: P1 covers the elements before the
        /// tried position, the first success returns, and label 10 resumes one cell later from the
        /// frame passed in.
        /// </summary>
        public Flowable MatchSegmentFramesTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame	fail	= cframe;
            Flowable	res		= null;
            SegmentAtom	segatom	= new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(LispSymbols.P1, (Flowable) segatom));
            while (exp != Compound.nil)
            {
                if ((res = MatchSubpatternTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return res.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, fail, env, globals }));
                }
                exp = exp.cdr;
                segatom.setEnd(exp);
            }

            return MatchSubpatternTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element at the split point must be a PropertyMarker form; label 9 then binds P2 to
        /// the elements after it.
        /// </summary>
        public Flowable MatchSubpatternTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable	exprestmpmid7166 = MatchSegmentFunctor(exp.car, cframe, env, globals);
                SegmentMatchClosure thisObject = this;
                int closureIndex = 9;
                object[] stateArray = new object[3];
                stateArray[0] = exp.cdr;
                stateArray[1] = env;
                stateArray[2] = globals;
                return exprestmpmid7166.flatmap(new GenericInternalFunction(thisObject, closureIndex, stateArray));
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindWholeSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// P2 is bound to a SegmentAtom covering everything from exp to the end of the list.
        /// </summary>
        public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(LispSymbols.P2, (Flowable) new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp	wfechecktmpmid7172;
            if ((wfechecktmpmid7172 = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.PropertyMarker)) != null)
                return MatchSegmentTail(((Compound) wfechecktmpmid7172).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentRanges(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Splits the first form's operands into Mods and the rest, trying MatchThreeLiteralPrefix
        /// at each position and resuming through label 8.
        /// </summary>
        public Flowable MatchSegmentRanges(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame	fail	= cframe;
            Flowable	res		= null;
            SegmentAtom	segatom	= new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(LispSymbols.Mods, (Flowable) segatom));
            while (exp != Compound.nil)
            {
                if ((res = MatchThreeLiteralPrefix(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return res.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, fail, env, globals }));
                }
                exp = exp.cdr;
                segatom.setEnd(exp);
            }

            return MatchThreeLiteralPrefix(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Name, TypeSymbol and Args to the next three operands unchecked; fewer than three
        /// fail.
        /// </summary>
        public Flowable MatchThreeLiteralPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(LispSymbols.Name, (Flowable) exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(LispSymbols.TypeSymbol, (Flowable) exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(LispSymbols.Args, (Flowable) exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            return MatchSegmentTailFrames(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Imps grows until exactly two elements remain, the only length BindTwoSubpatterns
        /// accepts; label 7 resumes the scan past the current position.
        /// </summary>
        public Flowable MatchSegmentTailFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame	fail	= cframe;
            Flowable	res		= null;
            SegmentAtom	segatom	= new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(LispSymbols.Imps, (Flowable) segatom));
            while (exp != Compound.nil)
            {
                if ((res = BindTwoSubpatterns(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return res.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, fail, env, globals }));
                }
                exp = exp.cdr;
                segatom.setEnd(exp);
            }

            return BindTwoSubpatterns(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires exactly two elements; the first becomes GetSymbol and the second is passed over
        /// without a binding.
        /// </summary>
        public Flowable BindTwoSubpatterns(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(LispSymbols.GetSymbol, (Flowable) exp.car));
                exp = exp.cdr;

                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same layout as ApplyCombinedPattern, with GetSymbol from the first form and NSet from
        /// the second closing the merged operand list.
        /// </summary>
        public Flowable ApplyLiteralPattern(Environment env, Globals globals) {
            return env.lookupVariable(LispSymbols.Segment).apply(env.lookupVariable(LispSymbols.P1).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.PropertyMarker).apply(env.lookupVariable(LispSymbols.Mods).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.Name).cross(Compound.consFunc, env.lookupVariable(LispSymbols.TypeSymbol).cross(Compound.consFunc, env.lookupVariable(LispSymbols.Args).cross(Compound.consFunc, env.lookupVariable(LispSymbols.Imps).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.GetSymbol).cross(Compound.consFunc, env.lookupVariable(LispSymbols.NSet).cross(Compound.consFunc, Compound.nil))))))), null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.P2).cross(Compound.appendFunc, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry point of case 0: the first argument becomes Props, and exactly one more argument
        /// must follow, a PropertyMarker form. Example: args (p f) proceed; (p) or (p f g) fail.
        /// </summary>
        public Flowable MatchFunctorEntry(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(LispSymbols.Props, (Flowable) exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchFunctorCheck(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp	wfechecktmpmid7173;
            if ((wfechecktmpmid7173 = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.PropertyMarker)) != null)
                return MatchFunctorTailRest(((Compound) wfechecktmpmid7173).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// MatchSegmentLoop takes no environment parameter and uses the closure's own env field.
        /// </summary>
        public Flowable MatchFunctorTailRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentLoop(exp, exp, cframe, globals);
        }

        /// <summary>
        /// Searches for the Content prefix, which is gated: an element joins it only if
        /// MatchSubpatternOrEmpty accepts it, and the scan ends with no match at the first refused
        /// element. Here fail is the working frame that holds Content, while cframe keeps the frame
        /// passed in for resumption.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Globals globals) {
            Flowable	res		= null;
            Frame	fail	= cframe;
            Flowable	next	= cframe;
            SegmentAtom	segatom	= new SegmentAtom(iseg, exp);
            
            // Content is bound in fail, not in cframe, so label 4 can start again from the frame
            // without Content.
            fail = fail.addBinding(new Binding(LispSymbols.Content, (Flowable) segatom));
            while (exp != Compound.nil)
            {
                // At each position, first tries to read Name, TypeSymbol and an ArgsMarker form;
                // on success, label 4 supplies the alternative of extending Content over exp.car
                // instead.
                if ((res = MatchPrefixBindings(exp, fail, env, globals)) != KStream.theEmptyStream)
                {
                    return res.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, cframe, env, globals }));
                }
                // Otherwise exp.car must pass the gate to join Content. next is normally the
                // single frame returned by MatchSubpatternOrEmpty; a result with more than one
                // frame continues through label 5 for each of them.
                if ((next = MatchSubpatternOrEmpty(exp.car, fail, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (!next.isSingletonStream())
                    {
                        SegmentMatchClosure thisObject = this;
                        int closureIndex = 5;
                        object[] stateArray = new object[3];
                        stateArray[0] = exp;
                        stateArray[1] = iseg;
                        stateArray[2] = globals;
                        return next.flatmap(new GenericInternalFunction(thisObject, closureIndex, stateArray));
                    }

                    fail = (Frame) next.getHead();
                }
                else
                    return KStream.theEmptyStream;
                // Moving end after exp advances keeps Content covering every element passed so
                // far.
                segatom.setEnd(exp);
            }

            // Reached when the operands run out; MatchPrefixBindings fails on nil, so this yields
            // the empty stream.
            return MatchPrefixBindings(exp, fail, env, globals);
        }

        /// <summary>
        /// Inverts a match: the frame comes back unchanged when MatchOptionalPrefix returns
        /// KStream.theEmptyStream itself, and any other result rejects the element; bindings from
        /// the inner match are not kept.
        /// </summary>
        public Flowable MatchSubpatternOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchOptionalPrefix(exp, cframe, env, globals) == KStream.theEmptyStream)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Name and TypeSymbol to the next two operands unchecked; the third must be an
        /// ArgsMarker form whose operands become Args, and label 2 continues with the operands
        /// after it. Fewer than three operands fail.
        /// </summary>
        public Flowable MatchPrefixBindings(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(LispSymbols.Name, (Flowable) exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(LispSymbols.TypeSymbol, (Flowable) exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            if (exp != Compound.nil)
            {
                Flowable	exprestmpmid7174 = MatchFunctorSubexpression(exp.car, cframe, env, globals);
                SegmentMatchClosure thisObject = this;
                int closureIndex = 2;
                object[] stateArray = new object[3];
                stateArray[0] = exp.cdr;
                stateArray[1] = env;
                stateArray[2] = globals;
                return exprestmpmid7174.flatmap(new GenericInternalFunction(thisObject, closureIndex, stateArray));
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentSequenceFrames(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Imps scan after the ArgsMarker form: what remains must be one GetProperty value followed
        /// by an empty PercentSetProperty form, so only a split leaving two elements can succeed;
        /// label 1 resumes.
        /// </summary>
        public Flowable MatchSegmentSequenceFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame	fail	= cframe;
            Flowable	res		= null;
            SegmentAtom	segatom	= new SegmentAtom(iseg, exp);
            
            cframe = cframe.addBinding(new Binding(LispSymbols.Imps, (Flowable) segatom));
            while (exp != Compound.nil)
            {
                if ((res = MatchTwoHeadBindings(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return res.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, fail, env, globals }));
                }
                exp = exp.cdr;
                segatom.setEnd(exp);
            }

            return MatchTwoHeadBindings(exp, cframe, env, globals);
        }

        /// <summary>
        /// The next operand becomes GetProperty, and exactly one operand must follow it.
        /// </summary>
        public Flowable MatchTwoHeadBindings(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
                cframe = cframe.addBinding(new Binding(LispSymbols.GetProperty, (Flowable) exp.car));
            else
                return KStream.theEmptyStream;
            exp = exp.cdr;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchFunctorEnd(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The last operand must be a PercentSetProperty form with no operands of its own.
        /// </summary>
        public Flowable MatchFunctorEnd(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp	wfechecktmpmid7175;
            if ((wfechecktmpmid7175 = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.PercentSetProperty)) != null)
                return RequireEmptyFrame(((Compound) wfechecktmpmid7175).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable RequireEmptyFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The third operand must be a form with the ArgsMarker functor; its operands go to
        /// BindSegmentPlaceholder.
        /// </summary>
        public Flowable MatchFunctorSubexpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp	wfechecktmpmid7176;
            if ((wfechecktmpmid7176 = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ArgsMarker)) != null)
                return MatchFunctorSubTail(((Compound) wfechecktmpmid7176).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorSubTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentPlaceholder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Args is bound to a SegmentAtom spanning all the ArgsMarker operands, so
        /// ApplyFinalPattern can splice them back with appendFunc.
        /// </summary>
        public Flowable BindSegmentPlaceholder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(LispSymbols.Args, (Flowable) new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Joins two checks on the same element: a WriteonlyModifier form with no operands,
        /// interleaved with a promise (label 0) checking for a ReadonlyModifier form with no
        /// operands; each returns the frame unchanged on success.
        /// </summary>
        public Flowable MatchOptionalPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame	fail	= cframe;
            Flowable	res		= null;
            res = MatchFunctorOptional(exp, cframe, env, globals);
            return res.interleave(new GenericPromise(this, 0, new object[] { exp, fail, env, globals }));
        }

        public Flowable MatchSubpatternEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchSubpatternFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// A ReadonlyModifier form passes only with no operands.
        /// </summary>
        public Flowable MatchSubpatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp	wfechecktmpmid7177;
            if ((wfechecktmpmid7177 = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ReadonlyModifier)) != null)
                return RequireEmptyMatch(((Compound) wfechecktmpmid7177).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable RequireEmptyMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// A WriteonlyModifier form passes only with no operands.
        /// </summary>
        public Flowable MatchFunctorOptional(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Sexp	wfechecktmpmid7178;
            if ((wfechecktmpmid7178 = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.WriteonlyModifier)) != null)
                return RequireEmptyTailFrames(((Compound) wfechecktmpmid7178).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable RequireEmptyTailFrames(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Applies InsertPropDecl to a two-element list: Props, then a new PropertyMarker form. Its
        /// operands are Content, Name, TypeSymbol, an ArgsMarker form re-spliced from Args,
        /// GetProperty, and a PercentSetProperty form. That last form holds the result of Segment
        /// applied to an empty list, followed by a SeqMarker form wrapping AssignMarker applied to
        /// DotMarker(Arrow(SuperKeyword()), Name) and IdMarker(ValueAtom).
        /// </summary>
        public Flowable ApplyFinalPattern(Environment env, Globals globals) {
            return env.lookupVariable(LispSymbols.InsertPropDecl).apply(env.lookupVariable(LispSymbols.Props).cross(Compound.consFunc, env.lookupVariable(LispSymbols.PropertyMarker).apply(env.lookupVariable(LispSymbols.Content).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.Name).cross(Compound.consFunc, env.lookupVariable(LispSymbols.TypeSymbol).cross(Compound.consFunc, env.lookupVariable(LispSymbols.ArgsMarker).apply(env.lookupVariable(LispSymbols.Args).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.GetProperty).cross(Compound.consFunc, env.lookupVariable(LispSymbols.PercentSetProperty).apply(env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.appendFunc, env.lookupVariable(LispSymbols.SeqMarker).apply(env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.Arrow).apply(env.lookupVariable(LispSymbols.SuperKeyword).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.Name).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(LispSymbols.IdMarker).apply(((Sexp)AtomConstants.ValueAtom).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Dispatches the labels used above. Labels 1, 7, 8, 10, 14, 15 and 17 resume a segment
        /// scan one cell past the saved position with the frame saved before the scan. Labels 2, 3,
        /// 5, 9, 11, 12, 16 and 18 continue a chain with arg as the frame just produced. Labels 6,
        /// 13 and 19 build results, labels 0 and 4 are alternatives, and an unlisted label returns
        /// null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label)
            {
                // ReadonlyModifier alternative of MatchOptionalPrefix; state holds the element,
                // the frame, env and globals in that order.
                case 0:
                    result = MatchSubpatternEntry((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                // state[0] is the cell where the previous success happened, so its cdr is the next
                // position tried.
                case 1:
                    result = MatchSegmentSequenceFrames(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 2:
                    result = MatchSegmentCompoundTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 3:
                    result = MatchSegmentLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Globals) state[2]);
                    break;
                // Alternative for MatchSegmentLoop: the element at state[0] is tried as part of
                // Content, using the frame saved before Content was bound. Label 3 then continues
                // the loop from the next cell with the same iseg, so the new Content still starts
                // at the first operand.
                case 4:
                    Flowable	exprestmpmid7179 = MatchSubpatternOrEmpty(((Compound) state[0]).car, (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    SegmentMatchClosure thisObject = this;
                    int closureIndex = 3;
                    object[] stateArray = new object[3];
                    stateArray[0] = ((Compound) state[0]).cdr;
                    stateArray[1] = (Compound) state[1];
                    stateArray[2] = (Globals) state[4];
                    result = exprestmpmid7179.flatmap(new GenericInternalFunction(thisObject, closureIndex, stateArray));
                    break;
                case 5:
                    result = MatchSegmentLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Globals) state[2]);
                    break;
                // The adjoined environment passes through the static
                // InternalFunction.addjoinresult field before use, and it is the closure's own env
                // that is extended, not one from state.
                case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = ApplyFinalPattern(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 7:
                    result = MatchSegmentTailFrames(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 8:
                    result = MatchSegmentRanges(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 9:
                    result = MatchSegmentCompound((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 10:
                    result = MatchSegmentFramesTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 11:
                    result = BindSingleBinding((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 12:
                    result = MatchSingleTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 13:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = ApplyLiteralPattern(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 14:
                    result = MatchThreeElements(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 15:
                    result = MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 16:
                    result = MatchSegmentRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 17:
                    result = MatchSegmentFrames(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 18:
                    result = MatchSingleSubpattern((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 19:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = ApplyCombinedPattern(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
            }
            return result;
        }
    }
}
