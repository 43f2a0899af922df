/*
 * Rewrites one argument expression into a new expression, built by calling functions looked up in
 * the environment. apply binds the incoming arguments under one key with MUtils.mmpat and hands
 * off to applyRules. applyRules takes the head of that binding and tries the wrapper pattern, then
 * the direct pattern, then a catch-all, in that order. Each matcher returns either a Frame of
 * bindings or KStream.theEmptyStream, and a matched frame is adjoined to the environment so the
 * result builders can read the captured pieces by key. The wrapper case runs through flatmap
 * callbacks: call resumes argument binding at label 0, and ifmethod builds results for labels 119
 * and 120.
 */
namespace Zenletia.JLCA.Maps {
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
/// <summary>
/// The constructor only forwards env to the ClosureAtom base; apply later reads this.env as the
/// starting environment for binding its arguments.
/// </summary>
public class com_ms_directX_IDirectSound_createSoundBuffer:ClosureAtom
{public com_ms_directX_IDirectSound_createSoundBuffer(Environment env):base(env)
{
}
/// <summary>
/// The exp parameter is not read. args is matched by MUtils.mmpat under the key m60892 against
/// this.env, and the environment that returns is all applyRules needs.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{Environment env = null;env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892,args,this.env);return applyRules(env,globals);}

/// <summary>
/// Each matcher starts from the empty PairFrame.nil and returns KStream.theEmptyStream on failure;
/// on success only the head of the stream, the first frame, is adjoined to env. The wrapper branch
/// calls m61546 on the list (value of m60904, result of z161547) and flatmaps that into
/// ifinternalfunction with labels 120 and 119, handled in ifmethod. The direct branch calls z160921
/// on a five-item list: FALSE, an m60922 result, constant z138461, an m60924 result over two
/// parallel z160943 calls (one per bound key m60934 and z160935), and m60896 of m38482. Each list
/// is a chain of cross with Compound.consFunc ending in Compound.nil.
/// </summary>
public Flowable applyRules(Environment env,Globals globals)
{Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead ();Flowable throwaway = null;Frame cframe = PairFrame.nil;if (((throwaway=matchWrapperPattern(expr,cframe,env,globals)) != KStream.theEmptyStream))
{env = env.adjoin((Frame)throwaway.getHead());return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61546).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161547).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(120,119,this,env,globals));
}
 else if (((throwaway=matchDirectPattern(expr,cframe,env,globals)) != KStream.theEmptyStream))
{env = env.adjoin((Frame)throwaway.getHead());return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z138461).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z138481).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38482).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
}
 else if (((throwaway=matchAny(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream))
{env = env.adjoin((Frame)throwaway.getHead());return Compound.nil;
}
 else {return Globals.FALSE;
}
}

/// <summary>
/// Catch-all: returns the given frame unchanged without testing expr, so in applyRules this branch
/// adjoins the empty frame and answers Compound.nil.
/// </summary>
public Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
{return cframe;}

/// <summary>
/// WfeHelper.wfeFunctorCheckExpression gives null unless exp is headed by m60920; on a match, only
/// the argument list after the functor (cdr) is passed on for binding.
/// </summary>
public Flowable matchDirectPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
{if (((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null))
{return bindDirectArguments(((Compound)exp).cdr,cframe,env,globals);}

// The empty stream sends applyRules on to its next alternative.
return KStream.theEmptyStream;
}

/// <summary>
/// Accepts exactly two arguments and binds them in order to m60934 and z160935; an argument list (a
/// b) yields {m60934=a, z160935=b}, while one or three arguments give the empty stream.
/// </summary>
public Flowable bindDirectArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{if ((exp.Length() == 2))
{cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934,(Flowable)exp.car));exp = exp.cdr;
// exp was advanced by cdr after the first binding, so this car is the second argument; dropping
// that step would bind the first argument to both keys.
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935,(Flowable)exp.car));exp = exp.cdr;
// The direct builder in applyRules and both ifmethod builders read m60934 and z160935, which is
// why bindOuterArguments binds the same two keys.
return cframe;}

return KStream.theEmptyStream;
}

/// <summary>
/// Same functor test as the direct pattern, but for z160911, and its arguments go to
/// matchWrapperArguments, which expects an inner form first.
/// </summary>
public Flowable matchWrapperPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
{if (((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null))
{return matchWrapperArguments(((Compound)exp).cdr,cframe,env,globals);}

return KStream.theEmptyStream;
}

/// <summary>
/// Matches the first argument against the inner pattern. For every frame that produces, it
/// continues with the remaining arguments through a GenericInternalFunction at label 0, whose state
/// array {rest, env, globals} is unpacked by call. An empty argument list fails at once.
/// </summary>
public Flowable matchWrapperArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{if ((exp != Compound.nil))
{Flowable throwaway = matchInnerPattern(exp.car,cframe,env,globals);return throwaway.flatmap(new GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}));
}

return KStream.theEmptyStream;
}

/// <summary>
/// Finishes the wrapper match by adding m60934 and z160935 to the frame that already holds the
/// inner bindings. Tracing wrapper arguments (inner(a b) c d) gives {m60904=a, z160905=b, m60934=c,
/// z160935=d}. With only one argument after the inner form, the length test fails and the whole
/// wrapper match is empty.
/// </summary>
public Flowable bindOuterArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{if ((exp.Length() == 2))
{cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934,(Flowable)exp.car));exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935,(Flowable)exp.car));exp = exp.cdr;
return cframe;}

// A wrong count here empties the flatmap for this frame, so the wrapper pattern yields nothing.
return KStream.theEmptyStream;
}

/// <summary>
/// Requires the first wrapper argument to be headed by m60908; anything else yields the empty
/// stream and ends the wrapper match.
/// </summary>
public Flowable matchInnerPattern(Sexp exp,Frame cframe,Environment env,Globals globals)
{if (((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null))
{return bindInnerArguments(((Compound)exp).cdr,cframe,env,globals);}

return KStream.theEmptyStream;
}

/// <summary>
/// Binds the inner form's two arguments to m60904 and z160905 on top of the incoming frame, which
/// here is PairFrame.nil.
/// </summary>
public Flowable bindInnerArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{if ((exp.Length() == 2))
{cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904,(Flowable)exp.car));exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905,(Flowable)exp.car));exp = exp.cdr;
return cframe;}

return KStream.theEmptyStream;
}

/// <summary>
/// Continuation for the GenericInternalFunction made in matchWrapperArguments. arg is one frame
/// from the inner match, and state is laid out as {remaining arguments, env, globals}, so these
/// casts must follow that order.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg)
{Flowable result=null;switch(label)
{case 0:
result=bindOuterArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
}
// A label other than 0 leaves result null.
return result;}
/// <summary>
/// Result builders for the two labels given to ifinternalfunction in the wrapper branch; env here
/// already holds all four wrapper bindings. Label 119 calls m61544 on a list whose first item is
/// m60896 of constant m38460 and whose second comes from m60914. In that second item, z160915 gets
/// m60916 of the bound m60904, and z161545 combines m60916 of z160935 with z160917 of m5032.
/// </summary>
public override Flowable ifmethod(int label,Environment env,Globals globals)
{Flowable result=null;switch(label)
{case 119:
result=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38460).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z138461).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161545).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m5032).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
break;
// Label 120 keeps the outer shape of label 119 but changes two spots. z160915 receives m60896 of
// the constant z126659 in place of m60916 of m60904. In the innermost list, m60916 of z160935
// stands alone instead of being wrapped by z161545.
case 120:
// The bound m60934 and z160935 reach this result, but the inner m60904 does not.
result=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m38460).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z126659).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z138461).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61024).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m61544).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
break;
}
// Labels other than 119 and 120 return null.
return result;}
}
}
