/*
 * Rewrites an argument list by finding an element anywhere in it whose leading operator fits one
 * of four rule sets, then rebuilding the list around that element. apply picks the rule set by
 * closureid and runs its MatchRuleN chain, which yields binding frames; a frame adjoined onto env
 * is handed to BuildRuleN. The matchers are split into small steps that resume through call: each
 * flatmap or interleave gives a GenericInternalFunction or GenericPromise a label and a state
 * array, and call casts that state back and continues at the step for that label. Frames collect
 * Slot1Symbol (elements before the match), FunctionTwoSymbol (the operator), Slot3Symbol (elements
 * after the operator) and Slot2Symbol (elements after the match). The per-frame build steps pass
 * their environment through the static InternalFunction.addjoinresult.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex;
using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;

using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

/// <summary>
/// One closure class serves four rule sets; closureid picks which one apply runs, and env, set by
/// the base constructor, is the scope that matching extends and building reads.
/// </summary>
public class QueryClosure12 : ClosureAtom
{
    /// <summary>
    /// Selects the rule set in apply: 0, 1, 2 or 3. The labels that call receives are not keyed by
    /// this field, because every label already belongs to one rule.
    /// </summary>
    int closureid = 0;

    /// <summary>
    /// The cid is stored for apply's switch. env goes to the ClosureAtom base and is read later as
    /// the env field, both in apply and in the build labels of call.
    /// </summary>
    public QueryClosure12(int cid, Environment env, Globals globals)
        : base(env)
    {
        closureid = cid;
    }

    /// <summary>
    /// args is the list to search. exp selects the mode: CallXOperatorSymbol asks for the stream of
    /// every rewrite, and any other value asks for the rewrite of the first match only. When
    /// nothing matches, the result depends on exp: CallX gives an empty stream, a symbol is handed
    /// back unchanged, and any other value throws.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        // Stays null unless a case below, or the no-match block, assigns it.
        Flowable result = null;

        // Holds the raw stream of binding frames from MatchRuleN. After the switch it is tested
        // against KStream.theEmptyStream to decide whether the no-match handling runs.
        Flowable checkResult = null;

        // The four cases differ only in which MatchRuleN and BuildRuleN they use and in the build
        // label given to call: 29, 20, 11 or 5.
        switch (closureid)
        {
            case 3:

                // MatchRule3 starts with an empty frame and searches every position of args for an
                // element headed by <, >, <=, >= or is.
                checkResult = this.MatchRule3(args, env, globals);
                if (checkResult != KStream.theEmptyStream)
                {
                    // Outside CallX mode only the head frame is used: it is adjoined onto env and
                    // built once, so later matches in the stream are never forced. In CallX mode,
                    // flatmap sends each frame to call label 29, which does the same adjoin and
                    // build for that frame. The state holds only globals, because the frame
                    // arrives as the argument.
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        result = this.BuildRule3(env.adjoin((Frame)checkResult.getHead()), globals);
                    else
                        result = checkResult.flatmap(
                        new GenericInternalFunction(
                            this, /* closure */
                            29,  /* label */
                            new object[] /* state */
                                { 
                                    globals }));
                }

                break;

            case 2:

                // Same shape as case 3, but it uses rule 2, whose operators are the same five, and
                // build label 20. Its result comes from BuildRule2, which applies ShiftLeftSymbol
                // where rule 3 applies ShiftRightSymbol.
                checkResult = this.MatchRule2(args, env, globals);
                if (checkResult != KStream.theEmptyStream)
                {
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        result = this.BuildRule2(env.adjoin((Frame)checkResult.getHead()), globals);
                    else
                        result = checkResult.flatmap(
                        new GenericInternalFunction(
                            this, /* closure */
                            20,  /* label */
                            new object[] /* state */
                                { 
                                    globals }));
                }

                break;

            case 1:

                // Rule 1 accepts an element headed by = or != and builds through label 11.
                // BuildRule1 applies PostDecrementSymbol.
                checkResult = this.MatchRule1(args, env, globals);
                if (checkResult != KStream.theEmptyStream)
                {
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        result = this.BuildRule1(env.adjoin((Frame)checkResult.getHead()), globals);
                    else
                        result = checkResult.flatmap(
                        new GenericInternalFunction(
                            this, /* closure */
                            11,  /* label */
                            new object[] /* state */
                                { 
                                    globals }));
                }

                break;

            case 0:

                // Rule 0 has the same operator pair as rule 1, = then !=, and builds through label
                // 5. BuildRule0 applies PostIncrementSymbol, which is the only thing that makes
                // rule 0 differ from rule 1.
                checkResult = this.MatchRule0(args, env, globals);
                if (checkResult != KStream.theEmptyStream)
                {
                    if (exp != OperatorSymbols.CallXOperatorSymbol)
                        result =
                            this.BuildRule0(
                                env.adjoin((Frame)checkResult.getHead()),
                                globals);
                    else
                        result =
                            checkResult.flatmap(
                        new GenericInternalFunction(
                            this, /* closure */
                            5,  /* label */
                            new object[] /* state */
                                { 
                                    globals }));
                }

                break;
        }

        // No match. Because every failing step in this class returns the shared
        // KStream.theEmptyStream instance, this reference test is enough to detect that no frame
        // was produced. A null exp goes to the exception and its fixed message; any other
        // non-symbol value puts its ToString text in the exception.
        if (checkResult == KStream.theEmptyStream)
        {
            // CallX mode reports a failed match as an empty stream, so a caller that flatmaps over
            // the result just gets no rewrites.
            if (exp == OperatorSymbols.CallXOperatorSymbol)
            {
                result = KStream.theEmptyStream;
            }

            else if (exp is SymbolAtom)
            {
                // In single-result mode, a symbol passed as exp comes back as the result unchanged
                // when args has no matching element.
                result = exp;
            }

            else
                throw new UnknownErrorException(
                    exp == null ? "Out of the language" : exp.ToString());
        }

        // Holds either a rewritten value from BuildRuleN, a frame stream mapped through the build
        // label, the empty stream, or the symbol exp.
        return result;
    }

    /// <summary>
    /// Resumes the matcher after a flatmap or interleave. For flatmap continuations, arg is the
    /// frame produced so far. For GenericPromise continuations, arg is not read and the state array
    /// holds everything needed. The state layout for each label must match the array built where
    /// that label is created.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable ___result = null;
        // Labels come in blocks: 0 to 5 belong to rule 0, 6 to 11 to rule 1, 12 to 20 to rule 2,
        // and 21 to 29 to rule 3. The last label of each block is its per-frame build step.
        switch (label)
        {

            // This is the promise from MatchRule0Alternatives. = has already been tried, so the
            // second alternative, != , is tested against the same operator and the frame saved
            // before that attempt.
            case 0:
                ___result = this.MatchRule0NotEqual(
                    (Sexp)state[0],
                    (Frame)state[1],
                    (Environment)state[2],
                    (Globals)state[3]);
                break;
            // After an operator alternative succeeds, this binds FunctionTwoSymbol to the operator
            // expression. The operator comes from state, and the frame is the alternative's
            // success result.
            case 1:
                ___result = this.BindRule0Operator(
                    (Sexp)state[0],
                    (Frame)arg,
                    (Environment)state[1], (Globals)state[2]);
                break;
            // The operator is bound, so Slot3Symbol is now bound to the remaining elements of the
            // inner list. For (= x y), those are (x y).
            case 2:
                ___result = this.MatchRule0InnerRest(
                    (Compound)state[0],
                    (Frame)arg,
                    (Environment)state[1], (Globals)state[2]);
                break;
            // The matched element is fully bound, so Slot2Symbol is now bound to every element of
            // the outer list that follows it.
            case 3:
                ___result = this.MatchRule0Rest(
                    (Compound)state[0],
                    (Frame)arg,
                    (Environment)state[1],
                    (Globals)state[2]);
                break;
            // Resumes the segment search one position past the element that just matched. state[0]
            // is that position, so its cdr is where the next search begins. iseg is unchanged, so
            // the prefix still starts at the head of the list. The frame is the one saved before
            // the Slot1Symbol binding, which lets MatchRule0Segment bind a fresh prefix atom.
            case 4:
                ___result = this.MatchRule0Segment(
                    ((Compound)state[0]).cdr,
                    (Compound)state[1],
                    (Frame)state[2],
                    (Environment)state[3],
                    (Globals)state[4]);
                break;
            // Per-frame build for CallX mode. The frame is taken as the head of arg, as apply's
            // flatmap delivers it, and adjoined onto env.
            case 5:

                // The adjoined environment goes through a static field before BuildRule0 reads it
                // back, so every instance that runs this path writes the same slot. Its value
                // matters only between this assignment and the call below.
                InternalFunction.addjoinresult =
                            env.adjoin((Frame)arg.getHead());

                ___result = this.BuildRule0(
                        InternalFunction.addjoinresult,
                        (Globals)state[0]);

                break;

            // Labels 6 to 11 repeat labels 0 to 5 for rule 1, using the rule-1 methods.
            case 6:

                // Second alternative of rule 1, tried after = with the frame saved before the =
                // attempt.
                ___result = this.MatchRule1NotEqual(
                    (Sexp)state[0],
                    (Frame)state[1],
                    (Environment)state[2], (Globals)state[3]);
                break;

            case 7:
                ___result = this.BindRule1Operator(
                    (Sexp)state[0],
                    (Frame)arg,
                    (Environment)state[1],
                    (Globals)state[2]);
                break;

            case 8:
                ___result = this.MatchRule1InnerRest(
                    (Compound)state[0],
                    (Frame)arg,
                    (Environment)state[1],
                    (Globals)state[2]);
                break;

            case 9:
                ___result = this.MatchRule1Rest(
                    (Compound)state[0],
                    (Frame)arg,
                    (Environment)state[1],
                    (Globals)state[2]);
                break;

            case 10:
                ___result = this.MatchRule1Segment(
                    ((Compound)state[0]).cdr,
                    (Compound)state[1],
                    (Frame)state[2],
                    (Environment)state[3],
                    (Globals)state[4]);
                break;

            // Per-frame build for rule 1, with the same static hand-off as label 5.
            case 11:

                InternalFunction.addjoinresult =
                            env.adjoin((Frame)arg.getHead());

                ___result = this.BuildRule1(
                        InternalFunction.addjoinresult,
                        (Globals)state[0]);

                break;

            // The last alternative in the rule-2 chain: is. Nothing further is interleaved after
            // it.
            case 12:

                ___result = this.MatchRule2Is(
                    (Sexp)state[0],
                    (Frame)state[1],
                    (Environment)state[2], (Globals)state[3]);
                break;

            // The alternatives form a chain. Each label tests one operator and interleaves its
            // result with a promise for the next label down, so LessThan leads to 15
            // (GreaterThan), which leads to 14 (LessOrEqual), then 13 (GreaterOrEqual), then 12
            // (Is). All five tests see the same expression and the same saved frame.
            case 13:

                ___result =
                    MatchRule2GreaterOrEqual(
                            (Sexp)state[0],
                            (Frame)state[1],
                            (Environment)state[2],
                            (Globals)state[3]).interleave(
                        new GenericPromise(
                            this, /* closure */
                            12,  /* label */
                            new object[] /* state */
                                { 
                                    (Sexp)state[0],
                                    (Frame)state[1],
                                    (Environment)state[2],
                                    (Globals)state[3] }));
                break;

            // LessOrEqual, with GreaterOrEqual and then Is queued behind it through label 13.
            case 14:

                ___result =
                    MatchRule2LessOrEqual(
                            (Sexp)state[0],
                            (Frame)state[1],
                            (Environment)state[2],
                            (Globals)state[3]).interleave(
                        new GenericPromise(
                            this, /* closure */
                            13,  /* label */
                            new object[] /* state */
                                { 
                                    (Sexp)state[0],
                                    (Frame)state[1],
                                    (Environment)state[2],
                                    (Globals)state[3] }));

                break;

            // The first promise from MatchRule2Alternatives. GreaterThan is tested, and label 14
            // carries on the rest of the chain.
            case 15:

                ___result =
                    MatchRule2GreaterThan(
                            (Sexp)state[0],
                            (Frame)state[1],
                            (Environment)state[2],
                            (Globals)state[3]).interleave(
                        new GenericPromise(
                            this, /* closure */
                            14,  /* label */
                            new object[] /* state */
                                { 
                                    (Sexp)state[0],
                                    (Frame)state[1],
                                    (Environment)state[2],
                                    (Globals)state[3] }));

                break;

            // Labels 16 to 20 match labels 1 to 5 in role: bind the operator, bind the inner rest,
            // bind the outer rest, resume the segment search, and build one frame.
            case 16:

                ___result = this.BindRule2Operator(
                    (Sexp)state[0],
                    (Frame)arg,
                    (Environment)state[1], (Globals)state[2]);
                break;

            case 17:

                ___result = this.MatchRule2InnerRest(
                    (Compound)state[0],
                    (Frame)arg,
                    (Environment)state[1],
                    (Globals)state[2]);
                break;

            case 18:
                ___result = this.MatchRule2Rest(
                    (Compound)state[0],
                    (Frame)arg,
                    (Environment)state[1], (Globals)state[2]);
                break;

            case 19:
                ___result = this.MatchRule2Segment(
                    ((Compound)state[0]).cdr,
                    (Compound)state[1],
                    (Frame)state[2],
                    (Environment)state[3],
                    (Globals)state[4]);
                break;

            // Per-frame build for rule 2, with the same static hand-off as label 5.
            case 20:

                InternalFunction.addjoinresult =
                        env.adjoin((Frame)arg.getHead());

                ___result = this.BuildRule2(
                        InternalFunction.addjoinresult,
                    (Globals)state[0]);

                break;

            // Rule 3 uses the same chain as rule 2 at labels 21 to 24, ending here with Is.
            case 21:

                ___result = this.MatchRule3Is(
                    (Sexp)state[0],
                    (Frame)state[1],
                    (Environment)state[2], (Globals)state[3]);

                break;

            // GreaterOrEqual, followed by Is at label 21.
            case 22:

                ___result = this.MatchRule3GreaterOrEqual(
                    (Sexp)state[0],
                    (Frame)state[1],
                    (Environment)state[2], (Globals)state[3]).interleave(
                        new GenericPromise(
                            this, /* closure */
                            21,  /* label */
                            new object[] /* state */
                                { 
                                    (Sexp)state[0],
                                    (Frame)state[1],
                                    (Environment)state[2],
                                    (Globals)state[3] }));

                break;

            // LessOrEqual, followed by label 22.
            case 23:

                ___result =
                            MatchRule3LessOrEqual(
                                    (Sexp)state[0],
                                    (Frame)state[1],
                                    (Environment)state[2],
                                    (Globals)state[3]).interleave(
                                new GenericPromise(
                                    this, /* closure */
                                    22,  /* label */
                                    new object[] /* state */
                                        { 
                                            (Sexp)state[0],
                                            (Frame)state[1],
                                            (Environment)state[2],
                                            (Globals)state[3] }));

                break;

            // The first promise from MatchRule3Alternatives: GreaterThan, followed by label 23.
            case 24:

                ___result =
                            this.MatchRule3GreaterThan(
                                    (Sexp)state[0],
                                    (Frame)state[1],
                                    (Environment)state[2],
                                    (Globals)state[3]).interleave(
                                new GenericPromise(
                                    this, /* closure */
                                    23,  /* label */
                                    new object[] /* state */
                                        { 
                                            (Sexp)state[0],
                                            (Frame)state[1],
                                            (Environment)state[2],
                                            (Globals)state[3] }));

                break;

            // Labels 25 to 29 hold the binding, resume and build steps for rule 3.
            case 25:

                ___result = this.BindRule3Operator(
                    (Sexp)state[0],
                    (Frame)arg,
                    (Environment)state[1], (Globals)state[2]);
                break;

            case 26:
                ___result = this.MatchRule3InnerRest(
                    (Compound)state[0],
                    (Frame)arg,
                    (Environment)state[1], (Globals)state[2]);
                break;

            case 27:

                ___result = this.MatchRule3Rest(
                    (Compound)state[0],
                    (Frame)arg,
                    (Environment)state[1],
                    (Globals)state[2]);
                break;

            case 28:

                ___result = this.MatchRule3Segment(
                    ((Compound)state[0]).cdr,
                    (Compound)state[1],
                    (Frame)state[2],
                    (Environment)state[3],
                    (Globals)state[4]);
                break;

            // Per-frame build for rule 3, with the same static hand-off as label 5.
            case 29:

                InternalFunction.addjoinresult =
                            env.adjoin((Frame)arg.getHead());

                ___result = this.BuildRule3(
                        InternalFunction.addjoinresult,
                        (Globals)state[0]);

                break;

        }
        // Labels above 29 match no case, so null is returned for them.
        return ___result;
    }

    /// <summary>
    /// Entry point for rule 3. The segment search starts from an empty frame, and the list is
    /// passed both as the current position and as iseg, the fixed start of the prefix segment.
    /// </summary>
    public Flowable MatchRule3(Compound exp, Environment env, Globals globals)
        {
        Frame cframe = PairFrame.nil;
        return MatchRule3Segment(exp, exp, cframe, env, globals);
        }
    /// <summary>
    /// Finds the leftmost position whose element matches the rule, then interleaves those frames
    /// with a promise (label 28) that restarts the search just past it, so every occurrence is
    /// eventually produced. For (a (&lt; x y) b (&gt; z w)), the first success binds Slot1Symbol to
    /// (a) and Slot2Symbol to (b (&gt; z w)). The resumed search then finds (&gt; z w) with
    /// Slot1Symbol covering (a (&lt; x y) b).
    /// </summary>
    public Flowable MatchRule3Segment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // The frame is saved before the Slot1Symbol binding so the resumed search can add its own
      // prefix binding instead of carrying this one.
      Frame temp_cframe = cframe;
      Flowable resultflow = null;
      // The prefix segment runs from iseg up to exp. At the start it is empty, because both are
      // the same list.
      SegmentAtom myatm = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, myatm));
    // Scans positions in order and returns at the first one that yields a stream other than the
    // empty one.
    while (exp != Compound.nil) {
      if ((resultflow = MatchRule3Elements(exp, cframe, env, globals)) != KStream.theEmptyStream)
        return resultflow.interleave(new GenericPromise(this, 28, new Object[] { exp, iseg, temp_cframe, env, globals }));

      // No match here, so the scan advances, and setEnd stretches the prefix atom given to the
      // Slot1Symbol binding to cover the element just skipped.
      exp = exp.cdr;
      myatm.setEnd(exp);
    }
    // The loop exits only when exp is nil, and Elements returns the empty stream for nil, so a
    // search that reaches the end fails.
    return MatchRule3Elements(exp, cframe, env, globals);
  }
  /// <summary>
  /// Matches the element at the head of exp. Each resulting frame goes through label 27, which
  /// binds the elements after it to Slot2Symbol.
  /// </summary>
  public Flowable MatchRule3Elements (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
        return MatchRule3Expression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 27, new Object[] { exp.cdr, env, globals }));
    }
    else
        return KStream.theEmptyStream;
  }
  public Flowable MatchRule3Rest (Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindRule3Rest(exp, exp, cframe, env, globals);
  }
  /// <summary>
  /// The rest runs to the end of the list. It may be empty when the match is the last element. The
  /// iseg parameter is not read.
  /// </summary>
  public Flowable BindRule3Rest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
    return cframe;
  }
  /// <summary>
  /// wfeCheckExpression returns null to reject the element. Anything else it returns is treated as
  /// a Compound and matched as an operator followed by its elements.
  /// </summary>
  public Flowable MatchRule3Expression (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
        return MatchRule3Inner((Compound) exp, cframe, env, globals);
    }
    else
        return KStream.theEmptyStream;
  }
  /// <summary>
  /// An empty list has no operator to test, so it fails. Otherwise the first element must pass the
  /// operator alternatives, and label 26 binds the remainder.
  /// </summary>
  public Flowable MatchRule3Inner (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
        return MatchRule3Operator(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 26, new Object[] { exp.cdr, env, globals }));
    }
    else
        return KStream.theEmptyStream;
  }
  public Flowable MatchRule3InnerRest (Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindRule3InnerRest(exp, exp, cframe, env, globals);
  }
  /// <summary>
  /// Slot3Symbol gets everything after the operator inside the matched element. For (&lt; x y),
  /// that is (x y).
  /// </summary>
  public Flowable BindRule3InnerRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
    return cframe;
  }
  /// <summary>
  /// Runs the operator alternatives. Label 25 then records the operator itself, exactly as it
  /// appeared, typed form included, under FunctionTwoSymbol for each frame they produce.
  /// </summary>
  public Flowable MatchRule3Operator (Sexp exp, Frame cframe, Environment env, Globals globals) {
    Flowable resultflow = null;
    resultflow = MatchRule3Alternatives(exp, cframe, env, globals);
    return resultflow.flatmap(new GenericInternalFunction(this, 25, new Object[] { exp, env, globals }));
  }
  public Flowable BindRule3Operator (Sexp exp, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable) exp));
    return cframe;
  }
  /// <summary>
  /// LessThan is tested directly. The other four operators are tried through label 24 and the chain
  /// below it, starting from the frame saved here.
  /// </summary>
  public Flowable MatchRule3Alternatives (Sexp exp, Frame cframe, Environment env, Globals globals) {
      Frame temp_cframe = cframe;
      Flowable resultflow = null;
    resultflow = MatchRule3LessThan(exp, cframe, env, globals);
    return resultflow.interleave(new GenericPromise(this, 24, new Object[] { exp, temp_cframe, env, globals }));
  }
  /// <summary>
  /// Each operator test accepts the bare symbol, or a typed expression whose inner expression
  /// equals it. On success it returns the incoming frame with no new binding; on failure it returns
  /// the shared empty stream.
  /// </summary>
  public Flowable MatchRule3Is (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.IsSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.IsSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  /// <summary>
  /// Same test for GreaterOrEqualSymbol.
  /// </summary>
  public Flowable MatchRule3GreaterOrEqual (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.GreaterOrEqualSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterOrEqualSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  /// <summary>
  /// Same test for LessOrEqualSymbol.
  /// </summary>
  public Flowable MatchRule3LessOrEqual (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.LessOrEqualSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessOrEqualSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  /// <summary>
  /// Same test for GreaterThanSymbol.
  /// </summary>
  public Flowable MatchRule3GreaterThan (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.GreaterThanSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterThanSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  /// <summary>
  /// Same test for LessThanSymbol, the first alternative tried.
  /// </summary>
  public Flowable MatchRule3LessThan (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.LessThanSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessThanSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  /// <summary>
  /// Working from the inside out, FunctionTwoSymbol's value is applied to the Slot3Symbol elements.
  /// That result is consed onto nil and passed to ParenSymbol's value. The Paren result is consed
  /// onto the Slot2Symbol elements, and the Slot1Symbol prefix is joined in front with appendFunc.
  /// ShiftRightSymbol's value is applied to that whole list. Every apply gets null as exp.
  /// </summary>
  public Flowable BuildRule3 (Environment env, Globals globals) {
    return env.lookupVariable(OperatorSymbols.ShiftRightSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
  }
  /// <summary>
  /// Entry point for rule 2, which works the same as MatchRule3, starting with an empty frame and
  /// iseg equal to the list.
  /// </summary>
  public Flowable MatchRule2 (Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      return MatchRule2Segment(exp, exp, cframe, env, globals);
      }
    /// <summary>
    /// Same leftmost scan as MatchRule3Segment. It resumes through label 19 from the frame saved
    /// before the Slot1Symbol binding.
    /// </summary>
    public Flowable MatchRule2Segment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame temp_cframe = cframe;
      Flowable resultflow = null;
      SegmentAtom myatm = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, myatm));
    while (exp != Compound.nil) {
      if ((resultflow = MatchRule2Elements(exp, cframe, env, globals)) != KStream.theEmptyStream)
        return resultflow.interleave(new GenericPromise(this, 19, new Object[] { exp, iseg, temp_cframe, env, globals }));

      exp = exp.cdr;
      myatm.setEnd(exp);
    }
    return MatchRule2Elements(exp, cframe, env, globals);
  }
  /// <summary>
  /// Label 18 binds Slot2Symbol to the elements after the matched one.
  /// </summary>
  public Flowable MatchRule2Elements (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
        return MatchRule2Expression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new Object[] { exp.cdr, env, globals }));
    }
    else
        return KStream.theEmptyStream;
  }
  public Flowable MatchRule2Rest (Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindRule2Rest(exp, exp, cframe, env, globals);
  }
  public Flowable BindRule2Rest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
    return cframe;
  }
  /// <summary>
  /// Elements rejected by wfeCheckExpression fail. The others are matched as an operator followed
  /// by its elements.
  /// </summary>
  public Flowable MatchRule2Expression (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
        return MatchRule2Inner((Compound) exp, cframe, env, globals);
    }
    else
        return KStream.theEmptyStream;
  }
  /// <summary>
  /// Label 17 binds Slot3Symbol after the operator matches. An empty list fails.
  /// </summary>
  public Flowable MatchRule2Inner (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
        return MatchRule2Operator(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new Object[] { exp.cdr, env, globals }));
    }
    else
        return KStream.theEmptyStream;
  }
  public Flowable MatchRule2InnerRest (Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindRule2InnerRest(exp, exp, cframe, env, globals);
  }
  public Flowable BindRule2InnerRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
    return cframe;
  }
  /// <summary>
  /// Label 16 binds FunctionTwoSymbol to the accepted operator expression.
  /// </summary>
  public Flowable MatchRule2Operator (Sexp exp, Frame cframe, Environment env, Globals globals) {
    Flowable resultflow = null;
    resultflow = MatchRule2Alternatives(exp, cframe, env, globals);
    return resultflow.flatmap(new GenericInternalFunction(this, 16, new Object[] { exp, env, globals }));
  }
  public Flowable BindRule2Operator (Sexp exp, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable) exp));
    return cframe;
  }
  /// <summary>
  /// Tries LessThan first, then the chain starting at label 15.
  /// </summary>
  public Flowable MatchRule2Alternatives (Sexp exp, Frame cframe, Environment env, Globals globals) {
      Frame temp_cframe = cframe;
      Flowable resultflow = null;
    resultflow = MatchRule2LessThan(exp, cframe, env, globals);
    return resultflow.interleave(new GenericPromise(this, 15, new Object[] { exp, temp_cframe, env, globals }));
  }
  /// <summary>
  /// The rule-2 operator tests are the same as those of rule 3: a bare symbol or a typed expression
  /// wrapping it.
  /// </summary>
  public Flowable MatchRule2Is (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.IsSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.IsSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  public Flowable MatchRule2GreaterOrEqual (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.GreaterOrEqualSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterOrEqualSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  public Flowable MatchRule2LessOrEqual (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.LessOrEqualSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessOrEqualSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  public Flowable MatchRule2GreaterThan (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.GreaterThanSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.GreaterThanSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  public Flowable MatchRule2LessThan (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.LessThanSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.LessThanSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  /// <summary>
  /// Built the same way as BuildRule3 except for the outermost function, which here is
  /// ShiftLeftSymbol's value.
  /// </summary>
  public Flowable BuildRule2 (Environment env, Globals globals) {
    return env.lookupVariable(OperatorSymbols.ShiftLeftSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
  }
  /// <summary>
  /// Entry point for rule 1, which searches for an element headed by = or !=.
  /// </summary>
  public Flowable MatchRule1 (Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      return MatchRule1Segment(exp, exp, cframe, env, globals);
      }
    /// <summary>
    /// Leftmost scan, resuming through label 10 just past each match.
    /// </summary>
    public Flowable MatchRule1Segment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame temp_cframe = cframe;
      Flowable resultflow = null;
      SegmentAtom myatm = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, myatm));
    while (exp != Compound.nil) {
      if ((resultflow = MatchRule1Elements(exp, cframe, env, globals)) != KStream.theEmptyStream)
        return resultflow.interleave(new GenericPromise(this, 10, new Object[] { exp, iseg, temp_cframe, env, globals }));

      exp = exp.cdr;
      myatm.setEnd(exp);
    }
    return MatchRule1Elements(exp, cframe, env, globals);
  }
  /// <summary>
  /// Label 9 binds the trailing elements to Slot2Symbol.
  /// </summary>
  public Flowable MatchRule1Elements (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
        return MatchRule1Expression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new Object[] { exp.cdr, env, globals }));
    }
    else
        return KStream.theEmptyStream;
  }
  public Flowable MatchRule1Rest (Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindRule1Rest(exp, exp, cframe, env, globals);
  }
  public Flowable BindRule1Rest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
    return cframe;
  }
  /// <summary>
  /// Filters through wfeCheckExpression before matching, as the other rules do.
  /// </summary>
  public Flowable MatchRule1Expression (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
        return MatchRule1Inner((Compound) exp, cframe, env, globals);
    }
    else
        return KStream.theEmptyStream;
  }
  /// <summary>
  /// Label 8 binds the elements after the operator to Slot3Symbol.
  /// </summary>
  public Flowable MatchRule1Inner (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
        return MatchRule1Operator(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new Object[] { exp.cdr, env, globals }));
    }
    else
        return KStream.theEmptyStream;
  }
  public Flowable MatchRule1InnerRest (Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindRule1InnerRest(exp, exp, cframe, env, globals);
  }
  public Flowable BindRule1InnerRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
    return cframe;
  }
  /// <summary>
  /// Label 7 records the matched operator under FunctionTwoSymbol.
  /// </summary>
  public Flowable MatchRule1Operator (Sexp exp, Frame cframe, Environment env, Globals globals) {
    Flowable resultflow = null;
    resultflow = MatchRule1Alternatives(exp, cframe, env, globals);
    return resultflow.flatmap(new GenericInternalFunction(this, 7, new Object[] { exp, env, globals }));
  }
  public Flowable BindRule1Operator (Sexp exp, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable) exp));
    return cframe;
  }
  /// <summary>
  /// = is tried first. != comes from the promise at label 6, tested against the same frame.
  /// </summary>
  public Flowable MatchRule1Alternatives (Sexp exp, Frame cframe, Environment env, Globals globals) {
      Frame temp_cframe = cframe;
      Flowable resultflow = null;
    resultflow = MatchRule1Equal(exp, cframe, env, globals);
    return resultflow.interleave(new GenericPromise(this, 6, new Object[] { exp, temp_cframe, env, globals }));
  }
  /// <summary>
  /// Accepts != bare or inside a typed expression.
  /// </summary>
  public Flowable MatchRule1NotEqual (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.NotEqualSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  /// <summary>
  /// Accepts = bare or inside a typed expression.
  /// </summary>
  public Flowable MatchRule1Equal (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.EqualSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.EqualSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  /// <summary>
  /// Same construction as BuildRule3, but the outermost function is PostDecrementSymbol's value.
  /// </summary>
  public Flowable BuildRule1 (Environment env, Globals globals) {
    return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
  }
  /// <summary>
  /// Entry point for rule 0, with the same = and != operators as rule 1.
  /// </summary>
  public Flowable MatchRule0 (Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      return MatchRule0Segment(exp, exp, cframe, env, globals);
      }
    /// <summary>
    /// Leftmost scan, resuming through label 4 just past each match.
    /// </summary>
    public Flowable MatchRule0Segment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame temp_cframe = cframe;
      Flowable resultflow = null;
      SegmentAtom myatm = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, myatm));
    while (exp != Compound.nil) {
      if ((resultflow = MatchRule0Elements(exp, cframe, env, globals)) != KStream.theEmptyStream)
        return resultflow.interleave(new GenericPromise(this, 4, new Object[] { exp, iseg, temp_cframe, env, globals }));

      exp = exp.cdr;
      myatm.setEnd(exp);
    }
    return MatchRule0Elements(exp, cframe, env, globals);
  }
  /// <summary>
  /// Label 3 binds the trailing elements to Slot2Symbol.
  /// </summary>
  public Flowable MatchRule0Elements (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
        return MatchRule0Expression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] { exp.cdr, env, globals }));
    }
    else
        return KStream.theEmptyStream;
  }
  public Flowable MatchRule0Rest (Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindRule0Rest(exp, exp, cframe, env, globals);
  }
  public Flowable BindRule0Rest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
    return cframe;
  }
  /// <summary>
  /// Elements rejected by wfeCheckExpression fail before any operator test.
  /// </summary>
  public Flowable MatchRule0Expression (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
        return MatchRule0Inner((Compound) exp, cframe, env, globals);
    }
    else
        return KStream.theEmptyStream;
  }
  /// <summary>
  /// Label 2 binds the elements after the operator to Slot3Symbol.
  /// </summary>
  public Flowable MatchRule0Inner (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
        return MatchRule0Operator(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[] { exp.cdr, env, globals }));
    }
    else
        return KStream.theEmptyStream;
  }
  public Flowable MatchRule0InnerRest (Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindRule0InnerRest(exp, exp, cframe, env, globals);
  }
  public Flowable BindRule0InnerRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
    return cframe;
  }
  /// <summary>
  /// Label 1 records the matched operator under FunctionTwoSymbol.
  /// </summary>
  public Flowable MatchRule0Operator (Sexp exp, Frame cframe, Environment env, Globals globals) {
    Flowable resultflow = null;
    resultflow = MatchRule0Alternatives(exp, cframe, env, globals);
    return resultflow.flatmap(new GenericInternalFunction(this, 1, new Object[] { exp, env, globals }));
  }
  public Flowable BindRule0Operator (Sexp exp, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable) exp));
    return cframe;
  }
  /// <summary>
  /// = is tried first, with != coming from the promise at label 0.
  /// </summary>
  public Flowable MatchRule0Alternatives (Sexp exp, Frame cframe, Environment env, Globals globals) {
      Frame temp_cframe = cframe;
      Flowable resultflow = null;
    resultflow = MatchRule0Equal(exp, cframe, env, globals);
    return resultflow.interleave(new GenericPromise(this, 0, new Object[] { exp, temp_cframe, env, globals }));
  }
  /// <summary>
  /// Accepts != bare or inside a typed expression.
  /// </summary>
  public Flowable MatchRule0NotEqual (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.NotEqualSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  /// <summary>
  /// Accepts = bare or inside a typed expression.
  /// </summary>
  public Flowable MatchRule0Equal (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp.equalp(OperatorSymbols.EqualSymbol)))
        if (!(exp.typedExpressionp() && exp.getExpression().equalp(OperatorSymbols.EqualSymbol)))
            return KStream.theEmptyStream;
    return cframe;
  }
  /// <summary>
  /// Same construction as BuildRule1, but the outermost function is PostIncrementSymbol's value.
  /// For (a (= x y) b), it applies that function to a, then Paren applied to (FunctionTwo applied
  /// to (x y)), then b.
  /// </summary>
  public Flowable BuildRule0 (Environment env, Globals globals) {
    return env.lookupVariable(OperatorSymbols.PostIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
  }
}
