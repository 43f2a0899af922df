/*
 * Evaluates one two-clause rule for a Kablok closure. apply binds the argument list to m8, and
 * evaluate tests the head of that value against the clauses in order. A term with functor m24 and
 * exactly two arguments binds them to m20 and z121 and yields the value of z11815. Anything else
 * reaches the catch-all clause and yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
public class com_ms_fx_Region_EMPTY__:ClosureAtom
{
public com_ms_fx_Region_EMPTY__(Environment env):base(env)
{}
public override Flowable apply(Compound args,Flowable exp,Kablok.Runtime.evaluator.Globals globals)
{
Environment env; env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8,args,this.env);
return evaluate(env,globals);
}
public Flowable evaluate(Environment env,Kablok.Runtime.evaluator.Globals globals)
{
Sexp e0; e0=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
Flowable s0;Frame v0; v0=PairFrame.nil;
// Only the first solution is used: its head is cast to a Frame and adjoined, so that z11815 is
// looked up in an environment that holds the new bindings.
if((s0=matchPattern(e0,
v0,env,globals))!=KStream.theEmptyStream)
{env=env.adjoin((Frame)s0.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);}
if((s0=matchAny(e0,
PairFrame.nil,env,globals))!=KStream.theEmptyStream)
{env=env.adjoin((Frame)s0.getHead());
return Compound.nil;}
return Kablok.Runtime.evaluator.Globals.FALSE;}
public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Kablok.Runtime.evaluator.Globals globals)
{return(cframe);}
public Flowable matchPattern(Sexp exp,Frame cframe,Environment env,Kablok.Runtime.evaluator.Globals globals)
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)return(bindArguments(((Compound)exp).cdr,cframe,env,globals));return(KStream.theEmptyStream);}
public Flowable bindArguments(Compound exp,Frame cframe,Environment env,Kablok.Runtime.evaluator.Globals globals)
{if(exp.Length()==2)
{cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20,(Flowable)exp.car));
exp=exp.cdr;cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,(Flowable)exp.car));
exp=exp.cdr;return(cframe);}
return(KStream.theEmptyStream);}
}}
