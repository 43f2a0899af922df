/*
 * Implements a callable closure that tests its argument expression against one pattern and, on a
 * match, returns the result of a fixed nested chain of environment functions. apply binds the
 * incoming args to pattern m12756 with MUtils.mmpat, and m16150 takes the head of that binding as
 * the expression to test. m16152 and z116151 accept a form whose functor is z112789 and which has
 * exactly one argument, and bind that argument to m12774 in a new frame. z116153 then runs in the
 * environment extended by that frame. If the match fails, m16154 is tried, and when it succeeds
 * the result is Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
public class com_ms_win32_MCI_VD_PLAY_PARMS_MCI_VD_PLAY_PARMS:ClosureAtom {
public com_ms_win32_MCI_VD_PLAY_PARMS_MCI_VD_PLAY_PARMS(Environment env):base(env){
}
override public Flowable apply(Compound args,Flowable exp,Globals globals){
Environment localEnv=null;
localEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return m16150(localEnv,globals);
}
public Flowable m16150(Environment env,Globals globals){
Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable x=null;
Frame cframe=PairFrame.nil;
// A match returns a frame and a failure returns KStream.theEmptyStream, so the frame is read back
// with getHead and adjoined, making m12774 visible to z116153.
if ((x=m16152(expr,cframe,env,globals))!=KStream.theEmptyStream){
	env=env.adjoin((Frame)x.getHead());
	return z116153(env,globals);
}else if ((x=m16154(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
	env=env.adjoin((Frame)x.getHead());
	return Compound.nil;
}
return Globals.FALSE;
}
public Flowable m16154(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;}
public Flowable z116153(Environment env,Globals globals){
// Applies z112761 to a one-element argument list holding z116107's value and forces every
// solution, so its effects finish before the result is built; the value itself is dropped.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116107).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
// Read inside out: z112765 is called with no arguments, and its result is passed alone to m12764.
// That result is paired with the constant m16108 for z112763, which is paired with z112793() for
// m12792, and the final value is passed alone to z112791.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16108).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals);
}
public Flowable m16152(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))!=null)
return z116151(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable z116151(Compound exp,Frame cframe,Environment env,Globals globals){
// Accepts exactly one argument: for (f a) the cdr is (a), non-nil with a nil tail, while (f) or (f
// a b) gives the empty stream.
if (exp!=Compound.nil&&exp.cdr==Compound.nil){
	cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
	return (Flowable)cframe;
}
return KStream.theEmptyStream;}
}
}
