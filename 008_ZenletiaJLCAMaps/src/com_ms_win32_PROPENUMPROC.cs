/*
 * Maps a call's arguments to a new expression. apply binds them to m8 in the closure's
 * environment, then m3452 picks a clause by matching the head of that value and m3454 builds the
 * result from functions looked up in the environment. Both matchers, z13453 and z13457, return the
 * incoming empty frame unchanged and never inspect the expression.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_PROPENUMPROC : ClosureAtom
{
  public com_ms_win32_PROPENUMPROC(Environment env) : base(env) {
  }

  public override Flowable apply(Compound args, Flowable exp, Globals globals){
    Environment env=null;
    env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
    return m3452(env, globals);}

  public Flowable m3452(Environment env, Globals globals){
     Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
     Flowable match=null;
    // Clauses are tried in order. A matcher fails by returning KStream.theEmptyStream. On success,
    // its head is a frame of bindings that is adjoined to env before the clause body runs.
    if ((match=z13453(head, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
     {

       env=env.adjoin((Frame)match.getHead());
       return m3454(env, globals);}else if ((match=z13457(head, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
     {

       env=env.adjoin((Frame)match.getHead());
       return Compound.nil;}else return Globals.FALSE;}

  public Flowable z13457(Sexp expr, Frame cframe, Environment env, Globals globals){
    return cframe;}

  public Flowable m3454(Environment env, Globals globals){
    // Applies z113 to z13455 and forces every solution before the result is built; the value
    // itself is discarded.
    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13455).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
    // The result is m16 applied to z117 of (m18 called with no arguments) and to the constant
    // xxxxx.m3456. Each cross with Compound.consFunc adds one element to a list ending in
    // Compound.nil.
    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3456.cross(Compound.consFunc, Compound.nil)), null, globals)
;}

  public Flowable z13453(Sexp expr, Frame cframe, Environment env, Globals globals){
    return cframe;}
}
}
