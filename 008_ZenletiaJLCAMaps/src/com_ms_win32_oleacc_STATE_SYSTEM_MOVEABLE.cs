/*
 * Turns one call form into a fixed translation. apply binds the incoming arguments under z118155,
 * and Evaluate takes the head of that value and tests it with MatchFunctor. A form is accepted
 * only when WfeHelper confirms the functor m18176 and BindArguments finds exactly two arguments,
 * which it binds as m18172 and z118173. On a match, TranslateMatch runs in the extended
 * environment and builds its result around the constant z124079.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps { 
public class com_ms_win32_oleacc_STATE_SYSTEM_MOVEABLE:ClosureAtom {
public com_ms_win32_oleacc_STATE_SYSTEM_MOVEABLE(Environment env):base(env) {}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment mEnv=null;
// MUtils.mmpat combines args with the closure's env under z118155; Evaluate reads the arguments
// back from that name.
mEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
 return Evaluate(mEnv, globals);
} // End of apply
public Flowable Evaluate(Environment env, Globals globals) {
Sexp QUEST__SUITABLE=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable mFlow=null; 
Frame _cframe=PairFrame.nil;
if ((mFlow=MatchFunctor(QUEST__SUITABLE,_cframe,env,globals))!=KStream.theEmptyStream) {
// Adjoining the matched frame to env is what lets TranslateMatch look up m18172.
env=env.adjoin((Frame)mFlow.getHead());
return TranslateMatch(env, globals);
} else if ((mFlow=MatchFallback(QUEST__SUITABLE,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
env=env.adjoin((Frame)mFlow.getHead());
return Compound.nil;
}
 // Reached only when both MatchFunctor and MatchFallback return the empty stream.
 return Globals.FALSE;
} // End of Evaluate
public Flowable MatchFallback(Sexp expr,Frame cframe, Environment env, Globals globals) {
// Applies no test to expr and returns the frame it is given (PairFrame.nil from Evaluate); a
// non-empty result makes Evaluate return Compound.nil.
return cframe;
 }
public Flowable TranslateMatch(Environment env, Globals globals) {
// The first two calls force all solutions and discard them, so they run only for their effects and
// must come before the return value is built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
// The first bound argument, m18172, is passed as a one-element list built with cross and consFunc.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null, globals).forceAllSolutions();
// Built inside out: m18164 with no arguments, its value passed to z118163, then m18162 applied to
// the list of that value and z124079.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null, globals).cross(Compound.consFunc,Compound.nil),null, globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z124079.cross(Compound.consFunc,Compound.nil)),null, globals);
 }
public Flowable MatchFunctor(Sexp exp,Frame cframe, Environment env, Globals globals) {
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return BindArguments(((Compound)exp).cdr,cframe, env, globals);else return KStream.theEmptyStream;
 }
public Flowable BindArguments(Compound exp,Frame cframe, Environment env, Globals globals) {
// For (f a b), a binds to m18172 and b to z118173; any other argument count yields the empty
// stream.
if (exp.Length()==2) {
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
else return KStream.theEmptyStream;
 }
}
}
