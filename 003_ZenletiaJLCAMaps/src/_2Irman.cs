/*
 * Two closure atoms turn an argument list into a result by pattern matching. apply binds the
 * arguments against the pattern held under z166705 with MUtils.mmpat. evaluateRule then tries its
 * match methods in order and returns from the first whose result is not KStream.theEmptyStream, or
 * Globals.FALSE when none succeeds. In com_ms_dxmedia_Cycler a first-branch match yields the value
 * bound to z166709, while in com_ms_dxmedia_DashStyleBvr it leads to evaluateStyle, which matches
 * the list under z166719 element by element and builds a call from the bindings. Matching is lazy:
 * streams are joined with interleave and flatmap, and their deferred steps come back through call
 * by label, so the state arrays and the labels in call must stay in step.
 */
using System;																												//1
using System.Collections;																									//2
using System.ComponentModel;																								//3
using Zenletia.Kablok.Runtime.evaluator.environments;																		//4
using Zenletia.Kablok.Runtime.evaluator.streams;																			//5
using Zenletia.Kablok.Runtime.evaluator;																					//6
using Zenletia.Kablok.Runtime.matcher;																						//7
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;																	//8
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;																//9
using Zenletia.Kablok.Runtime.parser.sexpressions;																			//10
using Zenletia.Kablok.Runtime.utils;																						//13
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps																								//14
{																															//15
public class com_ms_dxmedia_Cycler : ClosureAtom																			//16
{																															//17
public com_ms_dxmedia_Cycler(Environment env):base(env){}																	//18
/// <summary>
/// args is matched against the pattern named by z166705, and the environment mmpat returns carries
/// those bindings into evaluateRule; exp is not used here.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals){										//20
Environment bound=null;																										//21
bound=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705,args,env);										//24
return evaluateRule(bound, globals);																	//25
}																															//28
public Flowable evaluateRule(Environment env, Globals globals) {																		//40
// The head of the value bound under z166705 is the expression both match methods test.
Sexp pattern= env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();																	//41
Flowable n=null;																											//42
Frame cframe = PairFrame.nil;																								//43
// Matching starts from the empty PairFrame.nil; any result other than theEmptyStream counts as
// success, and its head is the frame adjoined to env before the result variable is read.
if((n=matchFirstPattern(pattern,PairFrame.nil,env, globals)) != KStream.theEmptyStream) {												//44
env=env.adjoin((Frame)n.getHead());																							//45
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166709)				//46
;} else if((n=matchSecondPattern(pattern,PairFrame.nil,env, globals)) != KStream.theEmptyStream) {										//47
env=env.adjoin((Frame)n.getHead());																							//48
// A second-pattern match yields the empty list, which callers can tell apart from the
// Globals.FALSE returned when neither pattern matches.
return Compound.nil				//49
;} else {																													//50
return Globals.FALSE; }																										//51
}																															//52
public Flowable matchSecondPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {																//75
return cframe; }																											//76
public Flowable matchFirstPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {																//85
return cframe; }																												//87
}																															//90
public class com_ms_dxmedia_DashStyleBvr : ClosureAtom																		//91
{																															//92
public com_ms_dxmedia_DashStyleBvr(Environment env):base(env){}															//93
public override Flowable apply(Compound args, Flowable exp, Globals globals){										//95
Environment bound=null;																										//96
bound=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705,args,env);										//99
// As in Cycler, the arguments are bound against the z166705 pattern before the rule is evaluated.
return evaluateRule(bound, globals);																	//103
}																															//106
public Flowable evaluateRule(Environment env, Globals globals) {																		//123
Sexp pattern= env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();																	//124
Flowable n=null;																											//125
Frame cframe = PairFrame.nil;																								//126
if((n=matchFirstPattern(pattern,PairFrame.nil,env, globals)) != KStream.theEmptyStream) {												//127
env=env.adjoin((Frame)n.getHead());																							//128
// Unlike Cycler, a first-pattern match goes on to examine the style value instead of returning a
// bound variable.
return evaluateStyle(env, globals);																	//129
} else if((n=matchSecondPattern(pattern,PairFrame.nil,env, globals)) != KStream.theEmptyStream) {										//130
env=env.adjoin((Frame)n.getHead());																							//131
return Compound.nil				//132
;} else {																													//133
return Globals.FALSE; }																										//134
}																															//135
public Flowable matchSecondPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {																//143
return cframe; }																											//147
public Flowable evaluateStyle(Environment env, Globals globals) {																		//159
// The style is the head of the value bound to z166719; how it matches decides which of two calls
// is built.
Sexp style= env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166719).getHead();																	//160
Flowable n=null;																											//161
Frame cframe = PairFrame.nil;																								//162
// Only the first frame of the match stream is adjoined, so when several frames match, the later
// ones are not used.
if((n=matchStyleExpression(style,cframe,env, globals)) != KStream.theEmptyStream) {													//163
env=env.adjoin((Frame)n.getHead());																							//164
// Builds and runs a nested call: the function under m66732 is applied to the list that cross
// builds from z166733, its result is consed in front of the list built from m67826, and the
// function under z166731 is applied to that list; null is passed as exp to both.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply((Compound)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply((Compound)(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67826).cross(Compound.consFunc,Compound.nil))),(Flowable)null,globals);				//165
} else if((n=matchFallbackStyle(style,PairFrame.nil,env, globals)) != KStream.theEmptyStream) {										//166
env=env.adjoin((Frame)n.getHead());																							//167
// Same call as the branch above, except that m67828 takes the place of m67826 as the second
// element.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply((Compound)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply((Compound)(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc,Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67828).cross(Compound.consFunc,Compound.nil))),(Flowable)null,globals);				//168
} else {																													//169
return Globals.FALSE; }																										//170
}																															//171
public Flowable matchFallbackStyle(Sexp expr, Frame cframe, Environment env, Globals globals) {																//190
return cframe; }																											//191
public Flowable matchStyleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {																//220
Sexp expr= exp;																												//221
// wfeCheckExpression gives back the expression to match or null, and null is treated as no match;
// a non-null result is cast to Compound, so it must be a list.
if((expr=WfeHelper.wfeCheckExpression(expr)) != null) {																		//222
return matchStyleList((Compound)expr, cframe, env, globals); } else {															//223
return KStream.theEmptyStream; }																							//224
}																															//225
public Flowable matchStyleList(Compound exp, Frame cframe, Environment env, Globals globals) {														//236
// An empty style list yields no match. For example, (z166721 a b) matches its first element and
// then binds m66728 to the segment (a b).
if(exp != Compound.nil) {																							//237
// For every frame produced by matching the first element, flatmap calls back through label 1 with
// that frame as arg, and bindRestSegment binds the remaining cdr.
return ((Flowable)matchStyleElement(exp.car, cframe, env, globals)				//243
).flatmap((InternalFunction)new GenericInternalFunction(this,1,new Object[] {exp.cdr,env, globals}));} 			//245
else {																														//248
return KStream.theEmptyStream; }																							//249
}																															//250
public Flowable bindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {											//252
// The rest is passed as both exp and iseg; bindSegment uses only exp.
return bindSegment(exp, exp, cframe, env, globals);																	//253
}																															//254
public Flowable bindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {												//265
// The frame returned by addBinding is kept in cframe and returned; the segment holds the whole
// rest list, ending at Compound.nil.
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66728,new SegmentAtom(exp,Compound.nil)));				//274
return cframe;																												//275
}																															//288
public Flowable matchStyleElement(Sexp exp, Frame cframe, Environment env, Globals globals) {																//290
// The incoming frame is saved so the deferred alternative starts from the same bindings as the
// first.
Frame atDepth=cframe;																										//291
Flowable matches;																												//292
matches=matchSecondConstant(exp,cframe,env, globals);																						//295
// The element may equal either constant: z166721 is tried now and m66722 later through the promise
// with label 0, and interleave merges the two streams of frames.
return ((Flowable)matches				//451
).interleave((Forzable)new GenericPromise(this,0,new Object[] {exp,atDepth,env, globals}));									//452
}																															//456
public Flowable matchSecondConstant(Sexp exp, Frame cframe, Environment env, Globals globals) {												//500
// An element matches when it equals z166721, or when it is a typed expression whose inner
// expression equals it; otherwise the empty stream signals failure.
if(!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721)) { if(!(exp.typedExpressionp() && exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166721))) { return KStream.theEmptyStream; } };						//501
// A match adds no bindings; the unchanged frame is returned as the result.
return cframe;}																												//504
public Flowable matchFirstConstant(Sexp exp, Frame cframe, Environment env, Globals globals) {												//505
// Same test as matchSecondConstant, against m66722 instead.
if(!exp.equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722)) { if(!(exp.typedExpressionp() && exp.getExpression().equalp(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66722))) { return KStream.theEmptyStream; } };						//506
return cframe;}																												//509
public Flowable matchFirstPattern(Sexp expr, Frame cframe, Environment env, Globals globals) {															//620
return cframe; }																											//621
/// <summary>
/// Resumes deferred work by label; the positions read from state must match the arrays built in
/// matchStyleElement and matchStyleList.
/// </summary>
public override Flowable call(int label,Object[] state,Sexp arg) {
Flowable rv = null;
switch(label) {
// Label 0 comes from the promise in matchStyleElement, whose state is {exp, atDepth, env,
// globals}; arg is not used.
case 0: rv=matchFirstConstant((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
// Label 1 comes from flatmap in matchStyleList: state is {cdr, env, globals} and arg is the frame
// from the element match.
case 1: rv=bindRestSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
}
// Any other label leaves rv as null.
return rv;
}																															//627
}																															//628
}																															//629
