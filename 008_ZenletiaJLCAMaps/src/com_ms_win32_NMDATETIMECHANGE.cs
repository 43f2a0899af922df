/*
 * Implements a closure atom whose apply binds the incoming arguments and passes control to m19390.
 * Its first matcher, z119391, returns the frame it is given without examining the argument, so the
 * branch taken depends only on that frame. When that branch is taken, m19392 runs three
 * side-effect calls through m18160 and returns m18162 applied to a built two-item list.
 */
namespace Zenletia.JLCA.Maps
{
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
public class com_ms_win32_NMDATETIMECHANGE : ClosureAtom
{
  public com_ms_win32_NMDATETIMECHANGE(Environment env) : base(env)
  {
  }  
  public override Flowable apply(Compound args, Flowable exp, Globals globals) 
  {
    Environment mclEnv = null;
    mclEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, 
    args,
    env);
    return m19390(mclEnv, globals);
}
public Flowable m19390(Environment env, Globals globals)
{
  var expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
  Flowable result = null;
  Frame cframe = PairFrame.nil;
  // Unlike the uItemState map, no functor or length check is made: expr is passed in but z119391
  // never reads it, and this test depends only on whether PairFrame.nil differs from
  // KStream.theEmptyStream.
  if((result = z119391(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
  {
    env=env.adjoin((Frame)result.getHead());
    return m19392(env, globals);
}
// The Compound.nil and Globals.FALSE returns below are only reached if the first result equals the
// empty stream.
if((result = m19396(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
  env=env.adjoin((Frame)result.getHead());
  return Compound.nil;
}
return Globals.FALSE;
}
public Flowable m19396(Sexp expr, Frame cframe, Environment env, Globals globals)
{
  return cframe;
}
public Flowable m19392(Environment env, Globals globals)
{
  // The first three calls, through m18160, take one-element lists holding z119393, m19306 and
  // m19394 in that order; their streams are forced and the results dropped.
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119393).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
  // Returns m18162 applied to two items: z118163 applied to the result of calling m18164 with an
  // empty argument list, then the constant z119395; no value from the incoming argument is used.
  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z119395).cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable z119391(Sexp expr, Frame cframe, Environment env, Globals globals)
{
  return cframe;
}
}
}
