/*
 * Two-clause pattern-matching closure with the same flow as the PAINTSTRUCT map. Its first clause
 * wants a compound headed by m30 with exactly two arguments, bound to m26 and z127, and on that
 * match z11575 runs. The fallback z11577 returns its frame unchanged and apply then yields
 * Compound.nil. Globals.FALSE is returned only when that frame compares equal to the empty stream.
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
 public class com_ms_win32_PAINTSTRUCT_fRestore: ClosureAtom{
  
  
  public com_ms_win32_PAINTSTRUCT_fRestore(env_kb.Environment env):base(env){}
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
   env_kb.Environment newOne = null;
   newOne = MUtils.mmpat(vars.xxxx.m8,args, env);
   return this.m1572(newOne, globals);
  }
  public Flowable m1572(env_kb.Environment env, Globals globals) {
   Sexp o1 = ((Sexp) env.lookupVariable(vars.xxxx.m8).getHead());
   Flowable retFalse = null;
   env_kb.Frame lframe = env_kb.PairFrame.nil;
   // Both clauses share the same empty starting frame. A clause fails by returning
   // KStream.theEmptyStream, which sends control on to the next clause.
   if((retFalse = this.m1574(o1, lframe, env, globals)) != KStream.theEmptyStream) {
    env = env.adjoin(((env_kb.Frame)retFalse.getHead()));
    return this.z11575(env, globals);
   }
   else if((retFalse = this.z11577(o1, lframe, env, globals)) != KStream.theEmptyStream) {
    env = env.adjoin(((env_kb.Frame)retFalse.getHead()));
    return Compound.nil;
   }
   return Globals.FALSE;
}

public Flowable z11577(Sexp expr, env_kb.Frame cframe, env_kb.Environment env, Globals globals) {
  return cframe;
}


public Flowable z11575(env_kb.Environment env, Globals globals) {
   // This call is forced so that its effects run first, and its value is dropped.
   env.lookupVariable(vars.xxxx.z113).apply((env.lookupVariable(vars.xxxx.z11545).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals).forceAllSolutions();
   // Returns m16 applied to a two-element list. The first element is m32 called on a list holding
   // only m26's bound value, and the second is the constant m1576.
   return env.lookupVariable(vars.xxxx.m16).apply((env.lookupVariable(vars.xxxx.m32).apply((env.lookupVariable(vars.xxxx.m26).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil))), ((Flowable) null), globals).cross(((InternalFunction) Compound.consFunc), ((Sexp) vars.xxxxx.m1576).cross(((InternalFunction) Compound.consFunc), ((Flowable) Compound.nil)))), ((Flowable) null), globals);
}

public Flowable m1574(Sexp exp, env_kb.Frame cframe, env_kb.Environment env, Globals globals) {
  if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) vars.xxxx.m30))) != null) {
   return this.z11573(((Compound) exp).cdr, cframe, env, globals);
  }
  else {
   return KStream.theEmptyStream;
  }
  
}

public Flowable z11573(Compound exp, env_kb.Frame cframe, env_kb.Environment env, Globals globals) {
  // For a tail (a b), a is bound to m26 and b to z127. Any other length fails with the empty
  // stream, so the fallback clause is tried.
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
