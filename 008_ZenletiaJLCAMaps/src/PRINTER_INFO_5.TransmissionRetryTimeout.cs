/*
 * Handles a call by matching its arguments against the pattern xxxx.m8, then testing the matched
 * expression with WfeHelper.wfeFunctorCheckExpression against xxxx.m30. When that expression
 * carries exactly two arguments, they are bound to xxxx.m26 and xxxx.z127, and ApplyRule runs in
 * the extended environment. Otherwise MatchFallback chooses between Compound.nil and
 * Globals.FALSE. ApplyRule calls xxxx.z113 twice for effect, then returns xxxx.m16 applied to
 * xxxx.m32 of the first argument together with xxxxx.z13337.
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

public class com_ms_win32_PRINTER_INFO_5_TransmissionRetryTimeout : ClosureAtom {

public com_ms_win32_PRINTER_INFO_5_TransmissionRetryTimeout(Environment env): base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {

  Environment matched;
  matched = MUtils.mmpat(xxxx.m8, args, env);
  return Dispatch(matched, globals);
}public Flowable Dispatch(Environment env, Globals globals) {
  Sexp expr=env.lookupVariable(xxxx.m8).getHead();
  Flowable val;
  Frame cframe = PairFrame.nil;
  // Each matcher returns KStream.theEmptyStream on failure, so the first matcher that returns
  // anything else decides the branch.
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
public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
  return cframe;}
public Flowable ApplyRule(Environment env, Globals globals) {
// Both z113 calls are forced with forceAllSolutions and their results dropped, so they run in this
// order before the returned call is built.
env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.m3280).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z12931).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z13337.cross(Compound.consFunc, Compound.nil)), null, globals);
}
public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30))!=null)
    return BindArguments(((Compound )exp).cdr, cframe, env, globals);
  else
    return KStream.theEmptyStream;}
/// <summary>
/// A frame comes back only for exactly two arguments: (a b) binds xxxx.m26 to a and xxxx.z127 to b,
/// while (a) or (a b c) yield theEmptyStream, and Dispatch then tries the fallback.
/// </summary>
public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
  if (exp.Length() == 2) {
    cframe = cframe.addBinding(new Binding(xxxx.m26, (Flowable)exp.car));
    exp= exp.cdr;
    cframe = cframe.addBinding(new Binding(xxxx.z127, (Flowable)exp.car));
    exp= exp.cdr;
    return cframe;
  }
  return KStream.theEmptyStream;}
}//class com_ms_win32_PRINTER_INFO_5_TransmissionRetryTimeout 
}//package  Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
