/*
 * Evaluates a rule that needs a fixed functor with exactly two arguments. apply matches the call's
 * arguments into an environment, Evaluate takes the expression from it, and MatchRule binds both
 * arguments in a new frame. After that frame is adjoined, ApplyRule runs one call for its effects
 * and returns a value built from the first argument and a constant. A failed match goes to
 * MatchFallback.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NOTIFYICONDATA_hIcon : ClosureAtom {
public com_ms_win32_NOTIFYICONDATA_hIcon( Environment env ) : base ( env ) { }
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment matchEnv = null;
matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
return Evaluate( matchEnv, globals );}// Method apply

public Flowable Evaluate( Environment env, Globals globals ) {
Sexp currentExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable match = null;
Frame cframe=PairFrame.nil;
if( ( match = MatchRule(currentExpr,cframe,env,globals) ) != KStream.theEmptyStream) {
// Adjoining first is required, since ApplyRule looks up the argument bound under m18172 in this
// environment.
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
/// Returns the frame it was passed, so the fallback yields Compound.nil unless that frame is the
/// empty stream.
/// </summary>
public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals)
{
return cframe;
}
public Flowable ApplyRule( Environment env, Globals globals ) {
 // Its result is drained by forceAllSolutions and discarded, so only its effects count, and they
 // happen before the returned value is built.
 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121211).cross( Compound.consFunc, Compound.nil ) , null , globals ).forceAllSolutions();
 // m18178 receives the first matched argument, and m18162 receives that result followed by the
 // constant z14935.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross( Compound.consFunc, Compound.nil ) , null , globals ).cross( Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z14935).cross( Compound.consFunc, Compound.nil    )  ) , null , globals );
 }

public Flowable MatchRule(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
{
return MatchRuleArguments(((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchRuleArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{
// For (f a b), m18172 is bound to a and z118173 to b. Any other argument count yields the empty
// stream and sends Evaluate to the fallback.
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
