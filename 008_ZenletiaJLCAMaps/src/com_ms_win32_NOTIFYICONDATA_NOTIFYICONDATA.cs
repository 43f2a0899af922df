/*
 * Evaluates one rewrite rule for a call expression. apply matches the incoming arguments into an
 * environment, and Evaluate reads the expression back from it and tries MatchRule, which accepts
 * only the expected functor with exactly one argument. On a match, the binding frame is adjoined
 * and ApplyRule returns the result of a chain of nested closure calls. Otherwise the fallback
 * branch yields Compound.nil, or Globals.FALSE if its frame is the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NOTIFYICONDATA_NOTIFYICONDATA : ClosureAtom {
public com_ms_win32_NOTIFYICONDATA_NOTIFYICONDATA( Environment env ) : base ( env ) { }
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment matchEnv = null;
// The same pattern symbol is looked up again in Evaluate, so the environment built here is where
// the expression to test comes from.
matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
return Evaluate( matchEnv, globals );}// Method apply

public Flowable Evaluate( Environment env, Globals globals ) {
Sexp currentExpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable match = null;
Frame cframe=PairFrame.nil;
if( ( match = MatchRule(currentExpr,cframe,env,globals) ) != KStream.theEmptyStream) {
// The frame must be adjoined before ApplyRule, because every closure it calls is found through
// this extended environment.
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
/// Matches anything by returning the frame it was given. Evaluate passes PairFrame.nil, so
/// Globals.FALSE comes back only if that frame equals the empty stream.
/// </summary>
public Flowable MatchFallback(Sexp expr,Frame cframe,Environment env,Globals globals)
{
return cframe;
}
public Flowable ApplyRule( Environment env, Globals globals ) {
 // Run only for its effects: forceAllSolutions drains the results and the value is dropped before
 // the returned expression is built.
 env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121211).cross( Compound.consFunc, Compound.nil ) , null , globals ).forceAllSolutions();
 // Calls run inside out: m18164 with no arguments, then z118163 on its result, then m18162 on that
 // value plus constant m21212. Next comes m18192 with no arguments, then z118191 on the pair, and
 // finally m18190 on a one-element list.
 return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply( env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply( Compound.nil, null , globals ).cross( Compound.consFunc, Compound.nil ) , null , globals ).cross( Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21212).cross( Compound.consFunc, Compound.nil    )  ) , null , globals ).cross( Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply( Compound.nil, null , globals ).cross( Compound.consFunc, Compound.nil ) ) , null , globals ).cross( Compound.consFunc, Compound.nil ) , null , globals );
 }

public Flowable MatchRule(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)
{
return MatchRuleArguments(((Compound)exp).cdr,cframe,env,globals);
}
else return KStream.theEmptyStream;
}
public Flowable MatchRuleArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{
// A non-empty list with a nil tail means exactly one argument. For (f x), x is bound; (f) and (f x
// y) give the empty stream.
if(exp!=Compound.nil&&exp.cdr==Compound.nil) {
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}
}
} // namespace Zenletia.JLCA.Maps
