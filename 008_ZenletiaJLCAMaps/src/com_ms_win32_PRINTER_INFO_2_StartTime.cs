/*
 * Rewrites an expression whose head has the functor Vars.m30 and exactly two arguments. The
 * arguments are bound in a fresh frame, which is adjoined to the environment, and
 * RewriteFieldAccess then calls Vars.m16 on the converted first argument plus the constant
 * Consts.z13205. Any other head falls through to MatchAnything.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Vars = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using Consts = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps{
public class com_ms_win32_PRINTER_INFO_2_StartTime : ClosureAtom {
public com_ms_win32_PRINTER_INFO_2_StartTime(Environment env) : base(env) {
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment matched = MUtils.mmpat(Vars.m8, args, env);
return Evaluate(matched, globals);}
public Flowable Evaluate(Environment env, Globals globals) {
Sexp head = env.lookupVariable(Vars.m8).getHead();
Flowable frames;
// Casting both sides to object makes this a reference check against the shared empty-stream
// instance, so any frame returned counts as a match.
if ((object)(frames = MatchFieldAccess(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
env = env.adjoin((Frame)(object)frames.getHead());
return RewriteFieldAccess(env, globals);
}
// MatchAnything returns PairFrame.nil unchanged, so the result is Compound.nil unless that object
// is the empty stream itself, in which case Globals.FALSE is returned.
if ((object)MatchAnything(head, PairFrame.nil, env, globals) != (object)KStream.theEmptyStream) {
return Compound.nil;
}
return Globals.FALSE;}
public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;}
public Flowable RewriteFieldAccess(Environment env, Globals globals) {
InternalFunction cons = (InternalFunction)Compound.consFunc;
Flowable nil = Compound.nil;
Flowable none = null;
// Both Vars.z113 calls run before the target is built and are forced to all solutions, even though
// their results are dropped.
env.lookupVariable(Vars.z113).apply(env.lookupVariable(Vars.m3008).cross(cons, nil), none, globals).forceAllSolutions();
env.lookupVariable(Vars.z113).apply(env.lookupVariable(Vars.z12931).cross(cons, nil), none, globals).forceAllSolutions();
var target = env.lookupVariable(Vars.m32).apply(env.lookupVariable(Vars.m26).cross(cons, nil), none, globals);
var member = ((Sexp)Consts.z13205).cross(cons, nil);
return env.lookupVariable(Vars.m16).apply(target.cross(cons, member), none, globals);}
public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.m30)) != null) {
return BindFieldArguments(((Compound)(object)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;}
public Flowable BindFieldArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
// For a head with functor Vars.m30 and arguments (a b), the cdr has length 2, so m26 becomes a and
// z127 becomes b. One or three arguments give the empty stream.
if (exp.Length() != 2) {
return KStream.theEmptyStream;
}
cframe = cframe.addBinding(new Binding(Vars.m26, (Flowable)exp.car));
cframe = cframe.addBinding(new Binding(Vars.z127, (Flowable)exp.cdr.car));
return cframe;}
}
}
