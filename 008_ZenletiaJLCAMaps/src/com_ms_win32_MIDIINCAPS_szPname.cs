/*
 * Rewrites a two-argument call form for the Kablok evaluator. It shares the z112777 functor check
 * with the dwSupport map and differs only in the constant z16889 used by Rewrite. apply matches
 * arguments under m12756, and Evaluate binds the two arguments through MatchFunctor and
 * BindArguments. Rewrite builds the result from the first of them, and other heads end in the
 * MatchAny branch.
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
	public class com_ms_win32_MIDIINCAPS_szPname : ClosureAtom 
	{ 
		public override Flowable apply(Compound args,Flowable exp,Globals globals){ Environment matched;
matched=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return Evaluate(matched,globals);
} 
 public com_ms_win32_MIDIINCAPS_szPname(Environment env) : base(env)	{
    }
public Flowable Evaluate(Environment env,Globals globals){
 Sexp head; head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();Flowable Solution; Frame cFrame;
cFrame=PairFrame.nil;
if ((Solution=MatchFunctor(head,cFrame,env,globals)) != KStream.theEmptyStream) {
    // The lookup of z112773 in Rewrite reads the binding that is adjoined here.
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
   // Evaluated and forced before the return expression so that its effects come first; its value
   // is not used.
   env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17314).cross(Compound.consFunc,Compound.nil),(Flowable) null,globals).forceAllSolutions();
// For (f a b), z112779 receives the one-element list (a). Its result followed by z16889 forms the
// argument list of z112763, whose result is returned.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,Compound.nil),(Flowable) null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z16889.cross(Compound.consFunc,Compound.nil))            ,(Flowable) null,globals);
}
 public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
 if ( (exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null ) return BindArguments(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;

 }
public  Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
// Only a two-element list matches, binding z112773 and then m12774 in order. Any other length
// returns the empty stream, and Evaluate falls back to MatchAny.
if (exp.Length() == 2 ) {cframe=cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) (exp.car)));
exp=exp.cdr;
 cframe=cframe.addBinding(new Binding( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) (exp.car)));
exp=exp.cdr;
 return cframe;}
else return KStream.theEmptyStream;

 }
} 
 
 }
