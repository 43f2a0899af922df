/*
 * Matches s-expressions against fixed functor shapes and reports results as Flowable values, where
 * the KStream.theEmptyStream singleton, compared by reference, means no match. A functor check
 * uses WfeHelper.wfeFunctorCheckExpression and then binds that functor's whole argument list as a
 * SegmentAtom under a symbol in a new frame; that extended frame is returned as the result. The
 * three scanning loops walk a list while a SegmentAtom bound under Symbols.z144155 grows over the
 * skipped prefix. They accept only when exactly one element is left, and wrap a hit with a
 * GenericPromise tagged 6, 3 or 0. EvaluateTest and RunAssertion take the expression bound to
 * Symbols.m44160, match it against the empty PairFrame, and turn the outcome into Globals.TRUE or
 * Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex {
public partial class AmbClosure : ClosureAtom {
    /// <summary>
    /// Splits the list exp into a leading segment and one last element that must pass
    /// EvaluateOperands; iseg is the fixed start of the segment and exp is its moving end.
    /// </summary>
    public Flowable EvaluateInterleaved2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // Saved before the segment binding is added, so the promise below receives the frame
        // without this call's Symbols.z144155 binding.
        Frame snapshot_cframe = cframe;
        Flowable result = null;
        SegmentAtom segment = new SegmentAtom(iseg,
                                              exp);
        // setEnd in the loop is called on this same SegmentAtom instance, so the binding is not
        // re-added on each step.
        cframe = ((cframe .addBinding(new Binding(Symbols.z144155,
                                                  segment))));
        // The comma expression runs left to right: exp moves one cell on, then setEnd gets the new
        // tail. EvaluateSingle succeeds only on a one-element list. For (a b c), the tries on (a b
        // c) and (b c) give the empty stream, setEnd receives (b c) then (c), and only (c) reaches
        // EvaluateOperands with c. The first non-empty result is returned interleaved with a
        // promise tagged 6 that carries the current tail, the segment start, the saved frame, env
        // and globals.
        for(; (object)(exp) != (object)(Compound.nil); exp = exp .cdr,segment .setEnd(exp))
            if((object)(result = EvaluateSingle(exp,
                                                cframe,
                                                env,
                                                globals)) != (object)(KStream.theEmptyStream))
                return result .interleave(new GenericPromise(this,
                                                             6,
                                                             new object[] { exp,
                                                                            iseg,
                                                                            snapshot_cframe,
                                                                            env,
                                                                            globals }));
        // exp is nil once the loop ends, so EvaluateSingle returns the empty stream. An empty
        // input list, or one whose last element fails, therefore gives no result.
        return EvaluateSingle(exp,
                              cframe,
                              env,
                              globals);
    }
    /// <summary>
    /// Accepts only a list of exactly one element and hands that element to EvaluateOperands; nil
    /// or any longer list yields the empty stream.
    /// </summary>
    public Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
        if((object)(exp) != (object)(Compound.nil) && (object)(exp .cdr) == (object)(Compound.nil))
            return EvaluateOperands(exp .car,
                                    cframe,
                                    env,
                                    globals);
        return KStream.theEmptyStream;
    }
    public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // A null return means the Symbols.z144169 functor check failed. Otherwise the returned
        // expression is treated as a Compound and its cdr, the argument list, is bound.
        if((exp = WfeHelper .wfeFunctorCheckExpression(exp,Symbols.z144169)) != null)
            return EvaluateArguments(((Compound)(exp)) .cdr,
                                     cframe,
                                     env,
                                     globals);
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes the argument list as both exp and iseg.
    /// </summary>
    public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals) => BindArgumentSegment(exp,
                                                                                                                         exp,
                                                                                                                         cframe,
                                                                                                                         env,
                                                                                                                         globals);
    /// <summary>
    /// Binds Symbols.z144199 to a SegmentAtom running from exp to Compound.nil, so it covers every
    /// argument. The extended frame itself is the returned Flowable.
    /// </summary>
    public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => (cframe = ((cframe .addBinding(new Binding(Symbols.z144199,
                                                                                                                                                                     new SegmentAtom(exp,
                                                                                                                                                                                     Compound.nil))))));
    /// <summary>
    /// Entry point that reports the functor test on the Symbols.m44160 expression as a boolean.
    /// </summary>
    public Flowable RunPredicate(Environment env, Globals globals) => EvaluateTest(env,
                                                                              globals);
    /// <summary>
    /// Entry point that scans a SegmentAtom's contents through EvaluateSegment.
    /// </summary>
    public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) => EvaluateSegment(exp,
                                                                                                            cframe,
                                                                                                            env,
                                                                                                            globals);
    /// <summary>
    /// Runs a single match and reduces it to Globals.TRUE or Globals.FALSE instead of returning a
    /// stream of frames.
    /// </summary>
    public Flowable EvaluateTest(Environment env, Globals globals) {
        // The expression under test is the head of whatever is bound to Symbols.m44160 in env.
        Sexp expr = env .lookupVariable(Symbols.m44160) .getHead();
        Flowable result = null;
        Frame nil = PairFrame.nil;
        // Starts from PairFrame.nil, so a successful match frame holds only the binding that
        // BindTestSegment adds. A non-empty result means expr has the Symbols.z144175 functor.
        if((object)(result = MatchFunctorTest(expr,
                                              nil,
                                              env,
                                              globals)) != (object)(KStream.theEmptyStream)) {
            // The head of the result is the frame built by BindTestSegment, and it is adjoined to
            // env before returning Globals.TRUE.
            env = env .adjoin((Frame)(result .getHead()));
            return Globals.TRUE;
        } else if((object)(result = PassThroughFrame(expr,
                                                     PairFrame.nil,
                                                     env,
                                                     globals)) != (object)(KStream.theEmptyStream)) {
            // Reached when the functor test fails. The head of PassThroughFrame's result is
            // adjoined to env, and Globals.FALSE is returned, the same value as the final branch.
            env = env .adjoin((Frame)(result .getHead()));
            return Globals.FALSE;
        } else
            return Globals.FALSE;
    }
    /// <summary>
    /// Returns the given frame unchanged; EvaluateTest passes PairFrame.nil.
    /// </summary>
    public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    /// <summary>
    /// On the Symbols.z144175 functor, its arguments go to EvaluateTestArguments; any other shape
    /// yields the empty stream.
    /// </summary>
    public Flowable MatchFunctorTest(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp = WfeHelper .wfeFunctorCheckExpression(exp,Symbols.z144175)) != null)
            return EvaluateTestArguments(((Compound)(exp)) .cdr,
                                         cframe,
                                         env,
                                         globals);
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes the argument list as both exp and iseg.
    /// </summary>
    public Flowable EvaluateTestArguments(Compound exp, Frame cframe, Environment env, Globals globals) => BindTestSegment(exp,
                                                                                                                         exp,
                                                                                                                         cframe,
                                                                                                                         env,
                                                                                                                         globals);
    /// <summary>
    /// Binds Symbols.z143817 to a segment from exp to Compound.nil, i.e. all arguments, and returns
    /// the extended frame as the result.
    /// </summary>
    public Flowable BindTestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => (cframe = ((cframe .addBinding(new Binding(Symbols.z143817,
                                                                                                                                                                 new SegmentAtom(exp,
                                                                                                                                                                                 Compound.nil))))));
    /// <summary>
    /// Only a SegmentAtom is accepted. Its segmentValue() list is scanned by
    /// EvaluateSegmentInterleaved, and any other expression yields the empty stream.
    /// </summary>
    public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if(exp is SegmentAtom)
            return EvaluateSegmentValues(((Sexp)((SegmentAtom)(exp))) .segmentValue(),
                                         cframe,
                                         env,
                                         globals);
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes the segment's list as both exp and iseg, so the prefix segment begins at its first
    /// element.
    /// </summary>
    public Flowable EvaluateSegmentValues(Compound exp, Frame cframe, Environment env, Globals globals) => EvaluateSegmentInterleaved(exp,
                                                                                                                                    exp,
                                                                                                                                    cframe,
                                                                                                                                    env,
                                                                                                                                    globals);
    /// <summary>
    /// Same scan as EvaluateInterleaved2, but the last element must pass EvaluateFunctorSingle and
    /// a hit is wrapped with a promise tagged 3. For a segment value (p q), the Symbols.z144155
    /// prefix grows to end at (q) while q alone is tested.
    /// </summary>
    public Flowable EvaluateSegmentInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // Saved before the Symbols.z144155 binding, so the promise holds the frame without it.
        Frame snapshot_cframe = cframe;
        Flowable result = null;
        SegmentAtom segment = new SegmentAtom(iseg,
                                              exp);
        cframe = ((cframe .addBinding(new Binding(Symbols.z144155,
                                                  segment))));
        // setEnd runs after exp advances, so the bound segment always ends at the tail about to be
        // tried.
        for(; (object)(exp) != (object)(Compound.nil); exp = exp .cdr,segment .setEnd(exp))
            if((object)(result = EvaluateSingleSegment(exp,
                                                       cframe,
                                                       env,
                                                       globals)) != (object)(KStream.theEmptyStream))
                return result .interleave(new GenericPromise(this,
                                                             3,
                                                             new object[] { exp,
                                                                            iseg,
                                                                            snapshot_cframe,
                                                                            env,
                                                                            globals }));
        // exp is nil here, so this returns the empty stream.
        return EvaluateSingleSegment(exp,
                                     cframe,
                                     env,
                                     globals);
    }
    /// <summary>
    /// Only a one-element list is passed on; its car is checked for the functor.
    /// </summary>
    public Flowable EvaluateSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
        if((object)(exp) != (object)(Compound.nil) && (object)(exp .cdr) == (object)(Compound.nil))
            return EvaluateFunctorSingle(exp .car,
                                         cframe,
                                         env,
                                         globals);
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Applies the same Symbols.z144175 check as MatchFunctorTest, but to the last element of a
    /// scanned segment.
    /// </summary>
    public Flowable EvaluateFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp = WfeHelper .wfeFunctorCheckExpression(exp,Symbols.z144175)) != null)
            return EvaluateFunctorArguments(((Compound)(exp)) .cdr,
                                            cframe,
                                            env,
                                            globals);
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes the argument list as both exp and iseg.
    /// </summary>
    public Flowable EvaluateFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals) => BindFunctorSegment(exp,
                                                                                                                               exp,
                                                                                                                               cframe,
                                                                                                                               env,
                                                                                                                               globals);
    /// <summary>
    /// Binds Symbols.z143817 to all arguments of the matched element. The frame it extends already
    /// holds the Symbols.z144155 prefix segment, so a result carries both bindings.
    /// </summary>
    public Flowable BindFunctorSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => (cframe = ((cframe .addBinding(new Binding(Symbols.z143817,
                                                                                                                                                                    new SegmentAtom(exp,
                                                                                                                                                                                    Compound.nil))))));
    /// <summary>
    /// Entry point that reports the Symbols.z144145 functor test as a boolean.
    /// </summary>
    public Flowable RunPredicateCheck(Environment env, Globals globals) => RunAssertion(env,
                                                                                   globals);
    /// <summary>
    /// Entry point that scans a SegmentAtom's contents through EvaluateAssertionSegment.
    /// </summary>
    public Flowable MatchFunctorSegment2(Sexp exp, Frame cframe, Environment env, Globals globals) => EvaluateAssertionSegment(exp,
                                                                                                                          cframe,
                                                                                                                          env,
                                                                                                                          globals);
    /// <summary>
    /// Mirrors EvaluateTest but requires the Symbols.z144145 functor. A match adjoins the frame
    /// from BindAssertionSegment and yields Globals.TRUE; every other path yields Globals.FALSE.
    /// </summary>
    public Flowable RunAssertion(Environment env, Globals globals) {
        Sexp expr = env .lookupVariable(Symbols.m44160) .getHead();
        Flowable result = null;
        Frame nil = PairFrame.nil;
        // Starts from an empty PairFrame, so the only binding in a successful result is the one
        // BindAssertionSegment adds.
        if((object)(result = MatchAssertionFunctor(expr,
                                                   nil,
                                                   env,
                                                   globals)) != (object)(KStream.theEmptyStream)) {
            env = env .adjoin((Frame)(result .getHead()));
            return Globals.TRUE;
        } else if((object)(result = PassThroughAssertionFrame(expr,
                                                              PairFrame.nil,
                                                              env,
                                                              globals)) != (object)(KStream.theEmptyStream)) {
            // Fallback when the functor is absent: the head of PassThroughAssertionFrame's result
            // is adjoined and Globals.FALSE is returned.
            env = env .adjoin((Frame)(result .getHead()));
            return Globals.FALSE;
        } else
            return Globals.FALSE;
    }
    /// <summary>
    /// Returns cframe unchanged; RunAssertion passes PairFrame.nil.
    /// </summary>
    public Flowable PassThroughAssertionFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
    /// <summary>
    /// On the Symbols.z144145 functor, its arguments go to EvaluateAssertionArguments; any other
    /// shape yields the empty stream.
    /// </summary>
    public Flowable MatchAssertionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp = WfeHelper .wfeFunctorCheckExpression(exp,Symbols.z144145)) != null)
            return EvaluateAssertionArguments(((Compound)(exp)) .cdr,
                                              cframe,
                                              env,
                                              globals);
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes the argument list as both exp and iseg.
    /// </summary>
    public Flowable EvaluateAssertionArguments(Compound exp, Frame cframe, Environment env, Globals globals) => BindAssertionSegment(exp,
                                                                                                                                   exp,
                                                                                                                                   cframe,
                                                                                                                                   env,
                                                                                                                                   globals);
    /// <summary>
    /// Binds Symbols.z143817, the same symbol BindTestSegment uses, to the full argument list and
    /// returns the extended frame.
    /// </summary>
    public Flowable BindAssertionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => (cframe = ((cframe .addBinding(new Binding(Symbols.z143817,
                                                                                                                                                                      new SegmentAtom(exp,
                                                                                                                                                                                      Compound.nil))))));
    /// <summary>
    /// Only a SegmentAtom is accepted, and its segmentValue() list is scanned by
    /// EvaluateAlternatives. Any other expression gives the empty stream.
    /// </summary>
    public Flowable EvaluateAssertionSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if(exp is SegmentAtom)
            return EvaluateAssertionValues(((Sexp)((SegmentAtom)(exp))) .segmentValue(),
                                           cframe,
                                           env,
                                           globals);
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes the segment's list as both exp and iseg, so the prefix starts at its first element.
    /// </summary>
    public Flowable EvaluateAssertionValues(Compound exp, Frame cframe, Environment env, Globals globals) => EvaluateAlternatives(exp,
                                                                                                                                exp,
                                                                                                                                cframe,
                                                                                                                                env,
                                                                                                                                globals);
    /// <summary>
    /// Scan with a promise tagged 0. The prefix segment under Symbols.z144155 grows while only the
    /// last element is tried with MatchAlternativeFunctor. For (x y z), the tries on (x y z) and (y
    /// z) fail at once, and z is the only element tested.
    /// </summary>
    public Flowable EvaluateAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // Saved before the Symbols.z144155 binding, so the promise holds the frame without it.
        Frame snapshot_cframe = cframe;
        Flowable result = null;
        SegmentAtom segment = new SegmentAtom(iseg,
                                              exp);
        cframe = ((cframe .addBinding(new Binding(Symbols.z144155,
                                                  segment))));
        // exp moves one cell before setEnd gets the new tail, so the bound prefix always ends
        // where the next try begins.
        for(; (object)(exp) != (object)(Compound.nil); exp = exp .cdr,segment .setEnd(exp))
            if((object)(result = EvaluateAlternativeSingle(exp,
                                                           cframe,
                                                           env,
                                                           globals)) != (object)(KStream.theEmptyStream))
                return result .interleave(new GenericPromise(this,
                                                             0,
                                                             new object[] { exp,
                                                                            iseg,
                                                                            snapshot_cframe,
                                                                            env,
                                                                            globals }));
        // exp is nil here, so EvaluateAlternativeSingle yields the empty stream.
        return EvaluateAlternativeSingle(exp,
                                         cframe,
                                         env,
                                         globals);
    }
    /// <summary>
    /// Passes on only a one-element list; nil or any longer list yields the empty stream.
    /// </summary>
    public Flowable EvaluateAlternativeSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
        if((object)(exp) != (object)(Compound.nil) && (object)(exp .cdr) == (object)(Compound.nil))
            return MatchAlternativeFunctor(exp .car,
                                           cframe,
                                           env,
                                           globals);
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Uses the same Symbols.z144145 functor as MatchAssertionFunctor, but the arguments are then
    /// bound under a different symbol.
    /// </summary>
    public Flowable MatchAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if((exp = WfeHelper .wfeFunctorCheckExpression(exp,Symbols.z144145)) != null)
            return EvaluateAlternativeArguments(((Compound)(exp)) .cdr,
                                                cframe,
                                                env,
                                                globals);
        return KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes the argument list as both exp and iseg.
    /// </summary>
    public Flowable EvaluateAlternativeArguments(Compound exp, Frame cframe, Environment env, Globals globals) => BindAlternativeSegment(exp,
                                                                                                                                       exp,
                                                                                                                                       cframe,
                                                                                                                                       env,
                                                                                                                                       globals);
    /// <summary>
    /// Binds Symbols.m44142 to every argument of the matched last element, on top of the frame
    /// holding the prefix segment, and returns that frame as the result.
    /// </summary>
    public Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => (cframe = ((cframe .addBinding(new Binding(Symbols.m44142,
                                                                                                                                                                        new SegmentAtom(exp,
                                                                                                                                                                                        Compound.nil))))));
}
}
