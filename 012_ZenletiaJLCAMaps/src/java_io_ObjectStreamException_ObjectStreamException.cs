/*
 * Matches the call's arguments against m20458 and rewrites the matched expression according to its
 * shape. z125639 tries the two-argument z120477 form, then the one-argument z120477 form, then a
 * catch-all, in that order. Each matcher returns a frame of bindings, or KStream.theEmptyStream on
 * failure. A successful frame is adjoined to the environment so the result expression can look up
 * the bound names.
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
  public class java_io_ObjectStreamException_ObjectStreamException : ClosureAtom {
  /// <summary>
  /// creates a closure atom with an environment
  /// </summary>
  /// <param name="env">environment</param>
  public java_io_ObjectStreamException_ObjectStreamException (Environment env) : base (env) { }

  /// <summary>
  /// apply the closure atom starting from compound
  /// </summary>
  /// <param name="args">parameters for the closure</param>
  /// <param name="exp">body to evaluate</param>
  public override Flowable
  apply(Compound args, Flowable exp, Globals globals) 
  {

    Environment matchedEnv = null;
// The returned environment holds the argument list under m20458; z125639 reads it back and matches
// its head.
matchedEnv = MUtils.mmpat(xxxx.m20458, args, env);
    return z125639(matchedEnv, globals);
  }


  public Flowable
  z125639(Environment env, Globals globals) 
  {

    Sexp expr = env.lookupVariable(xxxx.m20458).getHead();
    Flowable result = null;

    Frame cframe = PairFrame.nil;
    // Both forms test the same functor, so arity alone decides which rewrite runs. For (z120477 a
    // b) the frame binds z120471 to a and z120529 to b. b then goes through m20488 and m20528 into
    // the list passed to m20526, and that result is passed to z120525.
    if((result = z125641(expr, cframe, env, globals)) != KStream.theEmptyStream)
    {
      env = env.adjoin(result.getHead() as Frame);
      // Argument lists are built by crossing each result with Compound.consFunc onto Compound.nil.
      // z120529 resolves only through the frame adjoined on the line above.
      return env.lookupVariable(xxxx.z120525).apply(env.lookupVariable(xxxx.m20526).apply(env.lookupVariable(xxxx.z120527).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m20528).apply(env.lookupVariable(xxxx.m20488).apply(env.lookupVariable(xxxx.z120529).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
    }
    else if((result = z125643(expr, cframe, env, globals)) != KStream.theEmptyStream)
    {
      env = env.adjoin(result.getHead() as Frame);
      // Same shape as the two-argument rewrite, except that m20528 is called with no arguments,
      // since this form binds no z120529.
      return env.lookupVariable(xxxx.z120525).apply(env.lookupVariable(xxxx.m20526).apply(env.lookupVariable(xxxx.z120527).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m20528).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
    }
    else if((result = m25644(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
      env = env.adjoin(result.getHead() as Frame);
      return Compound.nil;
    }
    return Globals.FALSE;
  }


  public Flowable
  m25644(Sexp expr, Frame cframe, Environment env, Globals globals) 
  {

    return cframe;
  }


  public Flowable
  z125643(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {

    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z120477)) != null)
    {
      return m25642((exp as Compound).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }


  public Flowable
  m25642(Compound exp, Frame cframe, Environment env, Globals globals) 
  {

    // Accepts exactly one argument: (x) binds z120471 to x, while () or (x y) yield the empty
    // stream.
    if(exp != Compound.nil && exp.cdr == Compound.nil)
    {
      cframe = cframe.addBinding(new Binding(xxxx.z120471, exp.car));
      return cframe;
    }
    return KStream.theEmptyStream;
  }


  public Flowable
  z125641(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {

    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z120477)) != null)
    {
      return m25640((exp as Compound).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }


  public Flowable
  m25640(Compound exp, Frame cframe, Environment env, Globals globals) 
  {

    // Needs exactly two arguments: for (a b), z120471 is bound to a, then, after stepping to the
    // tail, z120529 is bound to b. Any other length fails.
    if(exp.Length() == 2)
    {
      cframe = cframe.addBinding(new Binding(xxxx.z120471, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(xxxx.z120529, exp.car));
      exp = exp.cdr;
      return cframe;
    }
    return KStream.theEmptyStream;
  }


}

}
