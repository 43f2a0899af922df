/*
 * Matches the head of the m8 argument against an m30 form with two operands and builds a result
 * from it. m1082 and z11081 bind the operands as m26 and z127, and z11083 runs z113 over z1523. It
 * then returns m16 applied to the m32 result for m26, followed by the m1084 constant. Input that
 * fails the match yields Compound.nil or Globals.FALSE through the z11085 fallback.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
public class com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmDescent : ClosureAtom {
public com_ms_win32_OUTLINETEXTMETRIC_otmTextMetrics_tmDescent(Environment env):
base(env){ }
public override Flowable apply(Compound args,Flowable exp,Globals globals){ Environment env=null;
env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,this.env);
return m1080(env,globals); }
public Flowable m1080(Environment env,Globals globals){ var mname=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();;
Flowable ns=null;Frame cframe=PairFrame.nil;
// The first operand reaches z11083 only through this adjoined frame, so the match must run before
// it.
if((ns=m1082(mname,cframe,env,globals))!=KStream.theEmptyStream){ env=env.adjoin((Frame)ns.getHead());return
 z11083(env,globals); }
else if((ns=z11085(mname,PairFrame.nil,env,globals))!=
 KStream.theEmptyStream){ env=env.adjoin((Frame)ns.getHead());return Compound.nil; }
else return Globals.FALSE; }
public Flowable z11085(Sexp expr,Frame cframe,Environment env,Globals globals) => cframe;
/// <summary>
/// The result list has two items: m32 applied to m26, then m1084. Forcing the z113 call first makes
/// its work finish before m16 runs.
/// </summary>
public Flowable z11083(Environment env,Globals globals){ env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross((InternalFunction)Compound.consFunc,
 (Flowable)Compound.nil),null,globals) .forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction)Compound
.consFunc,(Flowable)Compound.nil),null,globals) .cross((InternalFunction)Compound.consFunc,((Sexp)
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1084).cross((InternalFunction)Compound
.consFunc,(Flowable)Compound.nil)),null,globals); }
/// <summary>
/// A null from the functor check means the head is not an m30 form, so the empty stream is returned
/// and m1080 tries the fallback.
/// </summary>
public Flowable m1082(Sexp exp,Frame cframe,Environment env,Globals globals){ if((exp=WfeHelper
.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=null) return
 z11081(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream; }
/// <summary>
/// Exactly two operands are required: (f x y) binds m26 to x and z127 to y.
/// </summary>
public Flowable z11081(Compound exp,Frame cframe,Environment env,Globals globals){ if(exp.Length()==2){ cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Flowable)exp.car));
exp=exp.cdr;cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Flowable)exp.car));exp=exp.cdr;return cframe; }
else return KStream.theEmptyStream; }
}}
