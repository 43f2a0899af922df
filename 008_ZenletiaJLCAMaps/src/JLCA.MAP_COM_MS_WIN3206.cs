/*
 * Rewrites one expression through the same two-clause chain, but the first clause accepts a
 * functor applied to exactly two arguments and binds both. evaluateArguments tries
 * matchHeaderClause, then the catch-all matchAnyClause, and adjoins the winning frame to the
 * environment before translateHeader runs. translateHeader forces the same three discarded calls,
 * then builds its result from the first bound argument.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NMDAYSTATE_nmhdr:ClosureAtom
{
public   com_ms_win32_NMDAYSTATE_nmhdr(Environment  env):base(env) {
}

/// <summary>
/// The arguments reach evaluateArguments through the environment MUtils.mmpat returns for the
/// symbol z118155, not as a direct parameter.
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
// Only a result other than KStream.theEmptyStream selects a branch, and Globals.FALSE is returned
// when neither clause yields a frame.
if(  object.ReferenceEquals(
(result_001=matchHeaderClause(var_001, cframe_001, env, globals)), 
 KStream.theEmptyStream)==false) {
// translateHeader reads the bindings made by bindHeaderArguments from env, so the frame must be
// adjoined first.
env=env.adjoin((Frame)result_001.getHead());
return (translateHeader(env, globals));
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
/// The check is against the functor m18176, and on a non-null match the arguments after the head
/// are passed on for binding.
/// </summary>
public   Flowable  matchHeaderClause(Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
Sexp matched;
if(((matched=WfeHelper.
wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) != null) {
return (bindHeaderArguments(((Compound)(object)matched).cdr, cframe, env, globals));
}
else {
return KStream.theEmptyStream;
}
}
public   Flowable  bindHeaderArguments(Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
// Requires exactly two arguments: (h t) binds m18172 to h and z118173 to t, while (h) or (h t u)
// returns the empty stream with nothing bound.
if(exp.Length()==2   )
 {
cframe=cframe.addBinding(
new Binding(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172) )  , (Flowable) exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(
new Binding(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173) )  , (Flowable) exp.car));
exp=exp.cdr;
return cframe;
}
return (KStream.theEmptyStream);
}
/// <summary>
/// Returns its frame unchanged as the catch-all success result, so a head that fails the header
/// clause is not matched further.
/// </summary>
public   Flowable  matchAnyClause(Sexp  expr, Frame  cframe, Environment  env, Globals  globals) {
return cframe;
}
/// <summary>
/// The three calls to the function bound to m18160 mirror the state translation, and
/// forceAllSolutions evaluates each before the return expression is built.
/// </summary>
public   Flowable  translateHeader(Environment  env, Globals  globals) {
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

// The value bound to m18172, the first header argument, goes alone to m18178. That result, paired
// with the constant m4192, forms the two-element list passed to m18162.
return (env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162) )  )
.apply(env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178) )  )
.apply(env.lookupVariable(((Functor)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172) )  )
.cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
, (Flowable) null , globals)
.cross( (InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m4192)
.cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil))
, (Flowable) null , globals)
)
;
}
}
}
