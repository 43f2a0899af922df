/*
 * Pattern-matching closure over a single argument expression. apply binds the arguments into a
 * fresh environment, and m1592 tries two clauses on the expression read back from it. The first
 * clause, m1594 then z11593, accepts only a compound headed by m232 with exactly one argument and
 * runs z11595 on a match. The fallback m1596 returns its frame unchanged, and the call then yields
 * Compound.nil.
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
 public class com_ms_win32_PAINTSTRUCT_PAINTSTRUCT: ClosureAtom{
  
  
  public com_ms_win32_PAINTSTRUCT_PAINTSTRUCT(env_kb.Environment env):base(env){}
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
   env_kb.Environment newOne = null;
   // Every later lookup in this call goes through the environment returned by MUtils.mmpat, not
   // the closure's own env.
   newOne = MUtils.mmpat(vars.xxxx.m8,args, env);
   return this.m1592(newOne, globals);
  }
  public Flowable m1592(env_kb.Environment env, Globals globals) {
   Sexp o1 = ((Sexp) env.lookupVariable(vars.xxxx.m8).getHead());
   Flowable retFalse = null;
   env_kb.Frame lframe = env_kb.PairFrame.nil;
   // Each clause starts from the empty PairFrame, so a failed first attempt leaves no bindings
   // behind for the second. Failure is signalled by KStream.theEmptyStream, and on success the
   // returned frame is adjoined before the body runs.
   if((retFalse = this.m1594(o1, lframe, env, globals)) != KStream.theEmptyStream) {
    env = env.adjoin(((env_kb.Frame)retFalse.getHead()));
    return this.z11595(env, globals);
   }
   else if((retFalse = this.m1596(o1, lframe, env, globals)) != KStream.theEmptyStream) {
    env = env.adjoin(((env_kb.Frame)retFalse.getHead()));
    return Compound.nil;
   }
   return Globals.FALSE;
}

public Flowable m1596(Sexp expr, env_kb.Frame cframe, env_kb.Environment env, Globals globals) {
  return cframe;
}


public Flowable z11595(env_kb.Environment env, Globals globals) {
   // The result stream of this call is forced to completion and then discarded, so its effects
   // happen before the returned expression is built.
   env.lookupVariable(vars.xxxx.z113).apply((env.lookupVariable(vars.xxxx.z11545).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals).forceAllSolutions();
   // The calls nest inside out. m18 is called with no arguments and its result goes alone in a
   // list to z117. That result is paired with the constant m1546 for m16, then paired with m236's
   // result for z1235, and finally wrapped alone for m234.
   return env.lookupVariable(vars.xxxx.m234).apply((env.lookupVariable(vars.xxxx.z1235).apply((env.lookupVariable(vars.xxxx.m16).apply((env.lookupVariable(vars.xxxx.z117).apply((env.lookupVariable(vars.xxxx.m18).apply(((Compound) Compound.nil), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) vars.xxxxx.m1546).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)))), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(vars.xxxx.m236).apply(((Compound) Compound.nil), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)))), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals);
}

public Flowable m1594(Sexp exp, env_kb.Frame cframe, env_kb.Environment env, Globals globals) {
  // The check yields null when the functor does not match. Otherwise only the argument tail after
  // the functor is passed on.
  if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) vars.xxxx.m232))) != null) {
   return this.z11593(((Compound) exp).cdr, cframe, env, globals);
  }
  else {
   return KStream.theEmptyStream;
  }
  
}

public Flowable z11593(Compound exp, env_kb.Frame cframe, env_kb.Environment env, Globals globals) {
  // For a tail (x), z127 is bound to x. An empty tail or one of two or more elements returns the
  // empty stream.
  if(exp != Compound.nil && exp.cdr == Compound.nil) {
   cframe = cframe.addBinding(new env_kb.Binding(vars.xxxx.z127, ((Flowable)exp.car)));
   return cframe;
  }
  else {
   return KStream.theEmptyStream;
  }
  
}


}
}
