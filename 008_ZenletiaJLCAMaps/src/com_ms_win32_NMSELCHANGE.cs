/*
 * Rewrites a call without examining its shape. apply binds the argument list to a pattern
 * variable, and MatchFirst returns the empty frame it is given, so MatchAndRewrite takes the
 * Rewrite branch unless that frame is the empty stream. Rewrite makes three forced calls to m18160
 * and then returns m18162 applied to a nested call result and a constant.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps{
public class com_ms_win32_NMSELCHANGE:ClosureAtom{
public com_ms_win32_NMSELCHANGE(Environment env):   base(env){
}public override Flowable apply(Compound args,Flowable exp,Globals globals){
Environment matchEnv=null; matchEnv =(Environment)MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,(Compound)
args,env);
return MatchAndRewrite((Environment)matchEnv,(Globals)globals);}
public Flowable MatchAndRewrite(Environment env,Globals globals){
Sexp head=	((Sexp)
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155)).getHead();Flowable result=null;
if(((result=MatchFirst(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream)){env=env.adjoin((Frame)(object)result.getHead());
return Rewrite((Environment)env,(Globals)globals);}
else if(((result=MatchAny(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream)){env=env.adjoin((Frame)(object)result.getHead());
return Compound.nil;}
else
return Globals.FALSE;}
/// <summary>
/// This branch runs only when MatchFirst returns the empty stream, and MatchFirst does that only
/// when it is given the empty stream.
/// </summary>
public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;}
public Flowable Rewrite(Environment env,Globals globals){
// Each of these calls passes a one-element list and throws its result away; forcing every solution
// makes the calls run in this order.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120533).cross
(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross
(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross
(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// m18164 is called with an empty argument list. Its result goes alone to z118163, and that result
// followed by the constant m20534 forms the argument list of m18162.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply
(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply
((Compound)Compound.nil,null,globals).cross
(Compound.consFunc,Compound.nil),null,globals).cross
(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20534).cross
(Compound.consFunc,Compound.nil)),null,globals);}
/// <summary>
/// Ignores expr, env and globals, so the match succeeds whatever the head looks like.
/// </summary>
public Flowable MatchFirst(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;}}}
