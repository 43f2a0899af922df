/*
 * Maps an argument expression to a result by trying an ordered list of pattern clauses and
 * answering with the template of the first clause that matches. apply binds the incoming arguments
 * with MUtils.mmpat, and z169415 takes the head of the value bound to m67056 and runs each clause
 * matcher in turn. A matcher returns the empty stream on failure, or a stream of frames whose
 * first frame is adjoined to the environment before the result is built. Most clauses check a
 * functor and then walk the argument list one element at a time, binding each element to a pattern
 * variable and usually filtering the frame through a guard built around z168787. Suspended steps
 * resume through numbered labels that GenericInternalFunction hands back to call, so each label
 * must stay paired with its case there.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps{public class java_net_Socket_Socket:ClosureAtom{public java_net_Socket_Socket(Environment env):base(env){}
/// <summary>
/// Matches args against the pattern in m67056 using the closure's captured env field, not a caller
/// environment, and passes the resulting environment to the clause dispatcher. The clause matchers
/// and their guards then all see the bindings made here.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals){Environment matchEnv=null;matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056,args,env);return z169415(matchEnv,globals);}

/// <summary>
/// Each matcher starts from the empty PairFrame.nil and gets the environment produced by apply. The
/// first one that returns anything but the empty stream wins; only its first frame is adjoined, so
/// alternative frames and later clauses are ignored. Same-functor, same-arity pairs differ only in
/// the constant used by their second-argument guard: m69436 and z169457, m69474 and m69490, z169501
/// and m69512. Where both guards could accept, the earlier clause decides. m69528 must stay last
/// because it matches every expression.
/// </summary>
public Flowable z169415(Environment env,Globals globals){Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();Flowable matchresult=null;Frame result=PairFrame.nil;if( (matchresult=m69436(expr,result,env,globals))!=KStream.theEmptyStream){env=env.adjoin(((Frame)matchresult.getHead()));return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);}
else if( (matchresult=z169457(expr,result,env,globals))!=KStream.theEmptyStream){env=env.adjoin(((Frame)matchresult.getHead()));return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);}
else if( (matchresult=m69474(expr,result,env,globals))!=KStream.theEmptyStream){env=env.adjoin(((Frame)matchresult.getHead()));return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);}
else if( (matchresult=m69490(expr,result,env,globals))!=KStream.theEmptyStream){env=env.adjoin(((Frame)matchresult.getHead()));return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);}
else if( (matchresult=z169501(expr,result,env,globals))!=KStream.theEmptyStream){env=env.adjoin(((Frame)matchresult.getHead()));return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67082 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals);}
else if( (matchresult=m69512(expr,result,env,globals))!=KStream.theEmptyStream){env=env.adjoin(((Frame)matchresult.getHead()));return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67080).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67082 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167081 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67130 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m582 ).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167083 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67084 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals);}
else if( (matchresult=z169523(expr,result,env,globals))!=KStream.theEmptyStream){env=env.adjoin(((Frame)matchresult.getHead()));return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184).apply(((Compound)Compound.nil),null,globals);}
else if( (matchresult=z169525(expr,result,env,globals))!=KStream.theEmptyStream){env=env.adjoin(((Frame)matchresult.getHead()));return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);}
else if( (matchresult=z169527(expr,result,env,globals))!=KStream.theEmptyStream){env=env.adjoin(((Frame)matchresult.getHead()));return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);}
else if( (matchresult=m69528(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin(((Frame)matchresult.getHead()));return ((Compound)Compound.nil);}
return Globals.FALSE;}
/// <summary>
/// Catch-all clause. It ignores expr and returns the frame it was given without adding bindings.
/// z169415 calls it last with PairFrame.nil and answers with the empty list when it succeeds.
/// </summary>
public Flowable m69528(Sexp expr,Frame cframe,Environment env,Globals globals){return cframe;}
/// <summary>
/// Handles the z167079 form with exactly one argument. If the functor check returns null, the
/// clause fails with the empty stream; otherwise the cdr of the returned compound is the argument
/// list. On success z169415 returns m67060 as it stands, with no guard involved.
/// </summary>
public Flowable z169527(Sexp exp,Frame cframe,Environment env,Globals globals){{Sexp result=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079);if(result!=null)return m69526(((Compound)result).cdr,cframe,env,globals);else return KStream.theEmptyStream;}}



/// <summary>
/// Requires exactly one argument. For (a), z167075 is bound to a and the extended frame is
/// returned. For () or (a b) the result is the empty stream and the dispatcher moves on.
/// </summary>
public Flowable m69526(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil&&exp.cdr==Compound.nil){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car));return cframe;}
else{return KStream.theEmptyStream;}}

/// <summary>
/// Handles the unguarded two-argument form of functor z167079. It passes the argument list to
/// m69524 and, like z169527, resolves to m67060 when it matches.
/// </summary>
public Flowable z169525(Sexp exp,Frame cframe,Environment env,Globals globals){{Sexp result=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079);if(result!=null)return m69524(((Compound)result).cdr,cframe,env,globals);else return KStream.theEmptyStream;}}



/// <summary>
/// Uses Length to require exactly two arguments before binding anything. (a b) binds z167075 to a
/// and m67076 to b; (a) and (a b c) give the empty stream, so a partial frame is never returned.
/// </summary>
public Flowable m69524(Compound exp,Frame cframe,Environment env,Globals globals){if(exp.Length()==2){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car));exp=exp.cdr;cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67076,(Flowable)exp.car));exp=exp.cdr;return cframe;}
else{return KStream.theEmptyStream;}}

/// <summary>
/// This is the only clause keyed on functor z167183 instead of z167079. Its arguments go to m69522.
/// On success z169415 calls m67184 with an empty argument list, so the result does not refer to the
/// values bound here.
/// </summary>
public Flowable z169523(Sexp exp,Frame cframe,Environment env,Globals globals){{Sexp result=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167183);if(result!=null)return m69522(((Compound)result).cdr,cframe,env,globals);else return KStream.theEmptyStream;}}



/// <summary>
/// First step of the z167183 clause. It binds the first argument to z167139, filters that frame
/// through z169517, and continues each surviving frame at label 32 (z169513) with the rest of the
/// list. An empty argument list fails at once.
/// </summary>
public Flowable m69522(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){Flowable matchresult=z169517(z169515(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,32,new object[]{exp.cdr,env,globals})));}
else{return KStream.theEmptyStream;}}

/// <summary>
/// Last step of the z167183 clause. Exactly one argument may remain, so the whole form must have
/// two. Example: (z167183 x y) binds z167139 to x in m69522, then y to m67140 here; (z167183 x y w)
/// fails at this test.
/// </summary>
public Flowable z169513(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil&&exp.cdr==Compound.nil)return z169521(z169519(exp.car,cframe,env,globals),env,globals);
else{return KStream.theEmptyStream;}}

/// <summary>
/// Guard filter for the m67140 binding. An empty input stays empty; otherwise m69518 is evaluated
/// with the frame adjoined. The nested if/else binds like this: a singleton verdict gives the frame
/// unless it is Globals.FALSE, in which case the result is empty, and only a multi-valued verdict
/// goes through flatmap. Adding braces carelessly would move the first else. Through label 31, a
/// verdict stream such as [FALSE, t, t] yields the frame twice.
/// </summary>
public Flowable z169521(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=m69518(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,31,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Guard for the second argument of the z167183 clause. It looks up z168787 in the adjoined
/// environment and applies it to the list made of m67140's value and the result of calling z168793
/// with no arguments.
/// </summary>
public Flowable m69518(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
/// <summary>
/// Returns the frame produced by addBinding, not the one passed in, and z169521 adjoins that
/// returned frame.
/// </summary>
public Flowable z169519(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140,(Flowable)exp));return cframe;}
/// <summary>
/// Same filtering scheme as z169521, but for the z167139 binding of the z167183 clause. It uses
/// guard m69514 and resumes multi-valued verdicts through label 30.
/// </summary>
public Flowable z169517(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=m69514(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,30,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Guard for the first argument of the z167183 clause. z168787 is applied to z167139's value and to
/// m68788 called with the constant xxxxx.z168815, which comes from the constant table rather than
/// the environment.
/// </summary>
public Flowable m69514(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788 ).apply(( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z168815 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
/// <summary>
/// The frame built here, holding z167139, is what z169517 tests and what label 32 later receives as
/// arg.
/// </summary>
public Flowable z169515(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139,(Flowable)exp));return cframe;}



/// <summary>
/// Clause six is a three-argument z167079 form whose second argument passes the z168815 guard.
/// z169415 then builds m67080(z167081(m67082(), z167083(z167081(m67130(m67084(z167139), m582),
/// z167083()), m67084(m67140)))). Here m582 is a constant from xxxxx, not a looked-up variable.
/// Clause five differs only in its guard constant and in the z167081/m67130 wrapping around the
/// first operand of z167083.
/// </summary>
public Flowable m69512(Sexp exp,Frame cframe,Environment env,Globals globals){{Sexp result=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079);if(result!=null)return z169511(((Compound)result).cdr,cframe,env,globals);else return KStream.theEmptyStream;}}



/// <summary>
/// The first argument is bound to z167075 without a guard, and exp is advanced so the next test
/// sees the second argument. An argument-less form fails before any binding is made.
/// </summary>
public Flowable z169511(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car));exp=exp.cdr;}
else{return KStream.theEmptyStream;}
// The second argument goes to z167139 and must pass z169503. Each accepted frame resumes at label
// 29 (m69502) with the arguments that follow it.
if(exp!=Compound.nil){Flowable matchresult=m69506(m69504(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,29,new object[]{exp.cdr,env,globals})));}
else
{return KStream.theEmptyStream;}}

/// <summary>
/// Last step of clause six. Exactly one argument may remain, so (f a b c) can match and (f a b c d)
/// fails here. c is bound to m67140 and checked by z169507.
/// </summary>
public Flowable m69502(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil&&exp.cdr==Compound.nil)return m69510(m69508(exp.car,cframe,env,globals),env,globals);
else{return KStream.theEmptyStream;}}

/// <summary>
/// Keeps the frame from m69508 only on a non-FALSE verdict from z169507. A single verdict is
/// settled inline; only a multi-valued verdict builds a label 28 continuation.
/// </summary>
public Flowable m69510(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=z169507(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,28,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Checks the third argument of clause six by applying z168787 to m67140's value and the result of
/// calling z168793 with an empty argument list.
/// </summary>
public Flowable z169507(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
/// <summary>
/// By this point cframe already holds z167075 and z167139 from the earlier steps, and m67140 is
/// added on top of them.
/// </summary>
public Flowable m69508(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140,(Flowable)exp));return cframe;}
/// <summary>
/// If z169503 rejects the second argument, m69512 returns the empty stream as a whole and z169415
/// goes on to z169523.
/// </summary>
public Flowable m69506(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=z169503(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,27,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Checks the second argument of clause six with m68788 applied to xxxxx.z168815. Its clause-five
/// counterpart, m69492, uses xxxxx.m880, and that constant is what separates the two clauses.
/// </summary>
public Flowable z169503(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788 ).apply(( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z168815 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable m69504(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139,(Flowable)exp));return cframe;}



/// <summary>
/// Clause five is a three-argument z167079 form whose second argument passes the m880 guard.
/// z169415 answers with m67080(z167081(m67082(), z167083(m67084(z167139), m67084(m67140)))). For (f
/// a b c) with both guards accepting, b and c feed the two m67084 calls; a, bound to z167075, does
/// not appear in the result.
/// </summary>
public Flowable z169501(Sexp exp,Frame cframe,Environment env,Globals globals){{Sexp result=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079);if(result!=null)return m69500(((Compound)result).cdr,cframe,env,globals);else return KStream.theEmptyStream;}}



/// <summary>
/// The first argument of clause five goes to z167075 without a guard.
/// </summary>
public Flowable m69500(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car));exp=exp.cdr;}
else{return KStream.theEmptyStream;}
// Binds the second argument to z167139, filters it through z169495, and resumes each accepted
// frame at label 26 (z169491) with the tail of the list.
if(exp!=Compound.nil){Flowable matchresult=z169495(z169493(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,26,new object[]{exp.cdr,env,globals})));}
else
{return KStream.theEmptyStream;}}

/// <summary>
/// Closes clause five. The tail must hold exactly one element, which is bound to m67140 and tested
/// by m69496.
/// </summary>
public Flowable z169491(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil&&exp.cdr==Compound.nil)return z169499(z169497(exp.car,cframe,env,globals),env,globals);
else{return KStream.theEmptyStream;}}

/// <summary>
/// Filters the m67140 binding of clause five through m69496, using label 25 when the verdict has
/// more than one value.
/// </summary>
public Flowable z169499(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=m69496(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,25,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Same operand shape as the other third-argument guards: m67140's value paired with a
/// zero-argument call of z168793.
/// </summary>
public Flowable m69496(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable z169497(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140,(Flowable)exp));return cframe;}
/// <summary>
/// Rejecting here ends clause five, and z169415 then tries clause six with the same expression.
/// </summary>
public Flowable z169495(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=m69492(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,24,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// The m880 constant in this guard is the one difference from m69503's check on the same position
/// in clause six.
/// </summary>
public Flowable m69492(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788 ).apply(( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m880 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable z169493(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139,(Flowable)exp));return cframe;}
/// <summary>
/// Clause four is a four-argument z167079 form. The second argument is guarded with z168815, the
/// third with z168793, and the fourth, bound to z167141, with m69468. Success returns m67060 as it
/// stands. Clause three (m69474) has the same guards except for m880 on the second argument, and it
/// is tried first.
/// </summary>
public Flowable m69490(Sexp exp,Frame cframe,Environment env,Globals globals){{Sexp result=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079);if(result!=null)return z169489(((Compound)result).cdr,cframe,env,globals);else return KStream.theEmptyStream;}}



public Flowable z169489(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car));exp=exp.cdr;}
else{return KStream.theEmptyStream;}
// Binds and guards the second argument of clause four, then continues at label 23 (z169475) for
// the third.
if(exp!=Compound.nil){Flowable matchresult=z169479(z169477(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,23,new object[]{exp.cdr,env,globals})));}
else
{return KStream.theEmptyStream;}}

/// <summary>
/// Binds the third argument of clause four to m67140, filters it through m69484, and resumes each
/// survivor at label 22 (m69480).
/// </summary>
public Flowable z169475(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){Flowable matchresult=m69484(m69482(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,22,new object[]{exp.cdr,env,globals})));}
else{return KStream.theEmptyStream;}}

/// <summary>
/// Exactly one element must remain, so a five-argument form fails here and is left to clauses one
/// and two, which are tried earlier.
/// </summary>
public Flowable m69480(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil&&exp.cdr==Compound.nil)return m69488(m69486(exp.car,cframe,env,globals),env,globals);
else{return KStream.theEmptyStream;}}

public Flowable m69488(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=z169485(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,21,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Guard for the fourth argument: z168787 applied to z167141's value and the result of calling
/// m69468 with no arguments. Only clauses three and four use m69468.
/// </summary>
public Flowable z169485(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167141 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69468 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable m69486(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167141,(Flowable)exp));return cframe;}
/// <summary>
/// Label 20 carries the m67140 frame of clause four through a multi-valued verdict.
/// </summary>
public Flowable m69484(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=z169481(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,20,new object[]{matchresult})));return pFlowable;}}

public Flowable z169481(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable m69482(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140,(Flowable)exp));return cframe;}
/// <summary>
/// Label 19 carries the z167139 frame of clause four through a multi-valued verdict.
/// </summary>
public Flowable z169479(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=m69476(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,19,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Second-argument guard of clause four, using the constant xxxxx.z168815.
/// </summary>
public Flowable m69476(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788 ).apply(( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z168815 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable z169477(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139,(Flowable)exp));return cframe;}
/// <summary>
/// Clause three is a four-argument z167079 form with an m880 guard on the second argument, a
/// z168793 guard on the third, and an m69468 guard on the fourth. It returns m67060 on success.
/// </summary>
public Flowable m69474(Sexp exp,Frame cframe,Environment env,Globals globals){{Sexp result=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079);if(result!=null)return z169473(((Compound)result).cdr,cframe,env,globals);else return KStream.theEmptyStream;}}



public Flowable z169473(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car));exp=exp.cdr;}
else{return KStream.theEmptyStream;}
// Binds the second argument to z167139 and, for each accepted frame, resumes at label 18 (m69458).
if(exp!=Compound.nil){Flowable matchresult=m69462(m69460(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,18,new object[]{exp.cdr,env,globals})));}
else
{return KStream.theEmptyStream;}}

/// <summary>
/// The third argument of clause three goes to m67140. Accepted frames continue at label 17
/// (z169463).
/// </summary>
public Flowable m69458(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){Flowable matchresult=z169467(z169465(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,17,new object[]{exp.cdr,env,globals})));}
else{return KStream.theEmptyStream;}}

/// <summary>
/// Clause three ends here. Exactly one argument may remain; it is bound to z167141 and checked by
/// z169469.
/// </summary>
public Flowable z169463(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil&&exp.cdr==Compound.nil)return m69472(m69470(exp.car,cframe,env,globals),env,globals);
else{return KStream.theEmptyStream;}}

public Flowable m69472(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=z169469(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,16,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Same check as z169485 in clause four: m69468 is called with no arguments and paired with
/// z167141's value.
/// </summary>
public Flowable z169469(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167141 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m69468 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable m69470(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167141,(Flowable)exp));return cframe;}
public Flowable z169467(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=m69464(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,15,new object[]{matchresult})));return pFlowable;}}

public Flowable m69464(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable z169465(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140,(Flowable)exp));return cframe;}
public Flowable m69462(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=z169459(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,14,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Second-argument guard of clause three, using xxxxx.m880 where clause four uses xxxxx.z168815.
/// </summary>
public Flowable z169459(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788 ).apply(( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m880 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable m69460(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139,(Flowable)exp));return cframe;}
/// <summary>
/// Clause two is a five-argument z167079 form. Its guards test z167139 with z168815, m67140 with
/// z168793, z167141 with z168815 again and m67148 with z168793. Success returns m67060. It differs
/// from clause one only in the constant of the second-argument guard.
/// </summary>
public Flowable z169457(Sexp exp,Frame cframe,Environment env,Globals globals){{Sexp result=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079);if(result!=null)return m69456(((Compound)result).cdr,cframe,env,globals);else return KStream.theEmptyStream;}}



public Flowable m69456(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car));exp=exp.cdr;}
else{return KStream.theEmptyStream;}
// The second argument is bound to z167139 and filtered by z169441; survivors resume at label 13
// (z169437).
if(exp!=Compound.nil){Flowable matchresult=z169441(z169439(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,13,new object[]{exp.cdr,env,globals})));}
else
{return KStream.theEmptyStream;}}

/// <summary>
/// Third argument of clause two: binds m67140 and continues at label 12 (m69442).
/// </summary>
public Flowable z169437(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){Flowable matchresult=m69446(m69444(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,12,new object[]{exp.cdr,env,globals})));}
else{return KStream.theEmptyStream;}}

/// <summary>
/// Fourth argument of clause two: binds z167141 and continues at label 11 (z169447).
/// </summary>
public Flowable m69442(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){Flowable matchresult=z169451(z169449(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,11,new object[]{exp.cdr,env,globals})));}
else{return KStream.theEmptyStream;}}

/// <summary>
/// Fifth and last argument of clause two. Exactly one may remain, so a six-argument form fails
/// every clause except the catch-all.
/// </summary>
public Flowable z169447(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil&&exp.cdr==Compound.nil)return z169455(z169453(exp.car,cframe,env,globals),env,globals);
else{return KStream.theEmptyStream;}}

public Flowable z169455(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=m69452(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,10,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Guard for m67148, the fifth argument, with the same z168793 operand used for the third.
/// </summary>
public Flowable m69452(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67148 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable z169453(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67148,(Flowable)exp));return cframe;}
public Flowable z169451(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=m69448(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,9,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Fourth-argument guard of clause two: m68788 applied to xxxxx.z168815, the same check clause one
/// makes at this position.
/// </summary>
public Flowable m69448(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167141 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788 ).apply(( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z168815 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable z169449(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167141,(Flowable)exp));return cframe;}
public Flowable m69446(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=z169443(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,8,new object[]{matchresult})));return pFlowable;}}

public Flowable z169443(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable m69444(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140,(Flowable)exp));return cframe;}
/// <summary>
/// Label 7 carries the z167139 frame of clause two through a multi-valued verdict from m69438.
/// </summary>
public Flowable z169441(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=m69438(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,7,new object[]{matchresult})));return pFlowable;}}

public Flowable m69438(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788 ).apply(( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z168815 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable z169439(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139,(Flowable)exp));return cframe;}



/// <summary>
/// Clause one is the first clause tried: a five-argument z167079 form whose second argument passes
/// the m880 guard, with the same later guards as clause two. Example: (f a b c d e) binds a, b, c,
/// d and e to z167075, z167139, m67140, z167141 and m67148, in that order. If every guard accepts,
/// z169415 returns m67060.
/// </summary>
public Flowable m69436(Sexp exp,Frame cframe,Environment env,Globals globals){{Sexp result=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079);if(result!=null)return z169435(((Compound)result).cdr,cframe,env,globals);else return KStream.theEmptyStream;}}



public Flowable z169435(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car));exp=exp.cdr;}
else{return KStream.theEmptyStream;}
// The second argument is checked by z169417 before anything later is examined. Survivors resume at
// label 6 (m69416).
if(exp!=Compound.nil){Flowable matchresult=m69420(m69418(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals})));}
else
{return KStream.theEmptyStream;}}

/// <summary>
/// Third argument of clause one: binds m67140, filters it through z169425, and continues at label
/// 5.
/// </summary>
public Flowable m69416(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){Flowable matchresult=z169425(z169423(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals})));}
else{return KStream.theEmptyStream;}}

/// <summary>
/// Fourth argument of clause one: binds z167141, filters it through m69430, and continues at label
/// 4 (m69426).
/// </summary>
public Flowable z169421(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){Flowable matchresult=m69430(m69428(exp.car,cframe,env,globals),env,globals);return matchresult.flatmap(((InternalFunction)new GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals})));}
else{return KStream.theEmptyStream;}}

/// <summary>
/// Exactly one argument may remain. It is bound to m67148 and checked by z169431; (f a b c d) fails
/// here, and clause three can take it later.
/// </summary>
public Flowable m69426(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil&&exp.cdr==Compound.nil)return m69434(m69432(exp.car,cframe,env,globals),env,globals);
else{return KStream.theEmptyStream;}}

public Flowable m69434(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=z169431(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,3,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Fifth-argument guard of clause one, with the z168793 operand.
/// </summary>
public Flowable z169431(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67148 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable m69432(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67148,(Flowable)exp));return cframe;}
public Flowable m69430(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=z169427(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,2,new object[]{matchresult})));return pFlowable;}}

public Flowable z169427(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167141 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788 ).apply(( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z168815 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable m69428(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167141,(Flowable)exp));return cframe;}
public Flowable z169425(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=m69422(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,1,new object[]{matchresult})));return pFlowable;}}

public Flowable m69422(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168793 ).apply(((Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable z169423(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67140,(Flowable)exp));return cframe;}
/// <summary>
/// Label 0 is the first continuation of clause one and passes the z167139 frame when the verdict is
/// not FALSE.
/// </summary>
public Flowable m69420(Flowable matchresult,Environment env,Globals globals){if(matchresult==KStream.theEmptyStream){return KStream.theEmptyStream;}
else{Flowable pFlowable=null;pFlowable=z169417(env.adjoin(((Frame)matchresult)),globals);if(pFlowable==KStream.theEmptyStream){pFlowable=KStream.theEmptyStream;}
else if(pFlowable.isSingletonStream())if(pFlowable!=Globals.FALSE)pFlowable=matchresult;
else pFlowable=KStream.theEmptyStream;
else pFlowable=pFlowable.flatmap(((InternalFunction)new GenericInternalFunction(this,0,new object[]{matchresult})));return pFlowable;}}

/// <summary>
/// Second-argument guard of clause one: m68788 applied to xxxxx.m880.
/// </summary>
public Flowable z169417(Environment env,Globals globals)=>env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168787 ).apply(env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139 ).cross(Compound.consFunc,env.lookupVariable( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68788 ).apply(( pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.m880 ).cross(Compound.consFunc,((Compound)Compound.nil)),null,globals).cross(Compound.consFunc,((Compound)Compound.nil))),null,globals);
public Flowable m69418(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167139,(Flowable)exp));return cframe;}
/// <summary>
/// Resumes suspended steps. Labels 4–6, 11–13, 17, 18, 22, 23, 26, 29 and 32 continue matching:
/// state[0] is the remaining argument list, arg is the frame built so far, and state[1] and
/// state[2] are the environment and globals. Labels 0–3, 7–10, 14–16, 19–21, 24, 25, 27, 28, 30 and
/// 31 are guard verdicts: they return the saved frame in state[0] when arg is not Globals.FALSE,
/// and the empty stream otherwise.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg){Flowable pFlowable=null;switch(label){case 0: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 1: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 2: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 3: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 4: pFlowable=m69426((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 5: pFlowable=z169421((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 6: pFlowable=m69416((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 7: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 8: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 9: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 10: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 11: pFlowable=z169447((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 12: pFlowable=m69442((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 13: pFlowable=z169437((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 14: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 15: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 16: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 17: pFlowable=z169463((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 18: pFlowable=m69458((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 19: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 20: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 21: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 22: pFlowable=m69480((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 23: pFlowable=z169475((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 24: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 25: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 26: pFlowable=z169491((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 27: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 28: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 29: pFlowable=m69502((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;case 30: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 31: if( arg != Globals.FALSE )pFlowable=(Flowable)state[0];else return KStream.theEmptyStream;break; case 32: pFlowable=z169513((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);break;}return pFlowable;}
}}
