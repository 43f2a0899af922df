using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions.extended;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.streams.@ref;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.matchers;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions.tokenableexceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps{public class com_ms_win32_GOBJENUMPROCPEN_callback:ClosureAtom{public com_ms_win32_GOBJENUMPROCPEN_callback(Environment env):base(env){}public override Flowable apply(Compound args, Flowable exp, Globals globals){{Environment
 renv=null;renv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,env);return Evaluate(renv,globals);}}public Flowable Evaluate(Environment env, Globals globals){{Sexp sexp=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();Flowable gres;Frame mframe=
PairFrame.nil;if((gres=MatchCallbackType(sexp,mframe,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)gres.getHead());return BuildDelegate(env,globals);}else if((gres=MatchAny(sexp,mframe,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)gres.getHead());return Compound.nil;}else return Globals.FALSE;}}public Flowable MatchAny(
Sexp expr, Frame cframe, Environment env, Globals globals){{return(cframe);}}public Flowable BuildDelegate(Environment env, Globals globals){{env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15427).cross
((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5428).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
// The result is a two-element list. Its first element comes from the z15231 function, applied to
// two things: the m5260 form of the first signature value (bound to z15255 in BindSignature) and
// the literal z11917.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15247).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).
apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z11917).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross
((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5248).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15391).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).
cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5392).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,
(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);}}public Flowable MatchCallbackType(Sexp exp, Frame cframe, Environment env, Globals globals){{if((exp=WfeHelper.wfeFunctorCheckExpression(
exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5244))!=null)return MatchCallbackArguments(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;}}public Flowable MatchCallbackArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{{if(exp!=Compound.nil){{Flowable gres;return(gres=MatchSignature(exp.car,cframe,env,globals)).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,0,new Object[]{exp.cdr,env,globals}));}}else return KStream.theEmptyStream;}}public Flowable 
BindParameterNames(Compound exp, Frame cframe, Environment env, Globals globals){{if(exp.Length()==2){{cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15391,(Flowable)exp.car));exp=exp.cdr;cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5392,(Flowable)exp.car));exp=exp.cdr;return(cframe);}}else return KStream.theEmptyStream;}}public Flowable MatchSignature(Sexp exp, Frame cframe, Environment env, Globals globals){{if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258))!=null)return BindSignature(((Compound)exp).cdr ,cframe,env,globals);else return KStream.theEmptyStream;}}public Flowable BindSignature(Compound exp, Frame cframe, Environment env, Globals globals){{if(exp.Length()==2){{cframe=cframe.addBinding(new Binding(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,(Flowable)exp.car));exp=exp.cdr;cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.
z15241,(Flowable)exp.car));exp=exp.cdr;return(cframe);}}else return KStream.theEmptyStream;}}public override 
Flowable call(int label, Object[] state, Sexp arg)
{Flowable gres=null;switch(label){case 0:{gres=BindParameterNames((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;}}return(gres);}}}
