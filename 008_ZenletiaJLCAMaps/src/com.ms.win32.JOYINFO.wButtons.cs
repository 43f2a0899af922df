/*
 * Pattern-matches the call arguments, reads the expression bound to m5224, and tries two rules in
 * order, returning Globals.FALSE if neither matches. The first rule needs a compound whose functor
 * passes the m5258 check and that has exactly two arguments. It binds them to z15255 and z15241,
 * runs a side-effecting call, and builds its result from the first argument. The second rule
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
public class com_ms_win32_JOYINFO_wButtons : ClosureAtom
{
 public com_ms_win32_JOYINFO_wButtons(Environment env) :  base(env){}
 public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
 Environment matchEnv;matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
return m7134(matchEnv,globals);
}
public Flowable m7134(Environment env, Globals globals)
{
var expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
Flowable v=null;
Frame cframe=PairFrame.nil;
// The frame from a successful match is adjoined to env so that z17137 can look up z15255.
if(!((v=m7136(expr,cframe,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)v.getHead());
return z17137(env,globals);
}else if(!((v=z17139(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream)){
env=env.adjoin((Frame)v.getHead());
return Compound.nil;
}else return Globals.FALSE;
}
public Flowable z17139(Sexp expr, Frame cframe, Environment env, Globals globals){ return cframe; }
public Flowable z17137(Environment env, Globals globals)
{
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m7118).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
// z15255 is read from env, so it holds the first argument bound by z17135. It is wrapped as a
// one-item list for m5260, and that result and the constant m7138 are passed together to z15231.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m7138).cross(Compound.consFunc,Compound.nil)),null,globals);
}
public Flowable m7136(Sexp exp, Frame cframe, Environment env, Globals globals){
if(!((exp=WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))==null)) return z17135(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}

public Flowable z17135(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly two elements are required: (a b) binds a to z15255 and b to z15241, while (a) or (a b c)
// give the empty stream.
if(exp.Length()==2){
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,(Flowable)exp.car));
exp=exp.cdr;
// exp was advanced one step, so car is now the second argument.
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}else return KStream.theEmptyStream;
}
}
}
