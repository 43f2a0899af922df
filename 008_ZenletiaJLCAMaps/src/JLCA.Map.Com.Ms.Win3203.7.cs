/*
 * Defines three closure atoms for the Kablok evaluator, each acting as a one-rule function. A call
 * runs apply and then EvaluateRules. EvaluateRules takes the head of the bound argument, and
 * MatchFunctor checks it against a functor symbol. BindArguments then places the functor's
 * arguments in a new frame, and ApplyRule runs in the environment extended by that frame.
 * ApplyRule forces a side call to completion, then builds and returns a nested call whose callees
 * are looked up in the environment. The first two classes share every step except one constant;
 * the third matches another functor with one argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// Closure over the environment it is built with; the names ApplyRule looks up must resolve there
/// or in the frame BindArguments adds.
/// </summary>
public class com_ms_win32_MIDIPROPTEMPO_cbStruct : ClosureAtom {
  public com_ms_win32_MIDIPROPTEMPO_cbStruct (Kablok.Runtime.evaluator.environments.Environment env) : base (env)
  {
  }

  /// <summary>
  /// MUtils.mmpat matches args against the pattern variable m12756 in the captured environment, and
  /// the environment it returns is the only state passed on to EvaluateRules.
  /// </summary>
  public override Flowable apply (Compound args, Flowable exp, Globals globals)
  {
    Kablok.Runtime.evaluator.environments.Environment callEnv = null;
    callEnv = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
    return EvaluateRules (callEnv, globals);
  }

  /// <summary>
  /// Tries the functor rule first, then the fallback, and turns whichever succeeds into the call's
  /// result.
  /// </summary>
  public Flowable EvaluateRules (Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    // Only the head of the value bound to m12756 is examined by the matchers below.
    Sexp tmpexpr = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead ();
    Flowable fl = null;
    Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // MatchFunctor returns either a frame holding the functor's arguments or
    // KStream.theEmptyStream, and failure is detected by reference comparison with that singleton.
    if ((fl = MatchFunctor (tmpexpr, cframe, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead ());
      return ApplyRule (env, globals);
      }
    else if ((fl = MatchFallback (tmpexpr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
      // Reached only when the functor match fails and MatchFallback returns something other than
      // the empty stream. Since MatchFallback hands back the frame it was given, this depends on
      // PairFrame.nil not being that stream.
      env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead ());
      // The fallback yields Compound.nil without running the rule body; Globals.FALSE below is
      // returned only when both matches give the empty stream.
      return Compound.nil;
      }
    else
      return Globals.FALSE;
  }

  /// <summary>
  /// Accepts any expression and returns cframe unchanged, so the fallback adds no bindings.
  /// </summary>
  public Flowable MatchFallback (Sexp expr, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {    return cframe;
  }


  /// <summary>
  /// Runs after BindArguments has put the functor's two arguments into the environment.
  /// </summary>
  public Flowable ApplyRule (Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    // Applies z112761 to a one-element list holding the value of m17574 and forces every solution
    // of the resulting stream. The result is dropped, so this call runs only for its effects,
    // before the returned call is built.
    env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply (
      env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17574).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
      (Flowable) null, globals).forceAllSolutions ();
    // Returns z112763 applied to two arguments: z112779 applied to the first bound argument
    // (z112773), and the constant z117585. Argument lists are formed by joining values with
    // Compound.consFunc onto Compound.nil, so a value v becomes (v).
    return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply (
      env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply (
        env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
        (Flowable) null, globals).cross ((InternalFunction) Compound.consFunc,
          ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117585).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),
      (Flowable) null, globals);
  }

  /// <summary>
  /// WfeHelper.wfeFunctorCheckExpression gives a non-null expression only when exp passes the check
  /// against functor z112777. Its cdr, the argument list after the functor, then goes to
  /// BindArguments.
  /// </summary>
  public Flowable MatchFunctor (Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
      return BindArguments (((Compound) exp).cdr, cframe, env, globals);
    else
      return KStream.theEmptyStream;
  }

  /// <summary>
  /// Requires exactly two arguments. For (z112777 a b), the cdr (a b) has length 2, so a is bound
  /// to z112773 and b to m12774; (a) or (a b c) yields the empty stream.
  /// </summary>
  public Flowable BindArguments (Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {    if (exp.Length () == 2) {
      // Bindings are added to the frame passed in, which EvaluateRules seeds with PairFrame.nil,
      // so each match starts with no earlier bindings.
      cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
      exp = exp.cdr;
      return cframe;
      }
    else
      return KStream.theEmptyStream;
  }
}

/// <summary>
/// Same matching and binding as the class above, including functor z112777 and the two-argument
/// shape. Only the constant in the returned call differs, so both classes accept identical input.
/// </summary>
public class com_ms_win32_MIDIPROPTEMPO_dwTempo : ClosureAtom {
  public com_ms_win32_MIDIPROPTEMPO_dwTempo (Kablok.Runtime.evaluator.environments.Environment env) : base (env)
  {
  }

  public override Flowable apply (Compound args, Flowable exp, Globals globals)
  {
    Kablok.Runtime.evaluator.environments.Environment callEnv = null;
    callEnv = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
    return EvaluateRules (callEnv, globals);
  }

  /// <summary>
  /// Same order as in the class above: functor match, then the pass-through fallback, then
  /// Globals.FALSE.
  /// </summary>
  public Flowable EvaluateRules (Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    Sexp tmpexpr = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead ();
    Flowable fl = null;
    Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if ((fl = MatchFunctor (tmpexpr, cframe, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead ());
      return ApplyRule (env, globals);
      }
    else if ((fl = MatchFallback (tmpexpr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead ());
      return Compound.nil;
      }
    else
      return Globals.FALSE;
  }

  public Flowable MatchFallback (Sexp expr, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {    return cframe;
  }


  /// <summary>
  /// The side call to z112761 on the value of m17574 is forced to completion first, exactly as in
  /// the class above.
  /// </summary>
  public Flowable ApplyRule (Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply (
      env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17574).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
      (Flowable) null, globals).forceAllSolutions ();
    // Returns z112763 applied to z112779 of the first bound argument and the constant z115873,
    // where the class above passes z117585.
    return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply (
      env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply (
        env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
        (Flowable) null, globals).cross ((InternalFunction) Compound.consFunc,
          ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115873).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),
      (Flowable) null, globals);
  }

  public Flowable MatchFunctor (Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
      return BindArguments (((Compound) exp).cdr, cframe, env, globals);
    else
      return KStream.theEmptyStream;
  }

  /// <summary>
  /// Needs exactly two arguments; a head of the form (z112777 a b) binds a to z112773 and b to
  /// m12774.
  /// </summary>
  public Flowable BindArguments (Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {    if (exp.Length () == 2) {
      cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
      exp = exp.cdr;
      return cframe;
      }
    else
      return KStream.theEmptyStream;
  }
}

/// <summary>
/// Matches functor z112789 with exactly one argument and builds a deeper nested call from values
/// looked up in the environment. The argument is bound to m12774, the name the other two classes
/// use for their second argument.
/// </summary>
public class com_ms_win32_MIDIPROPTEMPO_MIDIPROPTEMPO : ClosureAtom {
  public com_ms_win32_MIDIPROPTEMPO_MIDIPROPTEMPO (Kablok.Runtime.evaluator.environments.Environment env) : base (env)
  {
  }

  public override Flowable apply (Compound args, Flowable exp, Globals globals)
  {
    Kablok.Runtime.evaluator.environments.Environment callEnv = null;
    callEnv = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
    return EvaluateRules (callEnv, globals);
  }

  /// <summary>
  /// Dispatch is identical to the other classes; only MatchFunctor and BindArguments decide which
  /// heads reach ApplyRule.
  /// </summary>
  public Flowable EvaluateRules (Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    Sexp tmpexpr = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead ();
    Flowable fl = null;
    Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if ((fl = MatchFunctor (tmpexpr, cframe, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead ());
      return ApplyRule (env, globals);
      }
    else if ((fl = MatchFallback (tmpexpr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl.getHead ());
      return Compound.nil;
      }
    else
      return Globals.FALSE;
  }

  public Flowable MatchFallback (Sexp expr, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {    return cframe;
  }


  public Flowable ApplyRule (Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {
    // Same forced side call as in the other classes, completed before any part of the returned
    // expression is evaluated.
    env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply (
      env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17574).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
      (Flowable) null, globals).forceAllSolutions ();
    // Evaluated inside out: a = z112765 applied to no arguments, b = m12764(a), c = z112763(b,
    // z117575), d = m12792(c, z112793()), and the result is z112791(d). C# evaluates a receiver
    // before its arguments, so z112765 is called before z112793.
    return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply (
      env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply (
        env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply (
          env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply (
            env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply ((Compound) Compound.nil, (Flowable) null, globals).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
            (Flowable) null, globals).cross ((InternalFunction) Compound.consFunc,
              ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117575).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),
          (Flowable) null, globals).cross ((InternalFunction) Compound.consFunc,
            env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply ((Compound) Compound.nil, (Flowable) null, globals).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),
        (Flowable) null, globals).cross ((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
      (Flowable) null, globals);
  }

  /// <summary>
  /// Accepts exactly one argument: the list must be non-empty with Compound.nil as its cdr. For
  /// (z112789 a), a is bound to m12774; () or (a b) give the empty stream.
  /// </summary>
  public Flowable BindArguments (Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {    if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
      cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) exp.car));
      return cframe;
      }
    else
      return KStream.theEmptyStream;
  }

  /// <summary>
  /// Same check as the other classes but against functor z112789; a failed check returns the empty
  /// stream without calling BindArguments.
  /// </summary>
  public Flowable MatchFunctor (Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
  {    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
      return BindArguments (((Compound) exp).cdr, cframe, env, globals);
    else
      return KStream.theEmptyStream;
  }
}
}
