/*
 * Accepts any argument without inspecting it, forces four calls for their side effects and returns
 * a value built from a zero-argument call and a constant. Calls run from apply to
 * EvaluateArgument, then MatchPattern, which returns the empty frame it is given. When that frame
 * is not the empty stream, it is adjoined and EvaluatePattern runs. Because nothing is bound,
 * EvaluatePattern reads only variables already in the environment built by apply.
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
public class com_ms_win32_NMTREEVIEW : ClosureAtom
{
public com_ms_win32_NMTREEVIEW(Environment env) : base(env)
{
}
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Environment env;
env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
return EvaluateArgument(env,globals);
}
public Flowable EvaluateArgument(Environment env,Globals globals)
{
Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable flow2;
// The starting frame is PairFrame.nil, so a successful match adjoins a frame with no bindings.
if ((flow2=MatchPattern(argument,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)flow2.getHead());
return EvaluatePattern(env,globals);
}else if ((flow2=MatchFallback(argument,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)flow2.getHead());
return Compound.nil;
}else return Globals.FALSE;
}
public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals)
{
return cframe;
}
public Flowable EvaluatePattern(Environment env,Globals globals)
{
// Four calls to m18160, each given a one-element list and forced to all solutions, run in this
// order before the result below is built; their values are dropped.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20694).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120695).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// The result is m18162 applied to a two-element list: z118163 applied to the value of m18164
// called with an empty argument list, then the constant m20696.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20696).cross(Compound.consFunc,Compound.nil)),null,globals);
}
/// <summary>
/// No check is made on expr: whatever the argument, the given frame is returned unchanged.
/// </summary>
public Flowable MatchPattern(Sexp expr,Frame cframe,Environment env,Globals globals)
{
return cframe;
}
}
}
