/*
 * Pattern matchers for s-expressions, built as chains of small methods that pass a Frame of
 * bindings along and return either that frame or KStream.theEmptyStream for no match. An entry
 * method checks the expression's head with WfeHelper.wfeFunctorCheckExpression and passes on only
 * the argument list. An argument step checks the count and binds arguments by name into the frame.
 * A guard step adjoins the frame to the environment, calls a looked-up function on the bound
 * value, and keeps the frame unless that call yields false. Several chains are identical except
 * for the head, the argument matcher or the constant the guard uses, so a change to one usually
 * needs its twins checked.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps{
public partial class java_io_PrintWriter_print : ClosureAtom {

/// <summary>
/// Matches anything: it returns the incoming frame unchanged, so a caller sees success with no new
/// bindings.
/// </summary>
public Flowable z126955(Sexp expr, Frame cframe, Environment env,
        Globals globals) {
        return cframe;
      }

/// <summary>
/// Entry for the one-argument form headed by xxxx.m26752. The functor check returns the expression
/// when its head matches and null otherwise. On a match only the argument list (cdr) moves on, so
/// the head itself is never bound.
/// </summary>
public Flowable m26954(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
       pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26752)) != null) {
      return z126953(((Compound) exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// Accepts exactly one argument, meaning exp is non-nil and its tail is nil. For the list (a),
/// m26950 binds a and the resulting frame goes to the guard m26952. For () or (a b) the result is
/// the empty stream.
/// </summary>
public Flowable z126953(Compound exp, Frame cframe,
        Environment env, Globals globals) {
        if (exp!=Compound.nil && exp.cdr==Compound.nil) {
        return m26952(
        m26950(exp.car,cframe,env,globals),env,globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// An empty matchresult returns before any lookup. Otherwise the frame is adjoined to env so the
/// guard can see the new binding. The guard's result then decides the outcome: empty gives empty, a
/// single value other than Globals.FALSE returns the original frame, Globals.FALSE gives empty, and
/// a multi-valued result is flatmapped through internal function 26 with matchresult carried along.
/// </summary>
public Flowable m26952(Flowable matchresult, Environment env,
        Globals globals) {
    if (matchresult == KStream.theEmptyStream) {
      return KStream.theEmptyStream;
    } else {
        Flowable result = null;
        result = z126949(env.adjoin((Frame) matchresult),
        globals);
      if (result==KStream.theEmptyStream) {
        result = KStream.theEmptyStream;
      } else if (result.isSingletonStream()) {
      if (result!=Globals.FALSE) {
        result = matchresult;
      } else {
      result = KStream.theEmptyStream;
    }
      }
      else {
        result = result.flatmap(new GenericInternalFunction(this, 26, new object[] {matchresult}));
      }
      return result;
    }
  }

/// <summary>
/// Looks up z126803 in env and applies it to a two-element list built by cross with
/// Compound.consFunc and ending in nil. The list holds the value bound to m26802 and the result of
/// applying z126927 to the one-element list (xxxxx.z13921). For example, if the argument was foo,
/// the call receives (foo r), where r is that z126927 result.
/// </summary>
public Flowable z126949(Environment env, Globals globals) {
    return env
        .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803)
        .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802).cross(Compound.consFunc,
                                  env
                                      .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126927)
                                      .apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.z13921.cross(Compound.consFunc,
                                                                Compound.nil),
                                              null, globals).cross(
                                          Compound.consFunc, Compound.nil)),
            null, globals);
  }

/// <summary>
/// Binds the whole argument under m26802, which is the name the guard looks up, so renaming one
/// means renaming the other.
/// </summary>
public Flowable m26950(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
    cframe = cframe.addBinding(new Binding(
        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, exp));
    return cframe;
  }

/// <summary>
/// Entry for the form headed by xxxx.m26748, which needs at least one argument.
/// </summary>
public Flowable m26948(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
       pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748)) != null) {
      return z126947(((Compound) exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// Matches the first argument with m26942. Each frame it yields goes to internal function 25,
/// together with the remaining arguments, env and globals, so matching can continue. An empty
/// argument list fails at once.
/// </summary>
public Flowable z126947(Compound exp, Frame cframe,
        Environment env, Globals globals) {
    if (exp != Compound.nil) {
        return m26942(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[] {exp.cdr, env, globals}));
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// Has the same one-argument shape as z126953 but feeds m26944 and the guard m26946.
/// </summary>
public Flowable m26940(Compound exp, Frame cframe,
        Environment env, Globals globals) {
        if (exp!=Compound.nil && exp.cdr==Compound.nil) {
        return m26946(
        m26944(exp.car,cframe,env,globals),env,globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// Twin of m26952 that uses guard z126943 and sends a multi-valued guard result through internal
/// function 24.
/// </summary>
public Flowable m26946(Flowable matchresult, Environment env,
        Globals globals) {
    if (matchresult == KStream.theEmptyStream) {
      return KStream.theEmptyStream;
    } else {
        Flowable result = null;
        result = z126943(env.adjoin((Frame) matchresult),
        globals);
      if (result==KStream.theEmptyStream) {
        result = KStream.theEmptyStream;
      } else if (result.isSingletonStream()) {
      if (result!=Globals.FALSE) {
        result = matchresult;
      } else {
      result = KStream.theEmptyStream;
    }
      }
      else {
        result = result.flatmap(new GenericInternalFunction(this, 24, new object[] {matchresult}));
      }
      return result;
    }
  }

/// <summary>
/// Makes the same call as z126949, including the constant xxxxx.z13921, so both guards answer alike
/// for the same binding.
/// </summary>
public Flowable z126943(Environment env, Globals globals) {
    return env
        .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803)
        .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802).cross(Compound.consFunc,
                                  env
                                      .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126927)
                                      .apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.z13921.cross(Compound.consFunc,
                                                                Compound.nil),
                                              null, globals).cross(
                                          Compound.consFunc, Compound.nil)),
            null, globals);
  }

/// <summary>
/// Binds the argument under m26802 exactly as m26950 does.
/// </summary>
public Flowable m26944(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
    cframe = cframe.addBinding(new Binding(
        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, exp));
    return cframe;
  }

/// <summary>
/// Matches an element headed by xxxx.z126745 and hands its arguments to z126941.
/// </summary>
public Flowable m26942(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
       pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126745)) != null) {
      return z126941(((Compound) exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// Requires exactly two arguments. For (x y) it binds z126741 to x and m26742 to y. Each addBinding
/// result replaces cframe, so the returned frame holds both bindings. Any other length gives the
/// empty stream.
/// </summary>
public Flowable z126941(Compound exp, Frame cframe,
        Environment env, Globals globals) {
    if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(
        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126741, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(
        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26742, exp.car));
        exp = exp.cdr;
        return cframe;
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// Second entry on the m26752 head, with the same shape as m26954. It differs only in the guard
/// reached through m26938, which uses xxxxx.m880.
/// </summary>
public Flowable z126939(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
       pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26752)) != null) {
      return m26938(((Compound) exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// Checks for exactly one argument, binds it through z126935, then runs the guard step z126937; any
/// other count fails.
/// </summary>
public Flowable m26938(Compound exp, Frame cframe,
        Environment env, Globals globals) {
        if (exp!=Compound.nil && exp.cdr==Compound.nil) {
        return z126937(
        z126935(exp.car,cframe,env,globals),env,globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// Twin of m26952 that uses guard m26934 and sends a multi-valued guard result through internal
/// function 23.
/// </summary>
public Flowable z126937(Flowable matchresult, Environment env,
        Globals globals) {
    if (matchresult == KStream.theEmptyStream) {
      return KStream.theEmptyStream;
    } else {
        Flowable result = null;
        result = m26934(env.adjoin((Frame) matchresult),
        globals);
      if (result==KStream.theEmptyStream) {
        result = KStream.theEmptyStream;
      } else if (result.isSingletonStream()) {
      if (result!=Globals.FALSE) {
        result = matchresult;
      } else {
      result = KStream.theEmptyStream;
    }
      }
      else {
        result = result.flatmap(new GenericInternalFunction(this, 23, new object[] {matchresult}));
      }
      return result;
    }
  }

/// <summary>
/// Same call as z126949, except that the constant passed to z126927 is xxxxx.m880 rather than
/// xxxxx.z13921.
/// </summary>
public Flowable m26934(Environment env, Globals globals) {
    return env
        .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803)
        .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802).cross(Compound.consFunc,
                                  env
                                      .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126927)
                                      .apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m880.cross(Compound.consFunc,
                                                                Compound.nil),
                                              null, globals).cross(
                                          Compound.consFunc, Compound.nil)),
            null, globals);
  }

/// <summary>
/// Binds the argument under m26802, the name m26934 reads back.
/// </summary>
public Flowable z126935(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
    cframe = cframe.addBinding(new Binding(
        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, exp));
    return cframe;
  }

/// <summary>
/// Second entry on the m26748 head; its first argument is matched by m26926 rather than m26942.
/// </summary>
public Flowable z126933(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
       pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26748)) != null) {
      return m26932(((Compound) exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// Same flow as z126947: m26926 matches the first argument and internal function 22 continues with
/// the rest. An empty list fails.
/// </summary>
public Flowable m26932(Compound exp, Frame cframe,
        Environment env, Globals globals) {
    if (exp != Compound.nil) {
        return m26926(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[] {exp.cdr, env, globals}));
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// Checks for exactly one argument, then binds it with z126929 and runs the guard step z126931.
/// </summary>
public Flowable m26924(Compound exp, Frame cframe,
        Environment env, Globals globals) {
        if (exp!=Compound.nil && exp.cdr==Compound.nil) {
        return z126931(
        z126929(exp.car,cframe,env,globals),env,globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

/// <summary>
/// Twin of m26952 that uses guard m26928 and sends a multi-valued guard result through internal
/// function 21.
/// </summary>
public Flowable z126931(Flowable matchresult, Environment env,
        Globals globals) {
    if (matchresult == KStream.theEmptyStream) {
      return KStream.theEmptyStream;
    } else {
        Flowable result = null;
        result = m26928(env.adjoin((Frame) matchresult),
        globals);
      if (result==KStream.theEmptyStream) {
        result = KStream.theEmptyStream;
      } else if (result.isSingletonStream()) {
      if (result!=Globals.FALSE) {
        result = matchresult;
      } else {
      result = KStream.theEmptyStream;
    }
      }
      else {
        result = result.flatmap(new GenericInternalFunction(this, 21, new object[] {matchresult}));
      }
      return result;
    }
  }

/// <summary>
/// Uses xxxxx.m880 like m26934, so those two guards agree for the same binding.
/// </summary>
public Flowable m26928(Environment env, Globals globals) {
    return env
        .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126803)
        .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802).cross(Compound.consFunc,
                                  env
                                      .lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.z126927)
                                      .apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxxx.m880.cross(Compound.consFunc,
                                                                Compound.nil),
                                              null, globals).cross(
                                          Compound.consFunc, Compound.nil)),
            null, globals);
  }

/// <summary>
/// Binds the argument under m26802 for the guard m26928 to read.
/// </summary>
public Flowable z126929(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
    cframe = cframe.addBinding(new Binding(
        pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq.xxxx.m26802, exp));
    return cframe;
  }
 } 
}
