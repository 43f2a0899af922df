/*
 * Handles one rewrite rule: the head bound to Vars.m8 must carry the functor Vars.m30 with two
 * arguments. Those arguments are bound as Vars.m26 and Vars.z127 in a new frame, and the result is
 * Vars.m16 applied to Vars.m32 of the first argument together with Consts.z13215. Heads that do
 * not match take the MatchAnything path.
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
public class com_ms_win32_PRINTER_INFO_2_Status : ClosureAtom {
public com_ms_win32_PRINTER_INFO_2_Status(Environment env) : base(env) {
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
// MUtils.mmpat returns an environment holding Vars.m8, and Evaluate reads that binding back to get
// the head.
Environment matched = MUtils.mmpat(Vars.m8, args, env);
return Evaluate(matched, globals);}
public Flowable Evaluate(Environment env, Globals globals) {
Sexp head = env.lookupVariable(Vars.m8).getHead();
Flowable frames;
if ((object)(frames = MatchFieldAccess(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
// Only the first frame of the match is used. Adjoining it makes Vars.m26 visible to
// RewriteFieldAccess.
env = env.adjoin((Frame)(object)frames.getHead());
return RewriteFieldAccess(env, globals);
}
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
// These two calls are forced to every solution before the target is built. Only their evaluation
// matters, because their values are discarded.
env.lookupVariable(Vars.z113).apply(env.lookupVariable(Vars.m3008).cross(cons, nil), none, globals).forceAllSolutions();
env.lookupVariable(Vars.z113).apply(env.lookupVariable(Vars.z12931).cross(cons, nil), none, globals).forceAllSolutions();
var target = env.lookupVariable(Vars.m32).apply(env.lookupVariable(Vars.m26).cross(cons, nil), none, globals);
var member = ((Sexp)Consts.z13215).cross(cons, nil);
// The argument list pairs the converted target with the member list built from Consts.z13215.
return env.lookupVariable(Vars.m16).apply(target.cross(cons, member), none, globals);}
public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Vars.m30)) != null) {
return BindFieldArguments(((Compound)(object)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;}
public Flowable BindFieldArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
// Example: the arguments (x y) pass with length 2. The argument lists () and (x y z) fail and
// return the empty stream.
if (exp.Length() != 2) {
return KStream.theEmptyStream;
}
cframe = cframe.addBinding(new Binding(Vars.m26, (Flowable)exp.car));
cframe = cframe.addBinding(new Binding(Vars.z127, (Flowable)exp.cdr.car));
return cframe;}
}
}
