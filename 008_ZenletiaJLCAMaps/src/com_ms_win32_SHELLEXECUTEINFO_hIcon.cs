/*
 * Implements a closure that matches its arguments against a pattern and acts on the head of the
 * value bound to m8. It accepts a compound with the m30 functor and exactly two arguments, binding
 * them to m26 and z127, and then returns the result of calling functions found in the environment.
 * apply runs the pattern match, and z14931 tries z14933 (which delegates to m4932) first, then the
 * fallback m4936. The fallback gives Compound.nil or Globals.FALSE. The value it computes ends
 * with the z14935 constant from the xxxxx holder.
 */
using System;
namespace Zenletia.JLCA.Maps{
/// <summary>
/// Runs as a ClosureAtom: the runtime invokes apply, and the captured environment goes to the base
/// class.
/// </summary>
public class com_ms_win32_SHELLEXECUTEINFO_hIcon
:
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public com_ms_win32_SHELLEXECUTEINFO_hIcon(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
{}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Environment tmp0_=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)null;
// The pattern in m8 is matched against args, giving the environment that z14931 reads m8 from.
tmp0_=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
return this.z14931(tmp0_,globals);
}
/// <summary>
/// Clause dispatch. An empty PairFrame.nil seeds each clause, and a reference-equal theEmptyStream
/// marks a clause that did not match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14931(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp0_=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null;
// The clauses see only the head of the value bound to m8.
tmp0_=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp1_=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp2_=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)null;
// z14933 yields a frame with m26 and z127 when the head has the m30 functor and two arguments, and
// theEmptyStream otherwise.
tmp2_=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;tmp1_=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.z14933(tmp0_,tmp2_,env,globals);if((object)tmp1_!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// The new frame must be adjoined before m4934 is called, since m4934 reads m26 from env.
env=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)tmp1_.getHead()));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.m4934(env,globals);
}
else 
{
// Fallback, reached only if the first clause fails. m4936 returns PairFrame.nil unchanged, so this
// test checks that frame against theEmptyStream by reference.
tmp1_=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.m4936(tmp0_,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil),env,globals);if((object)tmp1_!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
env=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)tmp1_.getHead()));
// Compound.nil is returned when the fallback applies.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
else 
{
// Globals.FALSE is returned when no clause produced a frame.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
}
}
/// <summary>
/// Unconditional fallback: it returns the frame it was given.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4936(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe;
}
/// <summary>
/// Needs env to carry the m26 and z127 bindings made by m4932.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4934(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Calls the z113 function with the one-element list holding m4644's value. forceAllSolutions
// evaluates the whole stream and the value is discarded, so this runs for its effects and
// completes before the result is built.
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
// Passes the one-element list holding m26's value to m32, then conses m32's result onto the list
// holding z14935. m16 is applied to the two-element list, and its stream is returned unforced.
// Example: with m26 = a, m16 receives (r z14935), where r is m32's result for (a).
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14935).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);
}
/// <summary>
/// Functor test for the first clause.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14933(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// exp is replaced by wfeFunctorCheckExpression's return value. A non-null value passes the check
// and is then treated as a Compound.
if((object)(exp=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=(System.Object)null)
{
// Only the arguments after the functor go on to the arity check.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.m4932(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
}
else 
{
// theEmptyStream reports the failed clause to z14931.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Fills cframe from the argument list by position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4932(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The argument list must hold exactly two items. For (x y) the frame binds m26 = x and z127 = y;
// any other length binds nothing and fails.
if(exp.Length()==2)
{
// addBinding returns a new frame value, which is why cframe is reassigned.
cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
// car now refers to the second argument.
cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
// The frame is returned as the Flowable, and z14931 adjoins its head.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
else 
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
}
}
