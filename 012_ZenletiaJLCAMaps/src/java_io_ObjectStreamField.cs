/*
 * Matches the call's arguments against m20458 and, when a matcher accepts, returns the result of
 * calling m24404 with no arguments. Both matchers accept any expression by returning the frame
 * they are given, without adding bindings. Globals.FALSE is returned only if that frame compares
 * equal to KStream.theEmptyStream.
 */
using System;
using System.Linq;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx;

namespace Zenletia.JLCA.Maps {
  public class java_io_ObjectStreamField : ClosureAtom {
  /// <summary>
  /// creates a closure atom with an environment
  /// </summary>
  /// <param name="env">environment</param>
  public java_io_ObjectStreamField (Environment env) : base (env) { }

  /// <summary>
  /// apply the closure atom starting from compound
  /// </summary>
  /// <param name="args">parameters for the closure</param>
  /// <param name="exp">body to evaluate</param>
  public override Flowable
  apply(Compound args, Flowable exp, Globals globals) 
  {

    Environment matchedEnv = null;
// The resulting environment holds the argument list under m20458, which z125649 reads back as its
// subject expression.
matchedEnv = MUtils.mmpat(xxxx.m20458, args, env);
    return z125649(matchedEnv, globals);
  }


  public Flowable
  z125649(Environment env, Globals globals) 
  {

    Sexp expr = env.lookupVariable(xxxx.m20458).getHead();
    Flowable result = null;

    Frame cframe = PairFrame.nil;
    // m25650 binds nothing, so adjoining its frame adds no names, and m24404 is resolved from the
    // environment built by apply.
    if((result = m25650(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
      env = env.adjoin(result.getHead() as Frame);
      return env.lookupVariable(xxxx.m24404).apply(Compound.nil, null, globals);
    }
    else if((result = z125651(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
      env = env.adjoin(result.getHead() as Frame);
      return Compound.nil;
    }
    return Globals.FALSE;
  }


  public Flowable
  z125651(Sexp expr, Frame cframe, Environment env, Globals globals) 
  {

    return cframe;
  }


  /// <summary>
  /// Returns the incoming frame unchanged, accepting any expression without adding bindings.
  /// </summary>
  public Flowable
  m25650(Sexp expr, Frame cframe, Environment env, Globals globals) 
  {

    return cframe;
  }


}

}
