/*
 * Matches a subject taken from the bound argument m8, which must pass the functor check against
 * m30 and carry exactly two arguments. Those arguments become m26 and z127 in a fresh frame. With
 * that frame adjoined, ApplyRule applies z113 to m3678 and then to m2524, forcing all solutions
 * and keeping none. It returns m16 applied to the pair of m32's result on m26 and the constant
 * z13699. A failed match goes to MatchDefault and then to Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_RBHITTESTINFO_iBand: ClosureAtom {
public com_ms_win32_RBHITTESTINFO_iBand(Environment env) : base (env) { }
public override Flowable apply(Compound args, Flowable exp, Globals globals){
  Environment bound = null;
  bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
  return Evaluate(bound, globals);
}
public   Flowable Evaluate(Environment env, Globals globals) {
  Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
  Flowable rez = null;
  Frame cframe = PairFrame.nil;
  // Only rez.getHead() is cast to Frame and adjoined, so a successful match result must have a
  // Frame at its head.
  if ((rez = MatchPattern(subject, cframe, env, globals)) != KStream.theEmptyStream) {
    env = env.adjoin((Frame) rez.getHead());
    return ApplyRule(env, globals);
  }
  else if ((rez = MatchDefault(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
    env = env.adjoin((Frame) rez.getHead());
    return Compound.nil;
  }
  else
    return Globals.FALSE;
}
public   Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals) {
  return cframe;
}
public   Flowable ApplyRule(Environment env, Globals globals) {
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3678).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
  // Crossing with consFunc onto Compound.nil wraps m26 as a one-element list for m32; that result
  // is then consed onto the list holding z13699, so m16 gets two arguments.
  return    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13699).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
}
public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
  // WfeHelper.wfeFunctorCheckExpression returns null when the functor check against m30 fails, and
  // the empty stream then sends Evaluate to its default branch.
  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
    return BindArguments(((Compound) exp).cdr, cframe, env, globals);
  else
    return KStream.theEmptyStream;
}
public   Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
  // The count must be exactly 2: m26 takes the first element and z127 the second, with each step
  // moving exp to its cdr.
  if ((exp.Length() == 2)) {
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) ((Compound) exp).car));
    exp = ((Compound) exp).cdr;
    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) ((Compound) exp).car));
    exp = ((Compound) exp).cdr;
    return cframe;
  }
  else
    return KStream.theEmptyStream;
}
}}
