/*
 * Two-clause pattern-matching closure matching the same m30 shape as the fRestore map, a compound
 * with exactly two arguments bound to m26 and z127. Its body differs only in the constant it
 * passes along: on a match z11585 runs. Otherwise the fallback z11587 returns its frame unchanged
 * and the call yields Compound.nil, or Globals.FALSE if that frame compares equal to the empty
 * stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using env_kb = Zenletia.Kablok.Runtime.evaluator.environments;
using vars = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;
namespace Zenletia.JLCA.Maps{
 public class com_ms_win32_PAINTSTRUCT_hdc: ClosureAtom{
  
  
  public com_ms_win32_PAINTSTRUCT_hdc(env_kb.Environment env):base(env){}
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
   env_kb.Environment newOne = null;
   newOne = MUtils.mmpat(vars.xxxx.m8,args, env);
   return this.m1582(newOne, globals);
  }
  public Flowable m1582(env_kb.Environment env, Globals globals) {
   Sexp o1 = ((Sexp) env.lookupVariable(vars.xxxx.m8).getHead());
   Flowable retFalse = null;
   env_kb.Frame lframe = env_kb.PairFrame.nil;
   // A clause result other than KStream.theEmptyStream is a frame. It is adjoined to the
   // environment so that the body can look up m26.
   if((retFalse = this.m1584(o1, lframe, env, globals)) != KStream.theEmptyStream) {
    env = env.adjoin(((env_kb.Frame)retFalse.getHead()));
    return this.z11585(env, globals);
   }
   else if((retFalse = this.z11587(o1, lframe, env, globals)) != KStream.theEmptyStream) {
    env = env.adjoin(((env_kb.Frame)retFalse.getHead()));
    return Compound.nil;
   }
   return Globals.FALSE;
}

public Flowable z11587(Sexp expr, env_kb.Frame cframe, env_kb.Environment env, Globals globals) {
  return cframe;
}


public Flowable z11585(env_kb.Environment env, Globals globals) {
   // This call's stream is forced to completion before the returned expression is built, and its
   // value is discarded.
   env.lookupVariable(vars.xxxx.z113).apply((env.lookupVariable(vars.xxxx.z11545).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals).forceAllSolutions();
   // Returns m16 applied to a two-element list. The first element is m32 applied to a list holding
   // only m26's value, and the second is the constant m1586.
   return env.lookupVariable(vars.xxxx.m16).apply((env.lookupVariable(vars.xxxx.m32).apply((env.lookupVariable(vars.xxxx.m26).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) vars.xxxxx.m1586).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)))), ((Flowable) null), globals);
}

public Flowable m1584(Sexp exp, env_kb.Frame cframe, env_kb.Environment env, Globals globals) {
  if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) vars.xxxx.m30))) != null) {
   return this.z11583(((Compound) exp).cdr, cframe, env, globals);
  }
  else {
   return KStream.theEmptyStream;
  }
  
}

public Flowable z11583(Compound exp, env_kb.Frame cframe, env_kb.Environment env, Globals globals) {
  // Only a two-element argument tail matches, with its first element bound to m26 and its second
  // to z127. Shorter or longer tails return the empty stream, and the fallback clause handles
  // them.
  if(exp.Length() == 2) {
   cframe = cframe.addBinding(new env_kb.Binding(vars.xxxx.m26, ((Flowable)exp.car)));
   exp = exp.cdr;
   cframe = cframe.addBinding(new env_kb.Binding(vars.xxxx.z127, ((Flowable)exp.car)));
   exp = exp.cdr;
   return cframe;
  }
  else {
   return KStream.theEmptyStream;
  }
  
}


}
}
