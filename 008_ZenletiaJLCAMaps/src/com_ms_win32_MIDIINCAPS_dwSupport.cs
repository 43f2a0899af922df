/*
 * Rewrites a two-argument call form for the Kablok evaluator. After apply's m12756 match, Evaluate
 * checks the head for the z112777 functor and BindArguments binds its two arguments. Rewrite then
 * runs z112761 for its effects and builds the result from the first argument and the constant
 * z117325. A head that fails either check ends in the MatchAny branch with Compound.nil.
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
	public class com_ms_win32_MIDIINCAPS_dwSupport : ClosureAtom 
	{ 
		public override Flowable apply(Compound args,Flowable exp,Globals globals){ Environment matched;
matched=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return Evaluate(matched,globals);
} 
 public com_ms_win32_MIDIINCAPS_dwSupport(Environment env) : base(env)	{
    }
public Flowable Evaluate(Environment env,Globals globals){
 Sexp head; head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();Flowable Solution; Frame cFrame;
cFrame=PairFrame.nil;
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
   // Forced for its effects before the result is built; the returned stream is discarded.
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17314).cross(Compound.consFunc,Compound.nil),(Flowable) null,globals).forceAllSolutions();
// z112779 is applied to the first argument, bound as z112773. Its result, followed by z117325 as
// the second element, forms the list passed to z112763. For (f a b), only a reaches this call.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),(Flowable) null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117325.cross(Compound.consFunc,Compound.nil))            ,(Flowable) null,globals);
}
 public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
 if ( (exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null ) return BindArguments(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;

 }
public  Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
// Length 2 is required: (a b) binds z112773 to a and m12774 to b, and each exp = exp.cdr moves to
// the next element. (a) or (a b c) give the empty stream.
if (exp.Length() == 2 ) {cframe=cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) (exp.car)));
exp=exp.cdr;
 cframe=cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) (exp.car)));
exp=exp.cdr;
 return cframe;}
else return KStream.theEmptyStream;

 }
} 
 
 }
