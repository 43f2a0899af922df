/*
 * Implements a callable closure: it matches its arguments against a pattern, tests the head of the
 * value bound to m8, and from the result either computes a value or returns Compound.nil or
 * Globals.FALSE. apply builds the pattern environment and m4922 picks a clause. The first clause
 * (m4924, then z14923) needs a compound headed by the m30 functor with exactly two arguments, and
 * binds those arguments to m26 and z127 in a fresh frame. On success that frame is layered onto
 * the environment and z14925 calls the functions looked up there. Otherwise the fallback m4926
 * runs. All symbols come from the shared xxxx and xxxxx holders.
 */
using System;
namespace Zenletia.JLCA.Maps{
/// <summary>
/// Derives from ClosureAtom, so the runtime calls it through apply; the constructor passes its
/// environment to the base class.
/// </summary>
public class com_ms_win32_SHELLEXECUTEINFO_fMask
:
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public com_ms_win32_SHELLEXECUTEINFO_fMask(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
{}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Environment tmp0_=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)null;
// MUtils.mmpat matches args against the pattern in m8 relative to env. The environment it returns
// is the one m4922 reads m8 from, so the later lookups depend on this step.
tmp0_=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8,args,env);
return this.m4922(tmp0_,globals);
}
/// <summary>
/// Chooses between two clauses. Each clause starts from the empty PairFrame.nil, and a
/// reference-equal KStream.theEmptyStream result means that clause did not match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4922(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp0_=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)null;
// Only the head of the value bound to m8 is passed to the clause tests.
tmp0_=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp1_=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp2_=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)null;
// First clause: m4924 returns a frame holding m26 and z127 when the head is an m30 compound with
// two arguments, and theEmptyStream otherwise.
tmp2_=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;tmp1_=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.m4924(tmp0_,tmp2_,env,globals);if((object)tmp1_!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// The frame's head is adjoined to env before z14925 runs; that order matters, because z14925 looks
// up m26, and the unextended env would not hold it.
env=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)tmp1_.getHead()));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.z14925(env,globals);
}
else 
{
// Second clause, reached only after the first fails. m4926 hands back the PairFrame.nil it is
// given, so this test compares that frame with theEmptyStream by reference.
tmp1_=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.m4926(tmp0_,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil),env,globals);if((object)tmp1_!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
env=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)tmp1_.getHead()));
// Compound.nil is the result when the fallback clause applies.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
else 
{
// Globals.FALSE is returned when neither clause yields a frame.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
}
}
/// <summary>
/// Fallback matcher with no test: it accepts any expression and returns the frame it was given,
/// unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4926(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return cframe;
}
/// <summary>
/// Body of the first clause; it expects env to already hold the m26 and z127 bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14925(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Conses the value of m4644 onto Compound.nil to make a one-element list and applies the function
// bound to z113 to it. forceAllSolutions drives that stream to completion and its result is
// dropped, so the call is kept for its effects, and it finishes before the return value below is
// built.
env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
// Applies m32 to the one-element list holding m26's value, then conses that result onto the list
// holding z13807. The resulting two-element list goes to the function bound to m16, and that
// stream is returned unforced. Example: if m26 holds a, then m16 receives (r z13807), where r is
// m32's result for (a).
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13807).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);
}
/// <summary>
/// Functor test for the first clause.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m4924(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The result of wfeFunctorCheckExpression replaces exp. A non-null result is then cast to
// Compound, and null counts as a failed check.
if((object)(exp=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30))!=(System.Object)null)
{
// The cdr drops the functor and leaves only the argument list for the arity check.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.z14923(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
}
else 
{
// theEmptyStream tells m4922 that this clause failed.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the arguments by position into cframe.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z14923(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Exactly two arguments are required. For (a b) the frame gets m26 = a and z127 = b; with one or
// three arguments nothing is bound and the empty stream is returned.
if(exp.Length()==2)
{
// addBinding returns the extended frame, so its result must be assigned back to cframe.
cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
// After stepping to the cdr, car is the second argument.
cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr);
// The frame itself is returned as the Flowable; m4922 then adjoins its head to the environment.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
}
else 
{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
}
}
