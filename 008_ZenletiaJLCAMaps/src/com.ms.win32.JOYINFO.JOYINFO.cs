/*
 * Pattern-matches the call arguments into an environment, reads the expression bound to m5224, and
 * tries two rules on it in order. The first accepts a compound whose functor passes the m5244
 * check and that has exactly one argument. It binds that argument to z15241 and builds its result
 * from closures looked up in the environment. The second rule yields an empty compound, and if
 * neither matches the call returns Globals.FALSE.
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
public class com_ms_win32_JOYINFO_JOYINFO : ClosureAtom
{
 public com_ms_win32_JOYINFO_JOYINFO(Environment env) :  base(env){}
 public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
 // z17125 reads m5224 back from matchEnv, so the pattern and that lookup must use the same
 // variable.
 Environment matchEnv;matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
return z17125(matchEnv,globals);
}
public Flowable z17125(Environment env, Globals globals)
{
var expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
Flowable v=null;
Frame cframe=PairFrame.nil;
// On success the frame carried by v is adjoined to env before the rule body runs, so the bindings
// made by the match are visible to its lookups.
if(!((v=z17127(expr,cframe,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)v.getHead());
return m7128(env,globals);
}else if(!((v=z17129(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)v.getHead());
return Compound.nil;
}else return Globals.FALSE;
}
public Flowable z17129(Sexp expr, Frame cframe, Environment env, Globals globals){ return cframe; }
public Flowable m7128(Environment env, Globals globals)
{
// Run only for its effects: z15229 gets a one-item list holding the value of m7118, and all its
// solutions are forced before the result is built.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m7118).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// Inside out: z15233 is called with no arguments, and its result goes alone to m5232. That result
// and the constant z17119 go to z15231, whose result is paired with m5248's no-argument result for
// z15247. z15247's result goes alone to m5246.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5246).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z17119).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
}
public Flowable z17127(Sexp exp, Frame cframe, Environment env, Globals globals){
if(!((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244))==null)) return m7126(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}

public Flowable m7126(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Passes only for exactly one element: (a) binds a to z15241, while () and (a b) give the empty
// stream.
if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,(Flowable)exp.car));
return cframe;
}else return KStream.theEmptyStream;
}
}
}
