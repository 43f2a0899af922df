/*
 * Matches the head bound to Vars.m8 against the functor Vars.m30 with exactly two arguments and,
 * on success, rewrites it. First Vars.z113 is run on Vars.m3008 and on Vars.z12931, and then
 * Vars.m16 is applied to the Vars.m32 conversion of the first argument together with
 * Consts.z13195. If there is no match, evaluation returns Compound.nil or Globals.FALSE from the
 * MatchAnything check.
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
public class com_ms_win32_PRINTER_INFO_2_pShareName : ClosureAtom {
public com_ms_win32_PRINTER_INFO_2_pShareName(Environment env) : base(env) {
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment matched = MUtils.mmpat(Vars.m8, args, env);
return Evaluate(matched, globals);}
public Flowable Evaluate(Environment env, Globals globals) {
Sexp head = env.lookupVariable(Vars.m8).getHead();
Flowable frames;
// The check compares object references with the empty-stream singleton, so the content of the
// returned frame does not affect the branch taken.
if ((object)(frames = MatchFieldAccess(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
env = env.adjoin((Frame)(object)frames.getHead());
return RewriteFieldAccess(env, globals);
}
// The outcome depends only on whether PairFrame.nil and KStream.theEmptyStream are the same
// object. If they differ, Compound.nil is returned.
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
env.lookupVariable(Vars.z113).apply(env.lookupVariable(Vars.m3008).cross(cons, nil), none, globals).forceAllSolutions();
env.lookupVariable(Vars.z113).apply(env.lookupVariable(Vars.z12931).cross(cons, nil), none, globals).forceAllSolutions();
// The target must be built after both forced Vars.z113 calls, which keeps their order fixed.
var target = env.lookupVariable(Vars.m32).apply(env.lookupVariable(Vars.m26).cross(cons, nil), none, globals);
var member = ((Sexp)Consts.z13195).cross(cons, nil);
return env.lookupVariable(Vars.m16).apply(target.cross(cons, member), none, globals);}
public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.m30)) != null) {
return BindFieldArguments(((Compound)(object)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;}
public Flowable BindFieldArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
// A Vars.m30 head with two arguments (p q) binds m26 to p and z127 to q. Any other count yields
// the empty stream.
if (exp.Length() != 2) {
return KStream.theEmptyStream;
}
cframe = cframe.addBinding(new Binding(Vars.m26, (Flowable)exp.car));
cframe = cframe.addBinding(new Binding(Vars.z127, (Flowable)exp.cdr.car));
return cframe;}
}
}
