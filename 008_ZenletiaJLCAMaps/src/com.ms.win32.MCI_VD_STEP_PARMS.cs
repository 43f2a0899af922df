/*
 * Implements a closure whose first rule accepts any argument expression without inspecting it.
 * apply binds args to pattern m12756 and z116159 reads its head, but m16160 returns the frame it
 * is given, so the first branch is taken whenever PairFrame.nil is not the empty stream. z116161
 * then makes the preliminary call and returns the built result. m16164 is a second fallback, just
 * as permissive, that yields Compound.nil.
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
public class com_ms_win32_MCI_VD_STEP_PARMS:ClosureAtom {
public com_ms_win32_MCI_VD_STEP_PARMS(Environment env):base(env){
}
override public Flowable apply(Compound args,Flowable exp,Globals globals){
Environment localEnv=null;
localEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return z116159(localEnv,globals);
}
public Flowable z116159(Environment env,Globals globals){
Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
Flowable x=null;
Frame cframe=PairFrame.nil;
if ((x=m16160(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
	env=env.adjoin((Frame)x.getHead());
	return z116161(env,globals);
}else if ((x=m16164(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
	env=env.adjoin((Frame)x.getHead());
	return Compound.nil;
}
return Globals.FALSE;
}
public Flowable m16164(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;}
public Flowable z116161(Environment env,Globals globals){
// Applies z112761 to a one-element list holding m16162's value and forces all solutions before the
// result is built; unlike the other two closures it uses m16162 rather than z116107.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16162).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
// z112765 is called with no arguments, its result is passed alone to m12764, and that result is
// paired with the constant z116163 as the two arguments of z112763.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116163).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
}
/// <summary>
/// No pattern test is made: the expression is ignored and the given frame comes back unchanged, so
/// no bindings are added.
/// </summary>
public Flowable m16160(Sexp expr,Frame cframe,Environment env,Globals globals){
return cframe;}
}
}
