/*
 * Evaluates a two-argument call form by matching and rewriting. apply binds the arguments under
 * m12756, MatchPattern checks the functor z112777 through WfeHelper.wfeFunctorCheckExpression, and
 * MatchArguments binds the first argument to z112773 and the second to m12774. MatchAndRewrite
 * adjoins that frame to the environment, which lets Rewrite look the first argument up again under
 * z112773. A failed match returns the empty stream and falls through to MatchFallback. If that
 * also yields the empty stream, the result is Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps{
public class com_ms_win32_MCI_OVLY_RECT_PARMS_dwCallback : ClosureAtom {
public com_ms_win32_MCI_OVLY_RECT_PARMS_dwCallback(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env) :
base(env) { }

public override Flowable apply(
Compound args,
Flowable exp,
Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Environment matched = null;
matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env );
return MatchAndRewrite(matched,globals);
}

public Flowable MatchAndRewrite(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals) {

Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable xElt=null;
Frame cframe = PairFrame.nil;

// The frame passed in is PairFrame.nil, so on success the adjoined frame carries just the two
// argument bindings.
if((xElt = MatchPattern(expr,cframe,env,globals))!= KStream.theEmptyStream){
env = env.adjoin((Frame)xElt.getHead());
return Rewrite(env,globals);} else 
if((xElt = MatchFallback(expr,PairFrame.nil,env,globals))!= KStream.theEmptyStream){
env = env.adjoin((Frame)xElt.getHead());
return Compound.nil;} else
return Globals.FALSE;

}
public Flowable MatchFallback(Sexp expr,Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { return cframe; }
/// <summary>
/// After the two forced z112761 calls, on z115499 and then on m14918, the returned value is z112763
/// applied to a two-element list. Its first element is z112779 applied to the value bound to
/// z112773, which is the first matched argument. Its second element is the constant z114781.
/// </summary>
public Flowable Rewrite(
Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
Zenletia.Kablok.Runtime.evaluator.Globals globals) { env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115499).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14918).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114781).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals); 
}

/// <summary>
/// The cdr of the checked expression is the list after the head, so (F a b) passes (a b) to
/// MatchArguments.
/// </summary>
public Flowable MatchPattern(Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null) return MatchArguments(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream; }
/// <summary>
/// Length must be exactly 2. For (a b), this binds z112773 to a, steps to (b), and binds m12774 to
/// b. Lists of one or three elements return the empty stream with nothing bound. Each addBinding
/// result is reassigned to cframe, so the second binding lands in the frame that already holds the
/// first.
/// </summary>
public Flowable MatchArguments(Compound exp,Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) { if(exp.Length()== 2){ cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
exp = exp.cdr; return cframe;} else return KStream.theEmptyStream;}
}
}
