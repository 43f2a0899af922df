/*
 * Evaluates a rule that accepts the functor m18176 with exactly two arguments and builds its
 * result from the first one. apply matches the incoming arguments into an environment, and
 * Evaluate takes the expression and tries MatchRule. On success, ApplyRule runs a side-effect call
 * and then passes the first argument through two closures. Without a match, MatchFallback decides
 * between Compound.nil and Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NOTIFYICONDATA_hWnd : ClosureAtom {
public com_ms_win32_NOTIFYICONDATA_hWnd( Environment env ) : base ( env ) { }
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment matchEnv = null;
matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
return Evaluate( matchEnv, globals );}// Method apply

public Flowable Evaluate( Environment env, Globals globals ) {
Sexp currentExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable match = null;
Frame cframe=PairFrame.nil;
if( ( match = MatchRule(currentExpr,cframe,env,globals) ) != KStream.theEmptyStream) {
// The binding frame must be in the environment before ApplyRule, which reads the first argument
// back through m18172.
env = env.adjoin((Frame)match.getHead());
return
ApplyRule( env,  globals) ;
}
else if((match = MatchFallback(currentExpr,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
env = env.adjoin((Frame)match.getHead());
return
Compound.nil;
}
else return Globals.FALSE;
}
/// <summary>
/// Hands back the given frame, PairFrame.nil, so this branch fails only if that frame compares
/// equal to the empty stream.
/// </summary>
public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals)
{
return cframe;
}
public Flowable ApplyRule( Environment env, Globals globals ) {
 // forceAllSolutions drains this call's results, which are then dropped, so its effects happen
 // before the returned value is computed.
 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121211).cross( Compound.consFunc, Compound.nil ) , null , globals ).forceAllSolutions();
 // m18178 is applied to the one-element list holding the first argument, and m18162 gets that
 // result followed by the constant z115059.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross( Compound.consFunc, Compound.nil ) , null , globals ).cross( Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z115059).cross( Compound.consFunc, Compound.nil    )  ) , null , globals );
 }

public Flowable MatchRule(Sexp exp,Frame cframe,Environment env,Globals globals)
{
// The functor m18176 is the same one checked in com_ms_win32_NOTIFYICONDATA_hIcon, so both classes
// accept the same call shape and differ only in ApplyRule's constant.
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
{
return MatchRuleArguments(((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchRuleArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{
// For (f a b), a is bound under m18172 and b under z118173. One or three arguments give the empty
// stream instead.
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
else return KStream.theEmptyStream;
}
}
} // namespace Zenletia.JLCA.Maps
