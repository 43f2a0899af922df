/*
 * Rewrites one expression through an ordered pair of pattern clauses. apply binds the call
 * arguments into an environment. evaluateArguments takes the head of the bound value and tries
 * matchStateClause, then the catch-all matchAnyClause. The first frame produced is adjoined to the
 * environment before that clause's result is built. translateState first forces three calls whose
 * results are discarded, then assembles its return value from nested calls.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NMDAYSTATE_NMDAYSTATE:ClosureAtom
{
public   com_ms_win32_NMDAYSTATE_NMDAYSTATE(Environment  env):base(env) {
}

/// <summary>
/// MUtils.mmpat receives the symbol z118155, the argument list and the captured environment, and
/// evaluateArguments reads z118155 back from the environment it returns.
/// </summary>
public override Flowable apply(Compound  args, Flowable  exp, Globals  globals) {
Environment  env_001=null;
env_001=MUtils.mmpat(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155) )  , args, env);
return (evaluateArguments(env_001, globals));
}
public   Flowable  evaluateArguments(Environment  env, Globals  globals) {
Sexp  var_001=env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155) )).getHead();
Flowable  result_001=null;
Frame cframe_001=PairFrame.nil;
// KStream.theEmptyStream is the failure signal for every clause, so the first result that is not
// that object selects the branch.
if(  object.ReferenceEquals(
(result_001=matchStateClause(var_001, cframe_001, env, globals)), 
 KStream.theEmptyStream)==false) {
// The frame must be adjoined first because translateState reads its inputs only through
// env.lookupVariable.
env=env.adjoin((Frame)result_001.getHead());
return (translateState(env, globals));
}
else if(  object.ReferenceEquals(
(result_001=matchAnyClause(var_001, PairFrame.nil, env, globals)), 
 KStream.theEmptyStream)==false) {
env=env.adjoin((Frame)result_001.getHead());
return (Compound.nil);
}
return Globals.FALSE  ;
}
/// <summary>
/// Fails with the empty stream unless WfeHelper.wfeFunctorCheckExpression returns a non-null match
/// against m18188. The match's cdr, the arguments after the head, goes to bindStateArguments.
/// </summary>
public   Flowable  matchStateClause(Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
Sexp matched;
if(((matched=WfeHelper.
wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)))) != null) {
return (bindStateArguments(((Compound)(object)matched).cdr, cframe, env, globals));
}
else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Accepts exactly one argument: for (a) it binds z118173 to a and returns the extended frame,
/// while () and (a b) both return the empty stream.
/// </summary>
public   Flowable  bindStateArguments(Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
if(  object.ReferenceEquals(exp, Compound.nil)==false  && object.ReferenceEquals(exp.cdr, Compound.nil)  )
 {
cframe=cframe.addBinding(
new Binding(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173) )  , (Flowable) exp.car));
return cframe;
}
return (KStream.theEmptyStream);
}
/// <summary>
/// Catch-all clause: it ignores the expression and returns the frame it was given, which
/// evaluateArguments passes as PairFrame.nil.
/// </summary>
public   Flowable  matchAnyClause(Sexp  expr, Frame  cframe, Environment  env, Globals  globals) {
return cframe;
}
/// <summary>
/// Each of the three calls gives the function bound to m18160 a one-element list, and
/// forceAllSolutions runs it to completion before the result is built.
/// </summary>
public   Flowable  translateState(Environment  env, Globals  globals) {
env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160) )  )
.apply(env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119667) )  )
.cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
, (Flowable) null , globals)
.forceAllSolutions();

env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160) )  )
.apply(env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306) )  )
.cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
, (Flowable) null , globals)
.forceAllSolutions();

env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160) )  )
.apply(env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394) )  )
.cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
, (Flowable) null , globals)
.forceAllSolutions();

// Built inside out: m18164 is called with no arguments and its result goes alone to m18163. That
// result, paired with the constant m19668, goes to m18162. That result, paired with the
// no-argument call of m18192, goes to m18191, whose result goes alone to m18190.
return (env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190) )  )
.apply(env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191) )  )
.apply(env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162) )  )
.apply(env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163) )  )
.apply(env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164) )  )
.apply( (Compound) Compound.nil, (Flowable) null , globals)
.cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
, (Flowable) null , globals)
.cross( (InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19668)
.cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil))
, (Flowable) null , globals)
.cross( (InternalFunction) Compound.consFunc, env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192) )  )
.apply( (Compound) Compound.nil, (Flowable) null , globals)
.cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
)
, (Flowable) null , globals)
.cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
, (Flowable) null , globals)
)
;
}
}
}
