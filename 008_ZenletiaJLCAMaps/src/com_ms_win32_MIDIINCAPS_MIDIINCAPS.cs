/*
 * Rewrites a one-argument call form for the Kablok evaluator. apply matches the incoming arguments
 * under m12756 and passes the resulting environment to Evaluate. Evaluate checks the head for the
 * z112789 functor, binds its single argument and calls Rewrite. A head that fails either check
 * ends in the MatchAny branch instead.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_MIDIINCAPS_MIDIINCAPS : ClosureAtom 
	{ 
		public override Flowable apply(Compound args,Flowable exp,Globals globals){ Environment matched;
matched=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return Evaluate(matched,globals);
} 
 public com_ms_win32_MIDIINCAPS_MIDIINCAPS(Environment env) : base(env)	{
    }
public Flowable Evaluate(Environment env,Globals globals){
 Sexp head; head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();Flowable Solution; Frame cFrame;
cFrame=PairFrame.nil;
// The frame from BindArguments is adjoined before Rewrite so that its binding is visible to the
// lookups made there.
if ((Solution=MatchFunctor(head,cFrame,env,globals)) != KStream.theEmptyStream) {
    env=env.adjoin((Frame) Solution.getHead());
return Rewrite(env,globals);}
else if ((Solution=MatchAny(head,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
    env=env.adjoin((Frame) Solution.getHead());
return Compound.nil;}
else
return Globals.FALSE;

 }
public  Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
 return cframe;

 }
public  Flowable Rewrite(Environment env,Globals globals){
   // Runs z112761 on m17314's value and forces every solution before anything else. The result is
   // dropped, so only its effects matter, and they happen before the next line runs.
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17314).cross(Compound.consFunc,Compound.nil),(Flowable) null,globals).forceAllSolutions();
// Built inside out: z112765's no-argument result feeds m12764, and that result is paired with
// z117315 for z112763. That result is paired with z112793's no-argument result for m12792, whose
// result is the sole argument of z112791.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil,(Flowable) null,globals).cross(Compound.consFunc,Compound.nil),(Flowable) null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117315.cross(Compound.consFunc,Compound.nil))            ,(Flowable) null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil,(Flowable) null,globals).cross(Compound.consFunc,Compound.nil))        ,(Flowable) null,globals).cross(Compound.consFunc,Compound.nil),(Flowable) null,globals);
}
 public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
 if ( (exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null ) return BindArguments(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;

 }
public  Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
// Exactly one argument passes: (a) binds m12774 to a, while () or (a b) give the empty stream.
if ( !Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil) ) {cframe=cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) (exp.car)));
 return cframe;}
else return KStream.theEmptyStream;

 }
} 
 
 }
