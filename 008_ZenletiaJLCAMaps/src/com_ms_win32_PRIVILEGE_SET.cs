/*
 * Handles a call by matching its arguments against xxxx.m8 and then running ApplyRule with no
 * extra bindings, since MatchDefault returns the frame it receives (PairFrame.nil from Dispatch)
 * unchanged. ApplyRule calls xxxx.z113 for effect with xxxx.m3346 and then with xxxx.z13347. It
 * then returns xxxx.m16 applied to the result of xxxx.z117 on the zero-argument result of
 * xxxx.m18, paired with xxxxx.m3348.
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

public class com_ms_win32_PRIVILEGE_SET : ClosureAtom {

public com_ms_win32_PRIVILEGE_SET(Environment env): base(env) {}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {

  Environment matched;
  matched = MUtils.mmpat(xxxx.m8, args, env);
  return Dispatch(matched, globals);
}public Flowable Dispatch(Environment env, Globals globals) {
  Sexp expr=env.lookupVariable(xxxx.m8).getHead();
  Flowable val;
  Frame cframe = PairFrame.nil;
  // MatchDefault inspects nothing, so this branch is taken whenever PairFrame.nil differs from
  // KStream.theEmptyStream. The fallback and Globals.FALSE branches are reached only otherwise.
  if ((val=MatchDefault(expr, cframe, env, globals))!=KStream.theEmptyStream)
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
env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.m3346).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z13347).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
// xxxx.m18 is called with Compound.nil as its argument list, so it gets no arguments. Its result
// is the sole argument of xxxx.z117.
return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.z117).apply(env.lookupVariable(xxxx.m18).apply((Compound)Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m3348.cross(Compound.consFunc, Compound.nil)), null, globals);
}
public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
  return cframe;}
}//class com_ms_win32_PRIVILEGE_SET 
}//package  Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
