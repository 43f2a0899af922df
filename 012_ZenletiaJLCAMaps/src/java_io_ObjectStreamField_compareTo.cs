/*
 * Matches the call's arguments against m20458 and picks one of three results by the shape of the
 * matched expression. z125661 accepts (z120477 (m20474 a b) c): it matches the inner m20474 form
 * first, then matches the remaining argument through flatmap and call with label 0. On success it
 * calls m24404 with no arguments. z125663 accepts (z120497 c) and calls m20498 with no arguments.
 * m25664 returns its frame unchanged, yielding Compound.nil.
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
  public class java_io_ObjectStreamField_compareTo : ClosureAtom {
  /// <summary>
  /// creates a closure atom with an environment
  /// </summary>
  /// <param name="env">environment</param>
  public java_io_ObjectStreamField_compareTo (Environment env) : base (env) { }

  /// <summary>
  /// apply the closure atom starting from compound
  /// </summary>
  /// <param name="args">parameters for the closure</param>
  /// <param name="exp">body to evaluate</param>
  public override Flowable
  apply(Compound args, Flowable exp, Globals globals) 
  {

    Environment matchedEnv = null;
matchedEnv = MUtils.mmpat(xxxx.m20458, args, env);
    return m25656(matchedEnv, globals);
  }


  public Flowable
  m25656(Environment env, Globals globals) 
  {

    Sexp expr = env.lookupVariable(xxxx.m20458).getHead();
    Flowable result = null;

    Frame cframe = PairFrame.nil;
    // The order is: the nested z120477 form, then z120497, then the catch-all. A match's bindings
    // are adjoined before the chosen function is looked up.
    if((result = z125661(expr, cframe, env, globals)) != KStream.theEmptyStream)
    {
      env = env.adjoin(result.getHead() as Frame);
      return env.lookupVariable(xxxx.m24404).apply(Compound.nil, null, globals);
    }
    else if((result = z125663(expr, cframe, env, globals)) != KStream.theEmptyStream)
    {
      env = env.adjoin(result.getHead() as Frame);
      return env.lookupVariable(xxxx.m20498).apply(Compound.nil, null, globals);
    }
    else if((result = m25664(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    {
      env = env.adjoin(result.getHead() as Frame);
      return Compound.nil;
    }
    return Globals.FALSE;
  }


  public Flowable
  m25664(Sexp expr, Frame cframe, Environment env, Globals globals) 
  {

    return cframe;
  }


  public Flowable
  z125663(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {

    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z120497)) != null)
    {
      return m25662((exp as Compound).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }


  public Flowable
  m25662(Compound exp, Frame cframe, Environment env, Globals globals) 
  {

    if(exp != Compound.nil && exp.cdr == Compound.nil)
    {
      cframe = cframe.addBinding(new Binding(xxxx.z120529, exp.car));
      return cframe;
    }
    return KStream.theEmptyStream;
  }


  public Flowable
  z125661(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {

    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z120477)) != null)
    {
      return m25660((exp as Compound).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }


  public Flowable
  m25660(Compound exp, Frame cframe, Environment env, Globals globals) 
  {

    if(exp != Compound.nil)
    {
      // Each frame from matching the first argument is passed to call with label 0, along with the
      // remaining arguments, environment and globals. The m20470 and z120471 bindings therefore
      // carry into z125657, which adds z120529.
      Flowable car = z125659(exp.car, cframe, env, globals);
      return car.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
    }
    return KStream.theEmptyStream;
  }


  public Flowable
  z125657(Compound exp, Frame cframe, Environment env, Globals globals) 
  {

    // Needs exactly one remaining argument: for (c) it binds z120529 to c. () or (c d) give the
    // empty stream.
    if(exp != Compound.nil && exp.cdr == Compound.nil)
    {
      cframe = cframe.addBinding(new Binding(xxxx.z120529, exp.car));
      return cframe;
    }
    return KStream.theEmptyStream;
  }


  public Flowable
  z125659(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {

    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m20474)) != null)
    {
      return m25658((exp as Compound).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }


  public Flowable
  m25658(Compound exp, Frame cframe, Environment env, Globals globals) 
  {

    // For (m20474 a b) the tail (a b) has length 2, so m20470 is bound to a and z120471 to b. Any
    // other count fails.
    if(exp.Length() == 2)
    {
      cframe = cframe.addBinding(new Binding(xxxx.m20470, exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(xxxx.z120471, exp.car));
      exp = exp.cdr;
      return cframe;
    }
    return KStream.theEmptyStream;
  }


  public override
  Flowable call(int label, Object[] state, Sexp arg) 
  {
    Flowable retval = null;
    switch (label)
    {
      // The state array is read in the order built in m25660: remaining arguments, environment,
      // globals. The frame arrives as arg.
      case 0 : retval = z125657((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
    }
    // Labels other than 0 leave retval null.
    return retval;
  }

}

}
