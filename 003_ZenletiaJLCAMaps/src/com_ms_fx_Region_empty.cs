/*
 * Evaluates a three-clause rule for a Kablok closure: apply binds the argument list to m8, and
 * evaluate matches the head of that value against the clauses in order, where the first match
 * wins. A z131 term with one argument that is itself a two-argument m24 term goes to rewriteCall,
 * which runs a chain of functions held in the environment and then returns z11873 applied to the
 * bound m20 value. A z34-free case, an m34 term with no arguments, returns z135 called with an
 * empty argument list, and anything else yields Compound.nil. The nested matchers pass one frame
 * along, and each returns the empty stream on failure.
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
public class com_ms_fx_Region_empty:ClosureAtom
{
public com_ms_fx_Region_empty(Environment env):base(env)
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
// Each successful clause adjoins the head of the match result as a frame, which makes the m20 and
// z121 bindings from the nested matchers visible to rewriteCall.
if((s0=matchCallPattern(e0,
v0,env,globals))!=KStream.theEmptyStream)
{env=env.adjoin((Frame)s0.getHead());
return rewriteCall(env,globals);}
if((s0=matchBarePattern(e0,
v0,env,globals))!=KStream.theEmptyStream)
{env=env.adjoin((Frame)s0.getHead());
// The bare clause adds no bindings, and z135 is invoked with Compound.nil as its arguments and
// null as its expression.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil,null,globals);}
if((s0=matchAny(e0,
PairFrame.nil,env,globals))!=KStream.theEmptyStream)
{env=env.adjoin((Frame)s0.getHead());
return Compound.nil;}
return Kablok.Runtime.evaluator.Globals.FALSE;}
public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Kablok.Runtime.evaluator.Globals globals)
{return(cframe);}
public Flowable matchBarePattern(Sexp exp,Frame cframe,Environment env,Kablok.Runtime.evaluator.Globals globals)
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34))!=null)return(matchNoArguments(((Compound)exp).cdr,cframe,env,globals));return(KStream.theEmptyStream);}
public Flowable matchNoArguments(Compound exp,Frame cframe,Environment env,Kablok.Runtime.evaluator.Globals globals)
{if(exp==Compound.nil)return(cframe);return(KStream.theEmptyStream);}
/// <summary>
/// Builds the calls from the inside out. z11873 is applied to the list holding m20, and its result
/// is paired with z14451 as the arguments to z11869. That result is paired with m1872, called with
/// no arguments, as the arguments to m1868, and that result becomes the sole argument to m2120.
/// forceAllSolutions drives every solution of the chain and discards its value, and the method
/// returns a second, separate call of z11873 on the list holding m20.
/// </summary>
public Flowable rewriteCall(Environment env,Kablok.Runtime.evaluator.Globals globals)
{env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m2120).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z14451.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20).cross(Compound.consFunc,Compound.nil),null,globals);}
public Flowable matchCallPattern(Sexp exp,Frame cframe,Environment env,Kablok.Runtime.evaluator.Globals globals)
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))!=null)return(matchSingleArgument(((Compound)exp).cdr,cframe,env,globals));return(KStream.theEmptyStream);}
/// <summary>
/// Exactly one argument is required: the list must be non-empty and its tail nil, so a z131 term
/// with zero or two arguments fails here before the inner m24 check runs.
/// </summary>
public Flowable matchSingleArgument(Compound exp,Frame cframe,Environment env,Kablok.Runtime.evaluator.Globals globals)
{if(exp!=Compound.nil && exp.cdr==Compound.nil)return(matchInnerPattern(exp.car,cframe,env,globals));return(KStream.theEmptyStream);}
public Flowable matchInnerPattern(Sexp exp,Frame cframe,Environment env,Kablok.Runtime.evaluator.Globals globals)
{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24))!=null)return(bindInnerArguments(((Compound)exp).cdr,cframe,env,globals));return(KStream.theEmptyStream);}
public Flowable bindInnerArguments(Compound exp,Frame cframe,Environment env,Kablok.Runtime.evaluator.Globals globals)
{if(exp.Length()==2)
{cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20,(Flowable)exp.car));
exp=exp.cdr;cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,(Flowable)exp.car));
exp=exp.cdr;return(cframe);}
return(KStream.theEmptyStream);}
}}
