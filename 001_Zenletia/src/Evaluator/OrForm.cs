/*
 * Defines a Property registered under TransformSymbols.Digit that compares an expression with the
 * ten atoms MigrationAtoms.Digit0 through Digit9. smatch starts from the empty frame PairFrame.nil
 * and hands it to EvaluateAlternatives. EvaluateAlternatives tests Digit0 at once and defers the
 * rest as a chain of GenericPromise objects, whose labels 8 down to 0 are dispatched by call. Each
 * matcher returns the incoming frame on an equalp match and KStream.theEmptyStream otherwise, and
 * the results are joined with interleave. The chain is built in the order Digit0, Digit1, and so
 * on up to Digit9. Every promise state array built here holds exp, frame, env and globals at
 * indices 0 to 3.
 */
namespace Zenletia.Evaluator
{
	using MigrationAtoms = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.MigrationAtoms;
	using TransformSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex.TransformSymbols;
/// <summary>
/// Extends Property, sets its env, globals and type members in the constructor, and overrides call
/// so that the deferred alternatives can be resumed by label.
/// </summary>
public class OrForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

  /// <summary>
  /// Builds the alternative stream for one frame. The Digit0 test runs now, and a promise labelled
  /// 8 carries the same arguments so that call can later run the Digit1 test. That test in turn
  /// defers Digit2, and so on down to label 0 for Digit9.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // Keeps the caller's frame reference for the promise state, so the deferred alternatives
    // receive the same frame that the Digit0 test saw.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp__Class = null;
    // Only the Digit0 test is evaluated eagerly. For exp equal to Digit0 this returns cframe;
    // otherwise it returns KStream.theEmptyStream.
    exp__Class = this.MatchKeywordTen(exp, cframe, env, globals);
    // Label 8 is the entry to the chain in call. A different label would skip alternatives: label
    // 5, for example, would start at Digit4 and never test Digit1 to Digit3.
    return exp__Class.interleave(
      new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8,
      new object[] { exp, savedFrame, env, globals }));
  }

  /// <summary>
  /// Last link of the chain, reached through label 0. It tests Digit9 and on a match returns cframe
  /// unchanged as the result. Unlike the other labels, no further promise follows it.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOne(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // exp is only compared with the atom through equalp, never evaluated. Any exp that is not
    // equalp to the atom yields the empty stream.
    if (!exp.equalp(MigrationAtoms.Digit9))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    else
      return cframe;
  }
  /// <summary>
  /// Reached through label 1, the step before the end. It tests Digit8, and call interleaves its
  /// result with the label 0 promise for Digit9.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTwo(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!exp.equalp(MigrationAtoms.Digit8))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    else
      return cframe;
  }
  /// <summary>
  /// Label 2: tests Digit7, and call then defers to label 1.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThree(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!exp.equalp(MigrationAtoms.Digit7))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    else
      return cframe;
  }
  /// <summary>
  /// Label 3: tests Digit6. The digit is 10 minus the number in the method name, so Four checks
  /// Digit6 and Ten checks Digit0.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFour(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!exp.equalp(MigrationAtoms.Digit6))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    else
      return cframe;
  }
  /// <summary>
  /// Label 4: tests Digit5, the midpoint of the chain, where 10 minus 5 gives Digit5.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFive(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!exp.equalp(MigrationAtoms.Digit5))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    else
      return cframe;
  }
  /// <summary>
  /// Label 5: tests Digit4, and call then defers to label 4 for Digit5.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSix(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!exp.equalp(MigrationAtoms.Digit4))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    else
      return cframe;
  }
  /// <summary>
  /// Label 6: tests Digit3. For exp equal to Digit3, labels 8 and 7 have already yielded empty
  /// streams for Digit1 and Digit2, this returns cframe, and labels 5 down to 0 still follow.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSeven(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!exp.equalp(MigrationAtoms.Digit3))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    else
      return cframe;
  }
  /// <summary>
  /// Label 7: tests Digit2, and call then defers to label 6.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordEight(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!exp.equalp(MigrationAtoms.Digit2))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    else
      return cframe;
  }
  /// <summary>
  /// Label 8, the first deferred alternative created by EvaluateAlternatives: tests Digit1.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordNine(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!exp.equalp(MigrationAtoms.Digit1))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    else
      return cframe;
  }
  /// <summary>
  /// The only matcher called directly rather than through call, so it has no label. It tests Digit0
  /// and starts the chain.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTen(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!exp.equalp(MigrationAtoms.Digit0))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    else
      return cframe;
  }

  /// <summary>
  /// Resumes a deferred alternative: label selects the matcher. state must be the four-element
  /// array built in this class, because each case casts state[0] to state[3] back to their types. A
  /// different layout throws InvalidCastException or IndexOutOfRangeException.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(
    int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
  {
    // Stays null for any label outside 0 to 8, because no case assigns it then.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    switch(label)
    {
      // Label 0 ends the chain. It returns the Digit9 result alone, with no interleave.
      case 0:
        result = this.MatchKeywordOne(
          (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]
          , (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
        break;
      // Labels 1 to 8 share one pattern. Each runs the matcher for that label and interleaves it
      // with a new promise labelled one lower that copies the same four state values, so the chain
      // grows by one alternative per step.
      case 1:
        result = this.MatchKeywordTwo(
          (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]
          , (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(
          new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0,
          new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])
            , ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
        break;
      case 2:
        result = this.MatchKeywordThree(
          (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]
          , (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(
          new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1,
          new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])
            , ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
        break;
      case 3:
        result = this.MatchKeywordFour(
          (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]
          , (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(
          new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2,
          new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])
            , ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
        break;
      case 4:
        result = this.MatchKeywordFive(
          (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]
          , (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(
          new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3,
          new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])
            , ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
        break;
      case 5:
        result = this.MatchKeywordSix(
          (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]
          , (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(
          new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4,
          new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])
            , ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
        break;
      case 6:
        result = this.MatchKeywordSeven(
          (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]
          , (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(
          new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5,
          new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])
            , ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
        break;
      case 7:
        result = this.MatchKeywordEight(
          (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]
          , (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(
          new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6,
          new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])
            , ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
        break;
      // Label 8 is the label EvaluateAlternatives creates, so every chain enters here: Digit1 is
      // tested now and label 7 comes next.
      case 8:
        result = this.MatchKeywordNine(
          (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]
          , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]
          , (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(
          new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7,
          new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1])
            , ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2])
            , ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]) }));
        break;
    }
    return result;
  }

  /// <summary>
  /// Registers the instance in e under TransformSymbols.Digit, so constructing it changes the
  /// environment. e must be non-null because its defineVariable is called.
  /// </summary>
  public OrForm(
    Zenletia.Kablok.Runtime.evaluator.environments.Environment e,
    Zenletia.Kablok.Runtime.evaluator.Globals g)
  {
    this.env = e;
    this.globals = g;
    // The type and the defined name use the same symbol, TransformSymbols.Digit.
    this.type = TransformSymbols.Digit;
    // Runs last, after env, globals and type are set, so the object is fully initialised when it
    // is registered.
    this.env.defineVariable(TransformSymbols.Digit,this);
  } // constructor

  /// <summary>
  /// Entry point for matching. It takes no frame and starts from PairFrame.nil, so any matcher that
  /// succeeds returns PairFrame.nil itself and a match adds no bindings.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
    Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame =
      Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // env and globals are passed unchanged to every matcher and copied into every promise state.
    result = this.EvaluateAlternatives(exp,initialFrame,env,globals);
    return result;
  } // method smatch 
} // class OrForm
}
