/*
 * Matches an assignment-expression s-expression against twelve assignment-operator forms and, for
 * a form that fits, yields a frame binding that form's two operands. The entry point smatch starts
 * from the empty frame and calls MatchAssignment. MatchAssignment tries the plus-assign form at
 * once and chains the other eleven forms lazily through promises, whose integer labels are
 * dispatched by call. Each label runs one form and defers the next lower label, so the forms are
 * tried in this order: plus, minus, multiply, divide, modulo, shift-left, shift-right, unsigned
 * shift-right, plain assign, bit-and, bit-or, bit-xor. Every form checks its operator head first
 * and then requires exactly two operands.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex {
/// <summary>
/// The constructor registers each instance in its environment under the same symbol it uses as its
/// type, so the evaluator can reach this matcher by that symbol. The instance is also the target of
/// every promise it creates, because each GenericPromise is built with this as its first argument
/// and call is this class's override.
/// </summary>
public class ArithmeticDefinitions : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
  /// <summary>
  /// Builds the whole stream of alternatives but runs only the plus-assign check eagerly. The other
  /// eleven forms run only when the promise with label 10 is forced. That promise runs minus-assign
  /// and defers label 9, which runs multiply-assign and defers label 8, and so on down to label 0.
  /// The result is a stream of zero or more frames, one frame for each form whose head and operand
  /// count both fit.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // The promise stores this entry frame together with exp, env and globals, so every deferred
    // form starts from the same bindings the plus-assign attempt received.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    // Yields a single frame when exp is a two-operand plus-assign form, and the empty stream
    // otherwise; either way the deferred forms are still interleaved after it.
    result = MatchPlusAssign(exp, cframe, env, globals);
    // The state array order, exp then frame then env then globals, must match the casts of
    // state[0] to state[3] in call. Label 10 is the highest case in call, so it heads the deferred
    // chain; renumbering a case without updating the label it defers would skip or repeat forms.
    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)10, new Object[]{ exp, savedFrame, env, globals}));
  }
  /// <summary>
  /// Reached only through label 0, the last link in the chain. Each Alternative wrapper gives call
  /// one method per label to invoke, and forwards its four arguments unchanged.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitXorAssignAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchBitXorAssign(exp, cframe, env, globals);
  }
  /// <summary>
  /// Reached through label 1; call interleaves its result with the promise for label 0, the bit-xor
  /// form.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitOrAssignAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchBitOrAssign(exp, cframe, env, globals);
  }
  /// <summary>
  /// Reached through label 2; call interleaves its result with the promise for label 1, the bit-or
  /// form.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitAndAssignAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchBitAndAssign(exp, cframe, env, globals);
  }
  /// <summary>
  /// Reached through label 3 and tried after every compound-assignment form except the three
  /// bitwise ones; call defers label 2 after it.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchAssign(exp, cframe, env, globals);
  }
  /// <summary>
  /// Reached through label 4; call defers label 3, plain assign, after it.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UnsignedShiftRightAssignAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchUnsignedShiftRightAssign(exp, cframe, env, globals);
  }
  /// <summary>
  /// Reached through label 5; call defers label 4, unsigned shift-right, after it.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ShiftRightAssignAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchShiftRightAssign(exp, cframe, env, globals);
  }
  /// <summary>
  /// Reached through label 6; call defers label 5, shift-right, after it.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ShiftLeftAssignAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchShiftLeftAssign(exp, cframe, env, globals);
  }
  /// <summary>
  /// Reached through label 7; call defers label 6, shift-left, after it.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ModuloAssignAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchModuloAssign(exp, cframe, env, globals);
  }
  /// <summary>
  /// Reached through label 8; call defers label 7, modulo-assign, after it.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DivideAssignAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchDivideAssign(exp, cframe, env, globals);
  }
  /// <summary>
  /// Reached through label 9; call defers label 8, divide-assign, after it.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MultiplyAssignAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchMultiplyAssign(exp, cframe, env, globals);
  }
  /// <summary>
  /// Reached through label 10, the promise built directly by MatchAssignment, so this is the first
  /// form tried lazily; call defers label 9 after it.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MinusAssignAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchMinusAssign(exp, cframe, env, globals);
  }
  /// <summary>
  /// Checks that exp is headed by the bit-xor-assign operator. A non-null return from
  /// wfeFunctorCheckExpression is stored back into exp and then cast to Compound, so a successful
  /// check has to hand back a compound. Taking cdr drops the operator and leaves only the operand
  /// list for the binder.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitXorAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BitXorAssignOperator)))
      return BindBitXorAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    // Any other head, including a different assignment operator, gives the empty stream, so this
    // form adds nothing when the chain interleaves it.
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Receives only the operand list. For example, the operand list (a b) has length 2, so LeftSide
  /// is bound to a and RightSide to b. The lists (a) and (a b c) fail the length test and give the
  /// empty stream, with no partial bindings.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitXorAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      // The left operand is bound before exp advances; swapping these two steps would bind the
      // second operand as LeftSide.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      // A frame is itself returned as the Flowable, which stands for exactly one successful match
      // carrying the two new bindings on top of the incoming frame.
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Same head-then-operands shape as the bit-xor check, but keyed on the bit-or-assign operator;
  /// exp is reused to hold the checked expression before its cdr is taken.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitOrAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BitOrAssignOperator)))
      return BindBitOrAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// The operand count is taken after the operator has been removed, so a length of 2 means the
  /// whole expression has three elements.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitOrAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      // Every binder uses the keys LeftSide and RightSide, so whatever consumes the frame reads
      // the same names regardless of which operator matched.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      // Nothing in the frame records which operator matched; only the operand bindings are added.
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Keyed on the bit-and-assign operator; when the head differs, control falls to the empty stream
  /// below without touching cframe.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitAndAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BitAndAssignOperator)))
      return BindBitAndAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Example with operands (flags mask): the frame gains LeftSide bound to flags, then RightSide
  /// bound to mask. Any other count yields the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitAndAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Keyed on the plain assign operator. It is handled exactly like the compound forms, so a plain
  /// assignment also needs exactly two operands.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.AssignOperator)))
      return BindAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// The operands are bound as they appear, without evaluating them; both sides are stored as
  /// s-expressions.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Keyed on the unsigned shift-right-assign operator; it is tried just before plain assign in the
  /// chain.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnsignedShiftRightAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.UnsignedShiftRightAssignOperator)))
      return BindUnsignedShiftRightAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Binds the shifted target as LeftSide and the shift amount as RightSide, in source order.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnsignedShiftRightAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Keyed on the shift-right-assign operator, which is distinct from the unsigned shift-right form
  /// checked by label 4.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftRightAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.ShiftRightAssignOperator)))
      return BindShiftRightAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Each binder reassigns its own cframe parameter, so the frame held by MatchAssignment for the
  /// deferred forms is not replaced by these additions.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftRightAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Keyed on the shift-left-assign operator.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShiftLeftAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.ShiftLeftAssignOperator)))
      return BindShiftLeftAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// An empty operand list has length 0 and takes the empty-stream branch, just like a
  /// single-operand list does.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindShiftLeftAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Keyed on the modulo-assign operator.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModuloAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.ModuloAssignOperator)))
      return BindModuloAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Binds the operands only, so a divisor of zero in RightSide is just an s-expression here and
  /// raises nothing at match time.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindModuloAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Keyed on the divide-assign operator.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivideAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.DivideAssignOperator)))
      return BindDivideAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Example with operands (x 2): LeftSide is bound to x and RightSide to 2, and the resulting
  /// frame is the single element of this form's stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDivideAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Keyed on the multiply-assign operator.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiplyAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.MultiplyAssignOperator)))
      return BindMultiplyAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Three operands, as in (x 2 3), fail the length test even though the head matched, so the form
  /// contributes nothing.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMultiplyAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Keyed on the minus-assign operator; its Alternative wrapper is the first form reached by
  /// forcing the promise with label 10.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.MinusAssignOperator)))
      return BindMinusAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Produces the same two bindings as the other binders; only the head check in its caller
  /// differs.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMinusAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// The only check that MatchAssignment calls directly, so it runs eagerly on every match attempt.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusAssign(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (null!=(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.PlusAssignOperator)))
      return BindPlusAssign(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// When this returns a frame, the plus-assign match is the first element available from
  /// MatchAssignment's stream, ahead of any deferred form.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPlusAssign(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp.Length()==2) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.LeftSide, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslatorSymbols.RightSide, exp.car));
      exp = exp.cdr;
      return cframe;
    } 
    else
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Dispatches the promises created in this class. The label picks one form, and the state array
  /// is cast back to the exp, frame, environment and globals that MatchAssignment or an earlier
  /// label stored. Each label from 1 to 10 interleaves its form with a fresh promise for the label
  /// one lower. A label outside 0 to 10 matches no case and returns null.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    switch (label){
      // Label 0 ends the chain, so bit-xor-assign is run without another promise.
      case 0:

        result = BitXorAssignAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
        break;
      // Label 1 runs bit-or-assign and defers label 0; forcing label 10 therefore reaches this
      // case only after nine earlier forms have each been deferred through.
      case 1:

        result = BitOrAssignAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)0, new Object[]{ (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
        break;
      // Label 2 runs bit-and-assign and defers label 1.
      case 2:

        result = BitAndAssignAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)1, new Object[]{ (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
        break;
      // Label 3 runs plain assign and defers label 2.
      case 3:

        result = AssignAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)2, new Object[]{ (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
        break;
      // Label 4 runs unsigned shift-right-assign and defers label 3.
      case 4:

        result = UnsignedShiftRightAssignAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)3, new Object[]{ (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
        break;
      // Label 5 runs shift-right-assign and defers label 4.
      case 5:

        result = ShiftRightAssignAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)4, new Object[]{ (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
        break;
      // Label 6 runs shift-left-assign and defers label 5.
      case 6:

        result = ShiftLeftAssignAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)5, new Object[]{ (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
        break;
      // Label 7 runs modulo-assign and defers label 6.
      case 7:

        result = ModuloAssignAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)6, new Object[]{ (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
        break;
      // Label 8 runs divide-assign and defers label 7.
      case 8:

        result = DivideAssignAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)7, new Object[]{ (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
        break;
      // Label 9 runs multiply-assign and defers label 8.
      case 9:

        result = MultiplyAssignAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)8, new Object[]{ (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
        break;
      // Label 10 is the label MatchAssignment builds. It runs minus-assign and defers label 9, and
      // the state is passed on with the same four entries in the same order.
      case 10:

        result = MinusAssignAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, (int)9, new Object[]{ (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
        break;
    }
    return result;
  }
  /// <summary>
  /// Sets the property's type symbol and stores the environment and globals. It then defines that
  /// same symbol in the environment with this instance as its value, which makes the matcher
  /// reachable through that environment as soon as it is constructed.
  /// </summary>
  public ArithmeticDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
    type = TranslatorSymbols.VjAssignmentExpression;
    env = e;
    globals = g;
    env.defineVariable(TranslatorSymbols.VjAssignmentExpression, this);
  }
  /// <summary>
  /// The env and globals parameters shadow the fields set by the constructor, so the values passed
  /// to smatch are the ones handed down to every form and stored in every promise.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    // Starting from PairFrame.nil means a successful frame carries only the LeftSide and RightSide
    // bindings added onto the empty frame, with nothing from an earlier match.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // The stream is returned as built; apart from plus-assign, the forms run only when a consumer
    // forces the deferred part.
    result = MatchAssignment(exp, emptyFrame, env, globals);
    return result;
  }
}
}
