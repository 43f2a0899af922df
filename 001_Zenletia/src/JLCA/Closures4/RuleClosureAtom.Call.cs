/*
 * Runs numbered continuation steps for a rule closure in a stream-based matcher. Each label picks
 * one step of pattern matching or evaluation, and the state array holds the values that step was
 * packed with. Labels that read arg as a Frame are per-frame steps: they take a pattern or
 * compound from state[0] and the environment and globals from the next slots. Labels that ignore
 * arg read four state values and run one alternative, often merging its stream with a promise for
 * the next lower label, so chains such as 43 down to 33 unfold one step at a time. Labels 6 and 15
 * run a test and keep the frame only for results other than FALSE, with labels 5 and 14 as their
 * filters.
 */
namespace Zenletia.JLCA.Closures4 {
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.utils;
  
  public partial class RuleClosureAtom: ClosureAtom {
    /// <summary>
    /// Returns the stream made by the step that label names. The only objects this method builds
    /// itself are promises and internal functions that carry this object, a label and a new state
    /// array. Their labels (1, 5, 8, 14, 17, 25 to 30 and 33 to 42) are all handled in this same
    /// switch, so the array layout written for each must match the casts its target case reads. A
    /// wrong layout fails at a cast with InvalidCastException or IndexOutOfRangeException.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      // With no default case, any label outside 0 to 44 leaves this null, and null is what the
      // call returns.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
      switch (label) {
        case 0:
          // This is a per-frame step. arg is read through object so that the Sexp-typed parameter
          // can be cast to Frame, and a value that is not a Frame throws here. state holds the
          // compound, the environment and the globals in that order.
          ret = EvaluateSingleOperand2((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 1:
          // This is the second alternative of the pair that label 2 starts. Its four state values
          // are exactly the ones label 2 copies into the promise, and arg is not read.
          ret = DelegateOperandTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          break;
        case 2:
          // The first alternative runs now. The second, label 1, is only wrapped in a promise, so
          // DelegateOperandTail has not been called when this case returns.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l0 = DelegateOperandMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l1 = this;
          int l2 = 1;
          // A new array is made rather than reusing state, so the promise owns its own slots; its
          // elements are the same objects as in state.
          object[] l3 = new object [4];
          l3[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l3[1] = (Frame) state[1];
          l3[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l3[3] = (Globals) state[3];
          // The cast to Forzable is what interleave accepts in place of a ready stream.
          ret = l0.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l1, l2, l3));
          break;
        case 3:
          // This uses the same per-frame layout as label 0, but state[0] is read as a Sexp, not a
          // Compound. Labels 4, 10, 11, 13 and 20 use this layout too.
          ret = BindExpressionFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 4:
          ret = BindExpressionBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 5:
          // Filter continuation for label 6. A FALSE test result drops the frame by giving the
          // empty stream. Any other value passes on the frame kept in state[0]. The comparison is
          // by reference, so only the shared FALSE object counts as failure.
          if ((object) arg != (object) Globals.FALSE) ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return KStream.theEmptyStream;
          break;
        case 6:
          {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable l6 = null;
            // The test runs in the saved environment extended by the frame in arg, so it can see
            // that frame's bindings.
            l6 = ExecuteIfBranch(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]);
            // Emptiness is found by reference against the shared empty stream; in that case the
            // frame is dropped.
            if ((object) l6 == (object) KStream.theEmptyStream) ret = KStream.theEmptyStream; else {
              // A single value serves as its own one-element stream here, as the Sexp arg is
              // returned below as a Flowable. So the value is compared with FALSE directly, with
              // no mapping step.
              if (l6.isSingletonStream()) {
                // A result other than FALSE keeps the frame unchanged. The test value itself is
                // thrown away and only arg is passed on.
                if ((object) l6 != (object) Globals.FALSE) return arg;
                return KStream.theEmptyStream;
              } else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable l7 = l6;
                RuleClosureAtom l8 = this;
                int l9 = 5;
                object[] l10 = new object [1];
                l10[0] = arg;
                // With many results, each one goes to label 5 with the frame stored in its state,
                // so the frame comes out once for each result that is not FALSE. For results TRUE,
                // FALSE and 3, the frame appears twice.
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) l7.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(l8, l9, l10)));
              }
            }
            // This is reached only when the test gave the empty stream, because the other branches
            // return directly.
            break;
          }
        case 7:
          // This has the same Compound layout as label 0, with EvaluateSingleOperand3 as the step.
          ret = EvaluateSingleOperand3((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 8:
          // This is the deferred second half of label 9; its four state values come from the
          // promise built there.
          ret = DelegateToSecondMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          break;
        case 9:
          // This is the same two-alternative shape as label 2. DelegateToNestedMatch runs now and
          // label 8 is held back in a promise.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l12 = DelegateToNestedMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l13 = this;
          int l14 = 8;
          object[] l15 = new object [4];
          l15[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l15[1] = (Frame) state[1];
          l15[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l15[3] = (Globals) state[3];
          ret = l12.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l13, l14, l15));
          break;
        case 10:
          // This is a per-frame Sexp step like label 3. It receives the frame through arg, so it
          // can run once for each frame of a stream.
          ret = BindExpressionAlt((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 11:
          ret = BindExpressionToFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 12:
          // This is a per-frame step that reads a Compound from state[0], like labels 0, 7, 16,
          // 19, 22, 23 and 32.
          ret = BindRemainingSegment((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 13:
          // This is a per-frame Sexp step; a non-Frame arg throws at the cast.
          ret = BindOperandVariable((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 14:
          // Filter continuation for label 15. It follows the same rule as label 5: a FALSE result
          // gives the empty stream, and anything else gives the frame in state[0].
          if ((object) arg != (object) Globals.FALSE) ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return KStream.theEmptyStream;
          break;
        case 15:
          {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable l20 = null;
            // This follows the same scheme as label 6. RunMatchProcedure is the test, run in the
            // environment extended by the frame, and label 14 filters the results of a stream.
            l20 = RunMatchProcedure(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]);
            // As in label 6, only the empty case reaches the break below; the other branches
            // return.
            if ((object) l20 == (object) KStream.theEmptyStream) ret = KStream.theEmptyStream; else {
              if (l20.isSingletonStream()) {
                if ((object) l20 != (object) Globals.FALSE) return arg;
                return KStream.theEmptyStream;
              } else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable l21 = l20;
                RuleClosureAtom l22 = this;
                int l23 = 14;
                object[] l24 = new object [1];
                l24[0] = arg;
                // Each result of the test stream is passed to label 14 along with the frame, and
                // label 14 keeps the frame only for results other than FALSE.
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) l21.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(l22, l23, l24)));
              }
            }
            break;
          }
        case 16:
          // This is a per-frame Compound step that runs MatchSingleOperand for the frame in arg.
          ret = MatchSingleOperand((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 17:
          // This is the deferred second alternative of label 18; it does not read arg.
          ret = MatchTypedLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          break;
        case 18:
          // This is the third two-alternative pair: MatchTypedSpecial runs now, and
          // MatchTypedLiteral, label 17, is held in a promise.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l26 = MatchTypedSpecial((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l27 = this;
          int l28 = 17;
          object[] l29 = new object [4];
          l29[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l29[1] = (Frame) state[1];
          l29[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l29[3] = (Globals) state[3];
          ret = l26.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l27, l28, l29));
          break;
        case 19:
          // This is a per-frame Compound step; state[0] must be a Compound or the cast throws.
          ret = MatchSegmentArguments((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 20:
          // This is a per-frame Sexp step that runs RejectIfMatched for the frame in arg.
          ret = RejectIfMatched((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 21:
          // This uses the same FALSE filter as labels 5 and 14: FALSE gives the empty stream and
          // any other value gives the stream in state[0]. No case in this method builds a function
          // with label 21.
          if ((object) arg != (object) Globals.FALSE) ret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]; else return KStream.theEmptyStream;
          break;
        case 22:
          // This is a per-frame Compound step running EvaluateSingleOperand.
          ret = EvaluateSingleOperand((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 23:
          // This is a per-frame Compound step running EvaluateSingleForm.
          ret = EvaluateSingleForm((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 24:
          // The deferred second alternative of InterleaveWithBranch (keyword fifteen, then
          // fourteen), reached only through the promise built there.
          ret = RequireKeywordFourteen((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          break;
        case 25:
          // This is the last link of the chain from 31 down. It runs one alternative and builds no
          // promise, so nothing is deferred after it.
          ret = RequireKeywordSeven((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          break;
        case 26:
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l42 = null;
          // The pattern chain is built from 31 down to 25. Each label runs one alternative and
          // defers the next one to the label below. For example, 31 runs the first alternative and
          // defers 30. Then 30 runs the second and defers 29, and so on until 25 runs the seventh,
          // the last, as 33 ends the keyword chain. Only the next alternative is built when a
          // stream is forced, so later patterns cost nothing until needed.
          l42 = RequireKeywordSix((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l43 = this;
          int l44 = 25;
          object[] l45 = new object [4];
          l45[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l45[1] = (Frame) state[1];
          l45[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l45[3] = (Globals) state[3];
          ret = l42.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l43, l44, l45));
          break;
        case 27:
          // Label 26 is itself an interleave, so forcing this promise adds another level. Each
          // level holds only one promise for the label below.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l46 = RequireKeywordFive((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l47 = this;
          int l48 = 26;
          object[] l49 = new object [4];
          l49[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l49[1] = (Frame) state[1];
          l49[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l49[3] = (Globals) state[3];
          ret = l46.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l47, l48, l49));
          break;
        case 28:
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l50 = RequireKeywordFour((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l51 = this;
          int l52 = 27;
          object[] l53 = new object [4];
          l53[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l53[1] = (Frame) state[1];
          l53[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l53[3] = (Globals) state[3];
          ret = l50.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l51, l52, l53));
          break;
        case 29:
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l54 = RequireKeywordThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l55 = this;
          int l56 = 28;
          object[] l57 = new object [4];
          l57[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l57[1] = (Frame) state[1];
          l57[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l57[3] = (Globals) state[3];
          ret = l54.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l55, l56, l57));
          break;
        case 30:
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l58 = RequireKeywordTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l59 = this;
          int l60 = 29;
          object[] l61 = new object [4];
          l61[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l61[1] = (Frame) state[1];
          l61[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l61[3] = (Globals) state[3];
          ret = l58.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l59, l60, l61));
          break;
        case 31:
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l62 = RequireKeywordOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l63 = this;
          int l64 = 30;
          object[] l65 = new object [4];
          l65[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l65[1] = (Frame) state[1];
          l65[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l65[3] = (Globals) state[3];
          ret = l62.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l63, l64, l65));
          break;
        case 32:
          // This is a per-frame Compound step running EvaluateSingleArgument2.
          ret = EvaluateSingleArgument2((Compound) state[0], (Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
          break;
        case 33:
          // This ends the chain that starts at label 43: MatchKeywordFirst runs and no promise is
          // built, so the merge stops here.
          ret = MatchKeywordFirst((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          break;
        case 34:
          // Label 34 runs MatchKeywordSecond and defers label 33, the final alternative.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l68 = MatchKeywordSecond((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l69 = this;
          int l70 = 33;
          object[] l71 = new object [4];
          l71[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l71[1] = (Frame) state[1];
          l71[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l71[3] = (Globals) state[3];
          ret = l68.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l69, l70, l71));
          break;
        case 35:
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l72 = MatchKeywordThird((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l73 = this;
          int l74 = 34;
          object[] l75 = new object [4];
          l75[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l75[1] = (Frame) state[1];
          l75[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l75[3] = (Globals) state[3];
          ret = l72.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l73, l74, l75));
          break;
        case 36:
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l76 = MatchKeywordFourth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l77 = this;
          int l78 = 35;
          object[] l79 = new object [4];
          l79[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l79[1] = (Frame) state[1];
          l79[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l79[3] = (Globals) state[3];
          ret = l76.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l77, l78, l79));
          break;
        case 37:
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l80 = MatchKeywordFifth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l81 = this;
          int l82 = 36;
          object[] l83 = new object [4];
          l83[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l83[1] = (Frame) state[1];
          l83[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l83[3] = (Globals) state[3];
          ret = l80.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l81, l82, l83));
          break;
        case 38:
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l84 = MatchKeywordSixth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l85 = this;
          int l86 = 37;
          object[] l87 = new object [4];
          l87[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l87[1] = (Frame) state[1];
          l87[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l87[3] = (Globals) state[3];
          ret = l84.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l85, l86, l87));
          break;
        case 39:
          // Here the chain moves from the RequireKeyword steps to the MatchKeyword steps. The
          // promise for label 38 leads on to the sixth through first keyword matches.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l88 = MatchKeywordSeventh((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l89 = this;
          int l90 = 38;
          object[] l91 = new object [4];
          l91[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l91[1] = (Frame) state[1];
          l91[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l91[3] = (Globals) state[3];
          ret = l88.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l89, l90, l91));
          break;
        case 40:
          // Label 40 runs RequireKeywordEight and defers label 39, the first of the MatchKeyword
          // links.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l92 = RequireKeywordEight((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l93 = this;
          int l94 = 39;
          object[] l95 = new object [4];
          l95[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l95[1] = (Frame) state[1];
          l95[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l95[3] = (Globals) state[3];
          ret = l92.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l93, l94, l95));
          break;
        case 41:
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l96 = RequireKeywordNine((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l97 = this;
          int l98 = 40;
          object[] l99 = new object [4];
          l99[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l99[1] = (Frame) state[1];
          l99[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l99[3] = (Globals) state[3];
          ret = l96.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l97, l98, l99));
          break;
        case 42:
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l100 = RequireKeywordTen((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l101 = this;
          int l102 = 41;
          object[] l103 = new object [4];
          l103[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l103[1] = (Frame) state[1];
          l103[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l103[3] = (Globals) state[3];
          ret = l100.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l101, l102, l103));
          break;
        case 43:
          // This is the head of the longest chain. Starting at 43 runs RequireKeywordEleven now
          // and defers 42, then Ten defers 41, Nine defers 40 and Eight defers 39, followed by the
          // MatchKeyword steps from Seventh down to First at 33. That makes eleven alternatives,
          // each built only when the one before it is forced.
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable l104 = RequireKeywordEleven((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          RuleClosureAtom l105 = this;
          int l106 = 42;
          object[] l107 = new object [4];
          l107[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0];
          l107[1] = (Frame) state[1];
          l107[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
          l107[3] = (Globals) state[3];
          ret = l104.interleave((Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise(l105, l106, l107));
          break;
        case 44:
          // Label 44 runs MatchForm as its only alternative, with no interleave and no promise.
          ret = MatchForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Globals) state[3]);
          break;
      }
      // Cases that set ret and break arrive here. Cases 5, 6, 14, 15 and 21 may instead return
      // early without passing through this line.
      return ret;
    }
  }
}
