/*
 * Matches a method-call form and a six-element argument-list form, binding their elements to
 * pattern variables in a frame. Each evaluator checks the functor, then passes the remaining
 * elements to a binder. A mismatch in functor or length yields the empty stream instead of a
 * frame.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.JLCA.Maps
{
public partial class com_ms_wfc_ui_Graphics_drawAngleArc : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
  /// <summary>
  /// Returns the frame extended with target and arguments when the functor matches, otherwise the
  /// empty stream rather than null.
  /// </summary>
  public Flowable EvaluateForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Literals.IconPatterns.MethodCallFunctor)) != null) return BindTwoArgs(((Compound)exp).cdr, cframe, env, globals);
    else return KStream.theEmptyStream;
  }
  public Flowable BindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Exactly two elements are required: the first binds to the target variable, the second to the
    // arguments variable.
    if (exp.Length() == 2) {
      cframe = cframe.addBinding(new Binding(Literals.IconPatterns.TargetVariable, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Literals.IconPatterns.ArgumentsVariable, exp.car));
      exp = exp.cdr;
      return cframe;
    }
    else return KStream.theEmptyStream;

  }
  /// <summary>
  /// Same shape as EvaluateForm, but it checks the argument-list functor and hands the elements
  /// after it to BindSixArgs.
  /// </summary>
  public Flowable EvaluateSixForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Literals.IconPatterns.ArgumentListFunctor)) != null) return BindSixArgs(((Compound)exp).cdr, cframe, env, globals);
    else return KStream.theEmptyStream;
  }
  public Flowable BindSixArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Binds the six elements, in order, to the first through sixth argument variables; a list of
    // five or seven yields the empty stream and no bindings.
    if (exp.Length() == 6) {
      cframe = cframe.addBinding(new Binding(Literals.IconPatterns.FirstArgVariable, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Literals.IconPatterns.SecondArgVariable, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Literals.IconPatterns.ThirdArgVariable, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Literals.IconPatterns.FourthArgVariable, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Literals.IconPatterns.FifthArgVariable, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Literals.IconPatterns.SixthArgVariable, exp.car));
      exp = exp.cdr;
      return cframe;
    }
    else return KStream.theEmptyStream;
  }
}
}
