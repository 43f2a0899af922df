/*
 * Accepts an argument whose head is a compound with the m18176 functor and exactly two arguments,
 * binds those two arguments, runs three forced calls for their effects and returns a value built
 * from the first argument. Control runs from apply through EvaluateArgument to MatchPattern and
 * MatchPatternArguments. The matched frame is adjoined to the environment before EvaluatePattern
 * looks the bindings up. Without a match, MatchFallback is tried, then Globals.FALSE is returned.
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
public class com_ms_win32_NMTOOLBAR_pszText : ClosureAtom
{
public com_ms_win32_NMTOOLBAR_pszText(Environment env) : base(env)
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
Flowable flow;
Frame frame=PairFrame.nil;
if ((flow=MatchPattern(argument,frame,env,globals))!=KStream.theEmptyStream){
// Only the first frame of the match stream is adjoined; it holds the m18172 and z118173 bindings
// that EvaluatePattern reads.
env = env.adjoin((Frame)flow.getHead());
return EvaluatePattern(env,globals);
}else if ((flow=MatchFallback(argument,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env = env.adjoin((Frame)flow.getHead());
return Compound.nil;
}else return Globals.FALSE;
}
public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals)
{
// Returns the frame it was given unchanged and binds nothing from expr.
return cframe;
}
public Flowable EvaluatePattern(Environment env,Globals globals)
{
// Each of these three calls applies m18160 to a one-element list and forces all solutions, so the
// effects happen eagerly and in this order before the result is built; their return values are
// dropped.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120627).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20628).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// The result is m18162 applied to a two-element list: first m18178 applied to the bound m18172
// value, then the constant m5616.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m5616).cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable MatchPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
return MatchPatternArguments(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable MatchPatternArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{
// Only a rest list of length 2 matches: for (m18176 a b), m18172 binds to a and z118173 to b,
// while (m18176 a) or (m18176 a b c) reaches default and yields the empty stream.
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
