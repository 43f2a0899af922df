/*
 * Three closures that each take an argument list, bind it under one pattern variable, and match
 * the head of that binding. On a match, each runs a body that calls functions looked up in the
 * environment and returns what the last call produces. The plain winj closure's matcher hands back
 * the frame it was given. The two job closures instead require the head to pass a functor check
 * against z125019 and to carry exactly two arguments, which they bind before the body runs. Every
 * body forces one call for its effects, the job bodies force a second on their first argument, and
 * the final call gets a fixed key that differs per class.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// Matches no structure of its own, since MatchSubject only returns the frame it receives, so its
/// body runs unless that frame is the empty stream.
/// </summary>
public class com_ms_win32_winj : ClosureAtom {
  public com_ms_win32_winj(Environment env) : base(env) { }
  /// <summary>
  /// mmpat binds args to the pattern variable m24998 in a frame over env, and Evaluate works only
  /// from that frame.
  /// </summary>
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    Environment frame = null;
    frame = MUtils.mmpat(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m24998, args, env);
    return Evaluate(frame, globals);
  }
  public Flowable Evaluate(Environment env, Globals globals) {
    // Only the head of the bound value is matched; the rest of the argument list is not inspected
    // here.
    Sexp last = env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m24998).getHead();
    Flowable x = null;
    Frame cframe = PairFrame.nil;
    // The empty stream marks a failed match and is compared by reference. On success, the head of
    // the result is the frame of new bindings, which is adjoined to env so the body can look them
    // up.
    if (!ReferenceEquals(x = MatchSubject(last, PairFrame.nil, env, globals), KStream.theEmptyStream)) {
      env = env.adjoin((Frame)x.getHead());
      return EvaluateBody(env, globals);
    } else if (!ReferenceEquals(x = MatchAlternative(last, PairFrame.nil, env, globals), KStream.theEmptyStream)) {
      env = env.adjoin((Frame)x.getHead());
      return Compound.nil;
    } else return Globals.FALSE;
  }
  public Flowable MatchAlternative(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
  public Flowable EvaluateBody(Environment env, Globals globals) {
  // forceAllSolutions drives this call to completion for its effects before the result is built;
  // its value is discarded.
  env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125003).apply(env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m25004).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
  
  // Calls z125007 with no arguments and passes its result, wrapped via cross and consFunc, to
  // m25006. z125005 then gets a list of that result and the fixed key m25008, and its result is
  // returned.
  return
env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125005).apply(env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m25006).apply(env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125007).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.SymbolKeys.KeyHolder.m25008).cross(Compound.consFunc, Compound.nil)), null, globals);
  }
  /// <summary>
  /// Returns its frame unchanged, so the match succeeds whenever the frame passed in is not the
  /// empty stream.
  /// </summary>
  public Flowable MatchSubject(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
}
/// <summary>
/// Same flow as the plain closure, but the head must pass the functor check with two arguments, and
/// the body passes the first of them to z125021.
/// </summary>
public class com_ms_win32_winj_JOB_ACCESS_ADMINISTER : ClosureAtom {
  public com_ms_win32_winj_JOB_ACCESS_ADMINISTER(Environment env) : base(env) { }
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    Environment frame = null;
    frame = MUtils.mmpat(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m24998, args, env);
    return Evaluate(frame, globals);
  }
  public Flowable Evaluate(Environment env, Globals globals) {
    Sexp last = env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m24998).getHead();
    Flowable x = null;
    Frame cframe = PairFrame.nil;
    if (!ReferenceEquals(x = MatchHead(last, PairFrame.nil, env, globals), KStream.theEmptyStream)) {
      env = env.adjoin((Frame)x.getHead());
      return EvaluateBody(env, globals);
    } else if (!ReferenceEquals(x = MatchAlternative(last, PairFrame.nil, env, globals), KStream.theEmptyStream)) {
      env = env.adjoin((Frame)x.getHead());
      return Compound.nil;
    } else return Globals.FALSE;
  }
  public Flowable MatchAlternative(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
  public Flowable EvaluateBody(Environment env, Globals globals) {
  env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125003).apply(env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m25004).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
  // z125015 is the first argument bound by BindArguments, so this step relies on MatchHead having
  // succeeded.
  env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125021).apply(env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125015).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
  // The fixed key m25022 is the only thing that sets this result apart from the sibling closures.
  return
env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125005).apply(env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m25006).apply(env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125007).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.SymbolKeys.KeyHolder.m25022).cross(Compound.consFunc, Compound.nil)), null, globals);
  }
  public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
    // wfeFunctorCheckExpression returns null when the functor check fails; otherwise the arguments
    // after the functor, the cdr, are bound.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125019)) != null) return BindArguments(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
  }
  public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Example: arguments (a b) bind z125015 to a and m25016 to b. Arguments (a) or (a b c) give
    // the empty stream, so Evaluate moves on to MatchAlternative.
    if (exp.Length() == 2) {
      cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125015, (Flowable)exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m25016, (Flowable)exp.car));
      exp = exp.cdr;
      
      return cframe;
      }
    else return KStream.theEmptyStream;
  }
}
/// <summary>
/// Matches and binds exactly as the JOB_ACCESS_ADMINISTER closure does; only the key m25032 passed
/// to the final call differs.
/// </summary>
public class com_ms_win32_winj_JOB_CONTROL_CANCEL : ClosureAtom {
  public com_ms_win32_winj_JOB_CONTROL_CANCEL(Environment env) : base(env) { }
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    Environment frame = null;
    frame = MUtils.mmpat(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m24998, args, env);
    return Evaluate(frame, globals);
  }
  public Flowable Evaluate(Environment env, Globals globals) {
    Sexp last = env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m24998).getHead();
    Flowable x = null;
    Frame cframe = PairFrame.nil;
    if (!ReferenceEquals(x = MatchHead(last, PairFrame.nil, env, globals), KStream.theEmptyStream)) {
      env = env.adjoin((Frame)x.getHead());
      return EvaluateBody(env, globals);
    } else if (!ReferenceEquals(x = MatchAlternative(last, PairFrame.nil, env, globals), KStream.theEmptyStream)) {
      env = env.adjoin((Frame)x.getHead());
      return Compound.nil;
    } else return Globals.FALSE;
  }
  public Flowable MatchAlternative(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
  public Flowable EvaluateBody(Environment env, Globals globals) {
  env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125003).apply(env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m25004).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
  // Runs after the first forced call, on the first bound argument, and its value is discarded.
  env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125021).apply(env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125015).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
  return
env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125005).apply(env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m25006).apply(env.lookupVariable(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125007).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.SymbolKeys.KeyHolder.m25032).cross(Compound.consFunc, Compound.nil)), null, globals);
  }
  public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125019)) != null) return BindArguments(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
  }
  public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
    // The length check comes before any binding, so a partial frame is never returned.
    if (exp.Length() == 2) {
      cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.z125015, (Flowable)exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.SymbolKeys.RuleSymbols.m25016, (Flowable)exp.car));
      exp = exp.cdr;
      
      return cframe;
      }
    else return KStream.theEmptyStream;
  }
}
 }
