/*
 * Handles a call by matching its arguments against xxxx.m8 and checking the result with
 * WfeHelper.wfeFunctorCheckExpression against xxxx.m30. A two-argument form binds xxxx.m26 and
 * xxxx.z127 and runs ApplyRule, which calls xxxx.z113 on xxxx.m3346 and then on xxxx.z13347. It
 * then returns xxxx.m16 applied to xxxx.m32 of the first argument, paired with xxxxx.m3358.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;

namespace Zenletia.JLCA.Maps {

public class com_ms_win32_PRIVILEGE_SET_Control : ClosureAtom {

public com_ms_win32_PRIVILEGE_SET_Control(Environment env): base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {

  Environment matched;
  matched = MUtils.mmpat(xxxx.m8, args, env);
  return Dispatch(matched, globals);
}public Flowable Dispatch(Environment env, Globals globals) {
  Sexp expr=env.lookupVariable(xxxx.m8).getHead();
  Flowable val;
  Frame cframe = PairFrame.nil;
  // The rule branch needs MatchFunctor to return something other than KStream.theEmptyStream.
  // Otherwise the fallback result, then Globals.FALSE, is used.
  if ((val=MatchFunctor(expr, cframe, env, globals))!=KStream.theEmptyStream)
  {
    env=env.adjoin((Frame)val.getHead());
    return ApplyRule(env, globals);}
  else if ((val=MatchFallback(expr, cframe, env, globals))!=KStream.theEmptyStream)
  {
    env=env.adjoin((Frame)val.getHead());
    return Compound.nil;}
  else
    return Globals.FALSE;}
/// <summary>
/// The fallback returns the frame it was given unchanged, which here is PairFrame.nil from
/// Dispatch; a match on this path yields Compound.nil.
/// </summary>
public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
  return cframe;}
public Flowable ApplyRule(Environment env, Globals globals) {
// The result of each z113 call is forced with forceAllSolutions and then discarded, so both calls
// complete, in this order, before the final expression is evaluated.
env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.m3346).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z13347).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m3358.cross(Compound.consFunc, Compound.nil)), null, globals);
}
public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30))!=null)
    return BindArguments(((Compound )exp).cdr, cframe, env, globals);
  else
    return KStream.theEmptyStream;}
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
  // A frame is returned only when the argument list has a length of exactly 2. For example, (x y)
  // binds xxxx.m26 to x and xxxx.z127 to y.
  if (exp.Length() == 2) {
    cframe = cframe.addBinding(new Binding(xxxx.m26, (Flowable)exp.car));
    exp= exp.cdr;
    cframe = cframe.addBinding(new Binding(xxxx.z127, (Flowable)exp.car));
    exp= exp.cdr;
    return cframe;
  }
  return KStream.theEmptyStream;}
}//class com_ms_win32_PRIVILEGE_SET_Control 
}//package  Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
