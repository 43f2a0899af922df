/*
 * Rewrites one call form. apply binds the incoming argument list to a pattern variable, and
 * MatchAndRewrite takes the first element of that list. MatchFunctor checks that element's functor
 * and passes its arguments to BindArguments. A two-argument match gives a frame that is adjoined
 * to the environment before Rewrite runs; other shapes fall through to MatchAny and yield an empty
 * list or FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps{
public class com_ms_win32_NMREBARCHILDSIZE_wID:ClosureAtom{
public com_ms_win32_NMREBARCHILDSIZE_wID(Environment env):   base(env){
}public override Flowable apply(Compound args,Flowable exp,Globals globals){
// mmpat matches args against the pattern symbol z118155; the environment it returns is what
// MatchAndRewrite looks z118155 up in.
Environment matchEnv=null; matchEnv =(Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,(Compound)
args,env);
return MatchAndRewrite((Environment)matchEnv,(Globals)globals);}
public Flowable MatchAndRewrite(Environment env,Globals globals){
Sexp head=	((Sexp)
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)).getHead();Flowable result=null;
Frame frame =PairFrame.nil;
// The first solution of the match is the binding frame; adjoining it is what lets Rewrite look up
// m18172.
if(((result=MatchFunctor(head,(Frame)frame,env,globals))!=KStream.theEmptyStream)){env=env.adjoin((Frame)(object)result.getHead());
return Rewrite((Environment)env,(Globals)globals);}
else if(((result=MatchAny(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream)){env=env.adjoin((Frame)(object)result.getHead());
return Compound.nil;}
else
return Globals.FALSE;}
public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;}
public Flowable Rewrite(Environment env,Globals globals){
// The results of these three calls to m18160 are discarded; forceAllSolutions drives each result
// stream to its end, so the calls complete in this order.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120467).cross
(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross
(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19156).cross
(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// For a head with functor m18176 and arguments a and b, this returns m18162 applied to the list
// (m18178 applied to a, constant m3876).
return
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross
(Compound.consFunc,Compound.nil),null,globals).cross
(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m3876).cross
(Compound.consFunc,Compound.nil)),null,globals);}
public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){

// A null result means the head's functor is not m18176; otherwise the cdr of the returned
// expression is its argument list.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
return BindArguments((Compound)((Compound)(object)exp).cdr,(Frame)cframe,env,globals);
return KStream.theEmptyStream;}
public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals){
// Exactly two arguments are required. For (a b), m18172 is bound to a and then z118173 to b. Any
// other count returns the empty stream, which sends MatchAndRewrite to MatchAny.
if(exp.Length()==2){
cframe=(Frame)((cframe).addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
cframe=(Frame)((cframe).addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
return(Frame)cframe;}
return KStream.theEmptyStream;}}}
