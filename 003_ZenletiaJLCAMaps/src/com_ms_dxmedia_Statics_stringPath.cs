/*
 * Implements a callable closure that matches its argument against four clause shapes in a fixed
 * order and evaluates the body of the first clause that matches, with a catch-all fallback last.
 * apply binds the call arguments to pattern z166705, and z176227 takes the head of that binding
 * and hands it to each clause matcher in turn, starting from an empty PairFrame. A matcher checks
 * the functor and then walks the argument list one element at a time. At each step it adds
 * bindings to the frame and filters the frame through a guard call that is evaluated in the
 * environment extended by that frame. Guards may return several results, so later steps are
 * deferred through GenericInternalFunction objects. Their integer labels route back into call, so
 * each label must stay paired with the method that creates it.
 */
using com_ms_dxmedia_Statics_stringPath_Specification = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq;
namespace Zenletia.JLCA.Maps{using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.matcher;
/// <summary>
/// Closure atom that is both the callable and the DelayedCallInterface target for every deferred
/// matching step it creates, so all deferred work comes back to call on this same instance.
/// </summary>
public  class com_ms_dxmedia_Statics_stringPath :  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
/// <summary>
/// Hands the defining environment to the base closure; the env that apply reads belongs to the base
/// class and is this constructor's argument.
/// </summary>
public com_ms_dxmedia_Statics_stringPath(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
}
/// <summary>
/// Invocation entry point: args is matched against pattern z166705 in the closure's own
/// environment, and clause selection then runs on the resulting environment. The exp parameter is
/// not read.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// mmpat returns the environment extended with the pattern's bindings; z176227 reads z166705 back
// out of that environment, so the two must use the same variable.
Zenletia.Kablok.Runtime.evaluator.environments.Environment matchedEnv=null;matchedEnv=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166705,args,env);
return z176227(matchedEnv,globals);}
/// <summary>
/// Returns the body value of the first clause whose matcher yields a non-empty stream. Clauses 1
/// and 3 share the shape (m66754 (m66778 a b) c d), and clauses 2 and 4 share (z166783 c d). Within
/// each pair the clauses differ only in the constant used by the guard on c. An input that passes
/// both guards of a pair therefore takes the earlier clause, so reordering these branches changes
/// results.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176227(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Only the first value of the bound stream is matched; any further values bound to z166705 are
// ignored.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166705).getHead();
// Every matcher starts from the empty PairFrame and signals failure by returning
// KStream.theEmptyStream, and the comparison here is by reference.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable clauseMatch=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;if((clauseMatch=z176241(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
// A matcher can yield several solution frames; only the first is adjoined, so the body sees
// exactly one set of bindings for z166775, z166751, m67124 and z167125.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)clauseMatch.getHead());
// Clause 1 body, evaluated against env now holding the matched bindings.
return m76242(env,globals);}
else if((clauseMatch=m76254(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
// Clause 2 matched: (z166783 c d) whose guards passed with constant z168311 for c.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)clauseMatch.getHead());
// Calls whatever is bound to m66784 with an empty argument list and a null expression; the
// bindings adjoined on the line above are not passed to it. Clause 4 does the same.
return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66784).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);}
else if((clauseMatch=m76268(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
// Clause 3 matched: the same shape as clause 1, but reached only when clause 1's guard on c failed
// and the guard with constant z12455 passed.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)clauseMatch.getHead());
// Clause 3 body, the same computation as clause 1 with one constant swapped.
return z176269(env,globals);}
else if((clauseMatch=z176281(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
// Clause 4 matched: (z166783 c d) with the z12455 guard on c.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)clauseMatch.getHead());
// Same call as clause 2; both z166783 clauses end with the closure bound to m66784 called with no
// arguments.
return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66784).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);}
else if((clauseMatch=m76282(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
// Fallback clause: m76282 adds no bindings, so adjoining its frame leaves nothing new in scope.
env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)clauseMatch.getHead());
// The fallback result is the empty compound, not Globals.FALSE.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}
else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
/// <summary>
/// Fallback matcher: it never inspects expr and returns the frame it was given, here the empty
/// PairFrame.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76282(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
return cframe;}
/// <summary>
/// Clause 4 entry: accepts only a compound whose functor is z166783 and passes its arguments to
/// m76280.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176281(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The functor check returns the matched compound or null, and null counts as a failed match; cdr
// drops the functor so that only the argument list is walked.
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166783))!=null)return m76280(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// First argument step of clause 4. It binds the head to m67124 and guards it against constant
/// z12455, then defers the rest of the list to label 13.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76280(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// An empty argument list fails at once, since this clause needs two elements.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// For each frame that survives the guard in z176275, flatmap runs label 13 (z176271) on the
// remaining elements. The remaining list, env and globals travel in the state array, and the frame
// itself arrives as call's arg.
return z176275(z176273(exp.car,cframe,env,globals),env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,13,new object[]{exp.cdr,env,globals})));
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Last argument step of clause 4. It succeeds only when exactly one element remains. For example,
/// (z166783 a b) reaches here with (b) and matches, while (z166783 a b c) reaches here with (b c)
/// and fails.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176271(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The element is bound to z167125 and then guarded against constant z176175 via z176279.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return z176279(z176277(exp.car,cframe,env,globals),env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Guard filter for the z167125 binding of clause 4. It maps the candidate frame to a stream that
/// holds the frame once for each non-FALSE guard result, and to the empty stream otherwise.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176279(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// A failed binding step short-circuits, so the guard is never evaluated for it.
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
{
// The guard is evaluated in env extended by the candidate frame, so it sees every binding made so
// far in this clause. An empty guard result rejects the frame.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;result=m76276(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
{
if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
result=matchresult;
}
else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
// With several guard results, label 12 checks each one and emits the frame once for each non-FALSE
// result. For example, results x, FALSE, y give the frame twice, and later steps then run twice.
result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,12,new object[]{matchresult})));
}
return result;
}

}
/// <summary>
/// Guard for the z167125 binding in clause 4. It calls the function bound to m66744 with two
/// arguments: the value of z167125, and the result of calling z166745 on constant z176175. Each
/// argument list is built by consing values onto Compound.nil with cross and consFunc.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76276(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.z176175).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Binds the final argument of clause 4 to z167125. There is no structural test here; rejection is
/// left to the guard.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176277(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The frame returned by addBinding is the one passed on, so later steps use it and not the
// incoming cframe.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z167125,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));return cframe;}
/// <summary>
/// Guard filter for the m67124 binding of clause 4, the same logic as z176279 but using guard
/// m76272 and deferred label 11 for multi-valued results.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176275(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
{
// Evaluated in env plus the candidate frame, so the guard can read the m67124 value just bound.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;result=m76272(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
{
// A single non-FALSE result passes the frame through unchanged.
if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
result=matchresult;
}
else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
// Several results: label 11 keeps the frame once for each non-FALSE result.
result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,11,new object[]{matchresult})));
}
return result;
}

}
/// <summary>
/// Guard on the m67124 binding of clause 4: m66744 applied to the m67124 value and to z166745 of
/// constant z12455. This constant is what separates clause 4 from clause 2, which uses z168311 at
/// the same point.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76272(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.z12455).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Binds the first argument of clause 4 to m67124 without checking it; z176275 filters it
/// afterwards.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176273(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m67124,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));return cframe;}
/// <summary>
/// Clause 3 body, identical to m76242 except that the last constant folded into the first argument
/// is m76270 and not z176243.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176269(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The values of these two calls are discarded; forceAllSolutions drives each stream to completion
// so that their effects take place before the return value is built. z166817 is not one of the
// variables bound by the clause matcher.
env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66816).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166817).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).forceAllSolutions();
// z171483 receives the first element of the matched m66778 form, bound as z166775.
env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z171483).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166775).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).forceAllSolutions();
// Calls m66766 with two arguments. The first starts from m66732 applied to the zero-argument call
// of z166821, then applies z166731 three times, pairing the running value with m66822, z166823 and
// then m76270. The second is m66768 applied to z166795 of the m67124 value and z166795 of the
// z167125 value.
return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66766).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66732).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166821).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.m66822).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.z166823).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.m76270).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66768).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166795).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166795).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Clause 3 entry: the same functor test as clause 1 (m66754), reached only after clause 1 has
/// failed.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76268(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// A null result from the functor check means the input is not an m66754 compound.
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66754))!=null)return z176267(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// First argument step of clause 3: the head must be a two-element m66778 form, checked by z176257,
/// and the rest is handled at label 10.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176267(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// No arguments means no match, because clause 3 needs three.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// z176257 yields at most one frame. Label 10 continues with the remaining elements and that frame
// through z176255.
return z176257(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,10,new object[]{exp.cdr,env,globals})));
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Second argument step of clause 3: it binds the head to m67124, guards it with constant z12455,
/// and defers the remainder to label 9.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176255(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Fails if the m66778 form was the only argument.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// The guard in m76262 decides whether the m67124 binding survives; each survivor goes on to label
// 9 (m76258).
return m76262(m76260(exp.car,cframe,env,globals),env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,9,new object[]{exp.cdr,env,globals})));
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Last argument step of clause 3: exactly one element must remain, so a total of three arguments
/// after the functor is required.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76258(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The element is bound to z167125 by m76264 and guarded by z176263 through m76266.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return m76266(m76264(exp.car,cframe,env,globals),env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Guard filter for the z167125 binding of clause 3, using guard z176263 and label 8 for
/// multi-valued results.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76266(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
{
// Evaluated in env extended with the clause-3 frame so far, which includes z166775, z166751,
// m67124 and the new z167125.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;result=z176263(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
{
// Only Globals.FALSE rejects; any other single value accepts.
if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
result=matchresult;
}
else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
// Each of several guard results is checked by label 8, which keeps the frame for non-FALSE ones.
result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,8,new object[]{matchresult})));
}
return result;
}

}
/// <summary>
/// Guard on z167125 for clause 3: m66744 of the z167125 value and z166745 applied to constant
/// z176175. All four clauses use this same check on their last element.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176263(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.z176175).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Binds the element after the m66778 form in clause 3 to m67124.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76260(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m67124,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));return cframe;}
/// <summary>
/// Guard filter for the m67124 binding of clause 3, using guard z176259 and deferred label 7.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76262(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
{
// The guard sees the new m67124 binding through the adjoined frame.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;result=z176259(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
{
// A single FALSE result drops the frame; anything else keeps it.
if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
result=matchresult;
}
else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
// Several results are filtered one by one by label 7.
result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,7,new object[]{matchresult})));
}
return result;
}

}
/// <summary>
/// Guard on m67124 for clause 3, using constant z12455. Clause 1 runs the same check with z168311
/// and is tried first, so clause 3 handles inputs that fail that check and pass this one.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176259(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.z12455).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Binds the last argument of clause 3 to z167125.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76264(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z167125,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));return cframe;}
/// <summary>
/// Nested pattern of clause 3: the first argument must itself be an m66778 compound, whose
/// arguments go to m76256.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176257(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// A non-null result is the matched compound, and cdr gives the arguments of the inner form.
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66778))!=null)return m76256(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Requires the inner m66778 form to have exactly two arguments and binds them in order. For
/// example, (m66778 p q) binds z166775 to p and z166751 to q, while (m66778 p) and (m66778 p q r)
/// both yield the empty stream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76256(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(exp.Length() == 2)
{
// The first inner argument becomes z166775, which the clause body later passes to z171483.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166775,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp=exp.cdr;
// The second inner argument becomes z166751.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166751,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp=exp.cdr;
// A single frame is returned, and flatmap in z176267 treats it as a stream holding one solution.
return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Clause 2 entry: the same functor as clause 4 (z166783) but tried earlier, with guard constant
/// z168311 on the first argument.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76254(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The arguments after the z166783 functor are matched by z176253.
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166783))!=null)return z176253(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// First argument step of clause 2: binds m67124, guards it through m76248, and defers the rest to
/// label 6.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176253(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Fails on an empty argument list.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// Each frame that passes the guard is extended by label 6 (m76244) using the remaining list.
return m76248(m76246(exp.car,cframe,env,globals),env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,6,new object[]{exp.cdr,env,globals})));
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Last argument step of clause 2: exactly one element must remain, so (z166783 c d) is the only
/// accepted shape.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76244(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Binds that element to z167125 via m76250, then filters it through m76252.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return m76252(m76250(exp.car,cframe,env,globals),env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Guard filter for the z167125 binding of clause 2, using guard z176249 and label 5.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76252(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
{
// Evaluated with the frame's m67124 and z167125 visible.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;result=z176249(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
{
// A single non-FALSE result accepts the frame.
if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
result=matchresult;
}
else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
// Several results go through label 5 one at a time.
result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,5,new object[]{matchresult})));
}
return result;
}

}
/// <summary>
/// Guard on z167125 for clause 2: m66744 of that value and z166745 of constant z176175.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176249(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.z176175).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Binds the second argument of clause 2 to z167125.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76250(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z167125,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));return cframe;}
/// <summary>
/// Guard filter for the m67124 binding of clause 2, using guard z176245 and label 4.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76248(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
{
// The guard sees the new m67124 binding.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;result=z176245(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
{
// A single FALSE result drops the frame, and clause 4 then gets its chance.
if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
result=matchresult;
}
else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
// Several results are filtered by label 4, one output frame for each non-FALSE result.
result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,4,new object[]{matchresult})));
}
return result;
}

}
/// <summary>
/// Guard on m67124 for clause 2: m66744 of that value and z166745 of constant z168311, the constant
/// shared with clause 1.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176245(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.z168311).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Binds the first argument of clause 2 to m67124.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76246(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m67124,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));return cframe;}
/// <summary>
/// Clause 1 body. It reads the four variables bound by the clause 1 matcher, plus z166817, z166821
/// and the function variables, from env.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76242(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// This call is for its effects only: forceAllSolutions runs it to completion and the result is
// dropped, so it happens before the returned value is computed.
env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66816).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166817).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).forceAllSolutions();
// Runs z171483 on the matched z166775 value, also eagerly and with its result discarded.
env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z171483).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166775).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).forceAllSolutions();
// Returns m66766 applied to two arguments. The first starts from m66732 of the zero-argument call
// z166821 and is wrapped three times by z166731, adding m66822, then z166823, then z176243. The
// second is m66768 of z166795 applied to m67124 and of z166795 applied to z167125.
return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66766).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166731).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66732).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166821).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.m66822).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.z166823).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.z176243).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66768).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166795).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166795).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Clause 1 entry: accepts an m66754 compound and matches its arguments through m76240.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176241(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// A null result from the functor check means a different functor, so the empty stream is returned.
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66754))!=null)return m76240(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// First argument step of clause 1: the head must be a two-element m66778 form, and the rest
/// continues at label 3.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76240(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// An m66754 compound with no arguments fails here.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// m76230 returns one frame or the empty stream; flatmap sends each frame to label 3 (m76228) with
// the remaining list.
return m76230(exp.car,cframe,env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,3,new object[]{exp.cdr,env,globals})));
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Second argument step of clause 1: binds m67124, guards it with constant z168311, and continues
/// at label 2.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76228(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Fails if nothing follows the m66778 form.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// Frames that pass the guard in z176235 go on to label 2 (z176231) for the last element.
return z176235(z176233(exp.car,cframe,env,globals),env,globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,2,new object[]{exp.cdr,env,globals})));
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Last argument step of clause 1: accepts exactly one remaining element, so clause 1 needs three
/// arguments in total.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176231(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Binds that element to z167125 and filters it through z176239.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)return z176239(z176237(exp.car,cframe,env,globals),env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Guard filter for the z167125 binding of clause 1, using guard m76236 and label 1.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176239(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
{
// The guard runs with the whole clause-1 frame in scope.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;result=m76236(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
{
// A single non-FALSE result keeps the frame.
if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
result=matchresult;
}
else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
// Several results are filtered by label 1.
result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,1,new object[]{matchresult})));
}
return result;
}

}
/// <summary>
/// Guard on z167125 for clause 1: m66744 of the value and z166745 of constant z176175.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76236(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z167125).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.z176175).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Binds the last argument of clause 1 to z167125.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176237(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z167125,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));return cframe;}
/// <summary>
/// Guard filter for the m67124 binding of clause 1, using guard m76232 and label 0.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176235(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
{
// The guard sees m67124 together with the z166775 and z166751 bindings from the nested form.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;result=m76232(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult),globals);if(result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else if(result.isSingletonStream())
{
// A single FALSE result drops the frame, so the input may still match clause 3.
if(result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
result=matchresult;
}
else result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
// Several results are filtered by label 0.
result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0,new object[]{matchresult})));
}
return result;
}

}
/// <summary>
/// Guard on m67124 for clause 1: m66744 of that value and z166745 of constant z168311.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76232(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66744).apply(env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m67124).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), env.lookupVariable(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166745).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)com_ms_dxmedia_Statics_stringPath_Specification.xxxxx.z168311).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);}
/// <summary>
/// Binds the argument after the nested form in clause 1 to m67124.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176233(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m67124,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));return cframe;}
/// <summary>
/// Nested pattern of clause 1: the first argument must be an m66778 compound.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m76230(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The inner form's arguments, without its functor, go to z176229.
if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, com_ms_dxmedia_Statics_stringPath_Specification.xxxx.m66778))!=null)return z176229(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Requires exactly two inner arguments: the first is bound to z166775 and the second to z166751;
/// any other count fails.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z176229(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// This length test also guards the two car reads below from running off the list.
if(exp.Length() == 2)
{
// z166775 is later passed to z171483 in the clause 1 body.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166775,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp=exp.cdr;
// The second inner argument becomes z166751.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(com_ms_dxmedia_Statics_stringPath_Specification.xxxx.z166751,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
exp=exp.cdr;
// Returns the frame holding both inner bindings as the single solution.
return cframe;
}
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
/// <summary>
/// Runs a deferred step created by a GenericInternalFunction with this object as target. label
/// selects the step, state is the array captured at creation, and arg is the stream element being
/// mapped.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
// Labels fall into two groups. The first group holds the filters for multi-valued guard results
// (0, 1, 4, 5, 7, 8, 11, 12), where state[0] is the candidate frame. The second group holds the
// continuations (2, 3, 6, 9, 10, 13), where state holds the remaining list, env and globals, and
// arg is the frame.
switch(label)
{
// Filter for the m67124 guard of clause 1, created in z176235.
case 0:
{
// A non-FALSE guard value passes the candidate frame on; FALSE returns the empty stream so that
// flatmap drops it.
if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;}
// Filter for the z167125 guard of clause 1, created in z176239.
case 1:
{
if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;}
// Continuation from m76228: matches the last element of clause 1 using the frame that passed the
// m67124 guard.
case 2:
{
// arg is a frame here, not a guard value, so it is cast to Frame and used as cframe for the next
// step.
result= z176231((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;}
// Continuation from m76240: matches the rest of clause 1 after the nested m66778 form.
case 3:
{
result= m76228((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;}
// Filter for the m67124 guard of clause 2, created in m76248.
case 4:
{
if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;}
// Filter for the z167125 guard of clause 2, created in m76252.
case 5:
{
if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;}
// Continuation from z176253: matches the last element of clause 2.
case 6:
{
result= m76244((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;}
// Filter for the m67124 guard of clause 3, created in m76262.
case 7:
{
if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;}
// Filter for the z167125 guard of clause 3, created in m76266.
case 8:
{
if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;}
// Continuation from z176255: matches the last element of clause 3.
case 9:
{
result= m76258((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;}
// Continuation from z176267: matches the rest of clause 3 after the nested m66778 form.
case 10:
{
result= z176255((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;}
// Filter for the m67124 guard of clause 4, created in z176275.
case 11:
{
if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;}
// Filter for the z167125 guard of clause 4, created in z176279.
case 12:
{
if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)result=((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;}
// Continuation from m76280: matches the last element of clause 4.
case 13:
{
result= z176271((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;}
}
// A label outside 0 to 13 falls through the switch and returns null, so every number passed to
// GenericInternalFunction in this class needs a case here.
return result;}
}}
