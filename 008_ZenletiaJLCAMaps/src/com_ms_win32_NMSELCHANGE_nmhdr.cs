/*
 * Rewrites one call form. apply binds the argument list to a pattern variable, and MatchFunctor
 * checks the functor of the list's first element. A two-argument match binds both arguments into a
 * frame, which is adjoined before Rewrite runs. Rewrite makes three forced calls and then builds
 * its result from the first argument. A head with any other shape yields an empty list from the
 * MatchAny branch, or FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps{
public class com_ms_win32_NMSELCHANGE_nmhdr:ClosureAtom{
public com_ms_win32_NMSELCHANGE_nmhdr(Environment env):   base(env){
}public override Flowable apply(Compound args,Flowable exp,Globals globals){
Environment matchEnv=null; matchEnv =(Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,(Compound)
args,env);
return MatchAndRewrite((Environment)matchEnv,(Globals)globals);}
public Flowable MatchAndRewrite(Environment env,Globals globals){
Sexp head=	((Sexp)
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)).getHead();Flowable result=null;
Frame frame =PairFrame.nil;
// Rewrite can read m18172 only after the frame from this match has been adjoined to env.
if(((result=MatchFunctor(head,(Frame)frame,env,globals))!=KStream.theEmptyStream)){env=env.adjoin((Frame)(object)result.getHead());
return Rewrite((Environment)env,(Globals)globals);}
else if(((result=MatchAny(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream)){env=env.adjoin((Frame)(object)result.getHead());
return Compound.nil;}
else
return Globals.FALSE;}
/// <summary>
/// Returns the frame it is given, so this fallback fails only if that frame is the empty stream.
/// </summary>
public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;}
public Flowable Rewrite(Environment env,Globals globals){
// The calls to m18160 on the values of z120533, m19306 and m19394 are forced to completion one by
// one, and their results are discarded.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120533).cross
(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross
(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross
(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// For a head with functor m18176 and arguments a and b, the result is m18162 applied to (m18178
// applied to a, constant m4192).
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross
(Compound.consFunc,Compound.nil),null,globals).cross
(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m4192).cross
(Compound.consFunc,Compound.nil)),null,globals);}
public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){

// wfeFunctorCheckExpression returns null when the functor does not equal m18176; in that case the
// empty stream signals no match.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
return BindArguments((Compound)((Compound)(object)exp).cdr,(Frame)cframe,env,globals);
return KStream.theEmptyStream;}
public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals){
// Both arguments must be present. The first is bound to m18172 and the second to z118173. With one
// or three arguments no frame is built.
if(exp.Length()==2){
cframe=(Frame)((cframe).addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
cframe=(Frame)((cframe).addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
return(Frame)cframe;}
return KStream.theEmptyStream;}}}
