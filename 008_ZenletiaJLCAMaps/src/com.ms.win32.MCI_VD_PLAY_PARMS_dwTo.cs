/*
 * Implements a closure that matches a two-argument form and returns a call built from both
 * arguments. apply binds args to pattern m12756, and z116141 tests the head of that binding.
 * z116143 and m16142 accept a form with functor z112777 and exactly two arguments, binding the
 * first to z112773 and the second to m12774, and m16144 then runs in the environment extended with
 * that frame. Otherwise the fallback z116145 is tried, and it yields Compound.nil.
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
public class com_ms_win32_MCI_VD_PLAY_PARMS_dwTo:ClosureAtom {
public com_ms_win32_MCI_VD_PLAY_PARMS_dwTo(Environment env):base(env){
}
override public Flowable apply(Compound args,Flowable exp,Globals globals){
Environment localEnv=null;
localEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return z116141(localEnv,globals);
}
public Flowable z116141(Environment env,Globals globals){
Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable x=null;
Frame cframe=PairFrame.nil;
if ((x=z116143(expr,cframe,env,globals))!=KStream.theEmptyStream){
	env=env.adjoin((Frame)x.getHead());
	return m16144(env,globals);
}else if ((x=z116145(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
	env=env.adjoin((Frame)x.getHead());
	return Compound.nil;
}
return Globals.FALSE;
}
/// <summary>
/// Returns its frame argument unchanged, so this fallback adds no bindings.
/// </summary>
public Flowable z116145(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;}
public Flowable m16144(Environment env,Globals globals){
// Same preliminary call as in the other closures: z112761 is applied to z116107's value, all
// solutions are forced, and the result is discarded.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116107).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
// z112779 is applied to the first matched argument alone, and its result is paired with the
// constant z114899 as the two arguments of z112763.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114899).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
}
public Flowable z116143(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))!=null)
return m16142(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable m16142(Compound exp,Frame cframe,Environment env,Globals globals){
// Length must be exactly 2, so (f a b) binds a and b, while (f a) or (f a b c) returns the empty
// stream and the fallback path is taken instead.
if (exp.Length()==2){
	cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
	exp=exp.cdr;
	cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
	exp=exp.cdr;
	return (Flowable)cframe;
}
return KStream.theEmptyStream;}
}
}
