/*
 * Matches an argument whose head is a two-argument m18176 compound, binds both arguments, forces
 * three calls for their side effects and returns a value built from the first argument and a
 * constant. The call chain is apply, EvaluateArgument, MatchPattern, MatchPatternArguments. A
 * successful match adjoins its frame to the environment before EvaluatePattern runs. Otherwise
 * MatchFallback is tried, and Globals.FALSE is returned if that also gives the empty stream.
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
public class com_ms_win32_NMTOOLBAR_tbButton : ClosureAtom
{
public com_ms_win32_NMTOOLBAR_tbButton(Environment env) : base(env)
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
Flowable flow1;
Frame frame0=PairFrame.nil;
if ((flow1=MatchPattern(argument,frame0,env,globals))!=KStream.theEmptyStream){
// The head frame of the match stream is the one adjoined, so the m18172 and z118173 bindings
// become visible to EvaluatePattern.
env = env.adjoin((Frame)flow1.getHead());
return EvaluatePattern(env,globals);
}else if ((flow1=MatchFallback(argument,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)flow1.getHead());
return Compound.nil;
}else return Globals.FALSE;
}
public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals)
{
// Hands back the frame it received, which is PairFrame.nil from the caller; no bindings are added.
return cframe;
}
public Flowable EvaluatePattern(Environment env,Globals globals)
{
// These three calls apply m18160 to single-element lists and force every solution, so each runs to
// completion in this order before the return value is computed; their results are dropped.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120627).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20628).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// Builds m18162 applied to a two-element list: m18178 applied to the bound m18172 value, followed
// by the constant z120685.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120685).cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable MatchPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
return MatchPatternArguments(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable MatchPatternArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{
// Length must be exactly 2: for (m18176 x y), m18172 binds to x and z118173 to y; one or three
// arguments fall to default and give the empty stream.
int i=exp.Length();
switch(i){
case 2:
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
exp = exp.cdr;
return cframe;
default: 
return KStream.theEmptyStream;
}
}
}
}
