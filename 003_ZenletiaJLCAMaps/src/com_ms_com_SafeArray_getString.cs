/*
 * Implements a callable closure that matches the head of its bound argument against four
 * expression shapes. For the first shape that fits, it builds and returns a new expression by
 * applying functions looked up in the environment. apply binds the incoming arguments under
 * m13096. evaluate then reads that binding back and tries matchFirst, matchSecond, matchThird,
 * matchFourth and matchAny in that order. Each matcher returns either a Frame of bindings or
 * KStream.theEmptyStream, and the winning frame is adjoined so the builder can look the bound
 * pieces up by name. Two-stage matches pass the remaining arguments through flatmap into call,
 * which routes by label to the right binder.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps {
/// <summary>
/// A closure atom whose env, stored by the base constructor, is the parent scope used when binding
/// the arguments of each call.
/// </summary>
public class com_ms_com_SafeArray_getString:ClosureAtom {
public com_ms_com_SafeArray_getString(Environment env) :
base(env) {}
/// <summary>
/// MUtils.mmpat binds args against the pattern named m13096 in a scope built on this.env, and
/// evaluate reads its input from that environment.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env = null;
env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,args,this.env);
return evaluate(env,globals);
}
public Flowable evaluate(Environment env,Globals globals) {
// Only the head of the value bound to m13096 is matched; anything after it is ignored by the
// matchers.
Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
Flowable result = null;
// Every matcher, matchAny included, starts from the empty frame PairFrame.nil.
Frame _cframe = PairFrame.nil;
// First shape: functor m13122 with three arguments, the first being z113161 applied to exactly two
// arguments. matchThird shares the functor and head but needs exactly two arguments, so the two
// can never both match.
if(!ReferenceEquals(result = matchFirst(exp,_cframe,env,globals),KStream.theEmptyStream)) {
// The adjoin must come before the builder runs, because the builder's lookups of m13158, z113109
// and m13110 read the values this match just bound.
env = env.adjoin((Frame)result.getHead());
// Builds z113127 over m13100(z17523) and m13124, which takes m13164 over z113129(m13158) and
// m16828, plus m13126 over one z113129 call per remaining bound argument. Each chain of cross with
// Compound.consFunc that ends in Compound.nil forms the argument list handed to apply.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z17523.cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828.cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
}else if(!ReferenceEquals(result = matchSecond(exp,_cframe,env,globals),KStream.theEmptyStream)) {
// Second shape: functor z113167 with exactly two arguments, bound as z113109 and m13110, which the
// builder below reads after the adjoin.
env = env.adjoin((Frame)result.getHead());
// Calls m13168 with, in order: Globals.FALSE, z113169 over the zero-argument results of m13170 and
// m13264, m16828, m13172 over one z113173 call per bound argument, and m13100(m4976). Each bound
// argument goes through MUtils.theexecuting with a one-element Compound holding m13176, then to
// z113175, next to zero-argument calls of m13174 and m13190. Passing Compound.nil to apply calls
// the looked-up function with no arguments.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(Globals.FALSE.cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828.cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))))),null,globals);
}else if(!ReferenceEquals(result = matchThird(exp,_cframe,env,globals),KStream.theEmptyStream)) {
// Third shape: the same functor and z113161 head as the first, but exactly one argument after the
// head, bound as m13132.
env = env.adjoin((Frame)result.getHead());
// Same construction as the first branch, except that m13126 gets a single z113129(m13132) instead
// of one call per argument.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113127).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z17523.cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828.cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
}else if(!ReferenceEquals(result = matchFourth(exp,_cframe,env,globals),KStream.theEmptyStream)) {
// Fourth shape: functor z113167 with exactly one argument, bound as m13132. A two-argument z113167
// form has already been taken by matchSecond.
env = env.adjoin((Frame)result.getHead());
// Same construction as the second branch, but m13172 gets a single z113173 call built from m13132.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(Globals.FALSE.cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13264).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m16828.cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,Compound.nil))))),null,globals);
}else if(!ReferenceEquals(result = matchAny(exp,PairFrame.nil,env,globals),KStream.theEmptyStream)) {
// Fallback for an expression that none of the four shapes accepts. matchAny hands back the empty
// frame it was given, and the branch returns Compound.nil.
env = env.adjoin((Frame)result.getHead());
return Compound.nil;
}
// Reached only if matchAny's result is itself KStream.theEmptyStream.
return Globals.FALSE;
}
/// <summary>
/// Returns the frame it is given without looking at expr.
/// </summary>
public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}
public Flowable matchFourth(Sexp exp,Frame cframe,Environment env,Globals globals) {
// WfeHelper.wfeFunctorCheckExpression yields null when the functor isn't z113167, which sends the
// match to the empty stream. Otherwise the argument list goes to bindFourth.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return bindFourth(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable bindFourth(Compound exp,Frame cframe,Environment env,Globals globals) {
// Accepts exactly one element: a non-nil list with a nil tail. A list (a) binds m13132 to a, while
// () or (a b) gives the empty stream.
if((!ReferenceEquals(exp,Compound.nil))&&ReferenceEquals(exp.cdr,Compound.nil)) {
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132,(Flowable)exp.car));
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable matchThird(Sexp exp,Frame cframe,Environment env,Globals globals) {
// Checks for functor m13122 and passes its arguments on; the head and the rest are matched in two
// stages by matchThirdArgs.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return matchThirdArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable matchThirdArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
// Needs at least one argument. matchThirdHead matches the head, and flatmap then runs label 1 of
// call on each resulting frame. The state array carries the remaining arguments, env and globals
// in that order, so a failed head never reaches bindThirdRest.
if(!ReferenceEquals(exp,Compound.nil)) {
return matchThirdHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new Object[] {exp.cdr,env,globals}));
}
return KStream.theEmptyStream;
}
public Flowable bindThirdRest(Compound exp,Frame cframe,Environment env,Globals globals) {
// Second stage of the third shape: after the head, exactly one argument must remain, and it is
// bound as m13132 on top of the frame from bindThirdHead.
if((!ReferenceEquals(exp,Compound.nil))&&ReferenceEquals(exp.cdr,Compound.nil)) {
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132,(Flowable)exp.car));
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable matchThirdHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
// The head must use functor z113161; any other head makes the whole third match fail.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return bindThirdHead(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable bindThirdHead(Compound exp,Frame cframe,Environment env,Globals globals) {
// Length() == 2 guarantees both car reads succeed. For (x y), m13158 is bound to x and m13108 to
// y, while one or three arguments give the empty stream.
if(exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,(Flowable)exp.car));
exp = (Compound)exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,(Flowable)exp.car));
exp = (Compound)exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable matchSecond(Sexp exp,Frame cframe,Environment env,Globals globals) {
// Uses the same functor as matchFourth and differs from it only in the argument count bindSecond
// accepts.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return bindSecond(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable bindSecond(Compound exp,Frame cframe,Environment env,Globals globals) {
// Exactly two arguments: (p q) binds z113109 to p and m13110 to q.
if(exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,(Flowable)exp.car));
exp = (Compound)exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,(Flowable)exp.car));
exp = (Compound)exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable matchFirst(Sexp exp,Frame cframe,Environment env,Globals globals) {
// Same functor check as matchThird, but the chain ends in bindFirstRest through label 0.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return matchFirstArgs(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable matchFirstArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
// Same structure as matchThirdArgs, except that the continuation uses label 0, so call sends each
// head frame to bindFirstRest.
if(!ReferenceEquals(exp,Compound.nil)) {
return matchFirstHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new Object[] {exp.cdr,env,globals}));
}
return KStream.theEmptyStream;
}
public Flowable bindFirstRest(Compound exp,Frame cframe,Environment env,Globals globals) {
// Second stage of the first shape: exactly two arguments must follow the head. A tail (p q) binds
// z113109 to p and m13110 to q in the frame the head match built.
if(exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,(Flowable)exp.car));
exp = (Compound)exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,(Flowable)exp.car));
exp = (Compound)exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable matchFirstHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
// Same check as matchThirdHead; a head without functor z113161 fails the first shape.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return bindFirstHead(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}
public Flowable bindFirstHead(Compound exp,Frame cframe,Environment env,Globals globals) {
// Binds the same two names under the same length rule as bindThirdHead.
if(exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,(Flowable)exp.car));
exp = (Compound)exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,(Flowable)exp.car));
exp = (Compound)exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Continuation dispatcher for GenericInternalFunction: label 0 comes from matchFirstArgs and label
/// 1 from matchThirdArgs. state holds the remaining argument list, env and globals at indexes 0, 1
/// and 2. arg is the frame produced by the head match, and any other label returns null.
/// </summary>
public override Flowable call(int label,Object[] state,Sexp arg) {
Flowable res = null;
switch(label) {
case 0:
res = bindFirstRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 1:
res = bindThirdRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
}
return res;
}
}
}
