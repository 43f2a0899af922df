/*
 * Pattern-matches the call arguments, reads the expression bound to m5224, and tries two rules in
 * order, returning Globals.FALSE if neither matches. The first rule runs a side-effecting call and
 * then returns the value built by z15231 from m5232's result and the constant z17119. The second
 * returns an empty compound.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps

{
public class com_ms_win32_JOYINFO : ClosureAtom
{
 public com_ms_win32_JOYINFO(Environment env) :  base(env){}
 public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
 Environment matchEnv;matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
return z17115(matchEnv,globals);
}
public Flowable z17115(Environment env, Globals globals)
{
var expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
Flowable v=null;
Frame cframe=PairFrame.nil;
// Both matchers return the frame they are given without looking at expr, so the argument's shape
// is not checked here.
if(!((v=m7116(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)v.getHead());
return z17117(env,globals);
}else if(!((v=m7120(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)v.getHead());
return Compound.nil;
}else return Globals.FALSE;
}
public Flowable m7120(Sexp expr, Frame cframe, Environment env, Globals globals){ return cframe; }
public Flowable z17117(Environment env, Globals globals)
{
// Evaluated for its effects only: every solution of z15229 applied to the value of m7118 is forced
// before the result is built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m7118).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// z15233 is called with no arguments and its result goes alone to m5232. That result and z17119
// form the two-item list passed to z15231.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z17119).cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable m7116(Sexp expr, Frame cframe, Environment env, Globals globals){ return cframe; }
}
}
