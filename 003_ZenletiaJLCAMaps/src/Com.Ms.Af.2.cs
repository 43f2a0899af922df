/*
 * Implements rewrite rules for three kinds of expression, each held in a ClosureAtom whose apply
 * matches the incoming arguments against the pattern m13096 with MUtils.mmpat and hands the
 * resulting environment to Evaluate. Evaluate reads the matched expression back from m13096 and
 * tries its rule matchers in a fixed order. The first matcher that does not return
 * KStream.theEmptyStream has its frame's head adjoined to the environment, and that branch's
 * result is returned. If no matcher succeeds, the result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.matcher;
namespace  Zenletia.JLCA.Maps {
public class com_ms_com_IStorage : ClosureAtom {
public com_ms_com_IStorage (Environment env) : base (env) {}
/// <summary>
/// The environment returned by mmpat replaces the closure's own env only for this call, so the
/// stored env is not changed between calls.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment matched = null;
matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
return Evaluate(matched,globals);}
public Flowable Evaluate(Environment env, Globals globals) {
// getHead takes the first value bound to m13096, and every rule below matches against that value.
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
Flowable cframe = null;
Frame frame = PairFrame.nil;
// Both matchers here hand back the frame they were given, so this branch is taken whenever
// PairFrame.nil is not the empty stream. In that case MatchDefaultRule is never reached.
if ((cframe = MatchTypeRule(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
env = env.adjoin(cframe.getHead());
// The rule's result is just the value bound to m13272 in the adjoined environment.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272);}
else if ((cframe = MatchDefaultRule(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
env = env.adjoin(cframe.getHead());
return Compound.nil;}
else {return Globals.FALSE;}}
/// <summary>
/// The two matchers ignore the expression and succeed or fail only according to the frame passed
/// in.
/// </summary>
public Flowable MatchDefaultRule(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;}
public Flowable MatchTypeRule(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;}}

public class com_ms_com_IStream : ClosureAtom {
public com_ms_com_IStream (Environment env) : base (env) {}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment matched = null;
matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
return Evaluate(matched,globals);}
public Flowable Evaluate(Environment env, Globals globals) {
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
Flowable cframe = null;
Frame frame = PairFrame.nil;
if ((cframe = MatchTypeRule(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
env = env.adjoin(cframe.getHead());
// The value bound to m13100 is applied to an argument built from the constant z116311, with a null
// expression argument.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z116311.cross(Compound.consFunc,Compound.nil)), null, globals);}
else if ((cframe = MatchDefaultRule(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
env = env.adjoin(cframe.getHead());
return Compound.nil;}
else {return Globals.FALSE;}}
public Flowable MatchDefaultRule(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;}
public Flowable MatchTypeRule(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;}}

/// <summary>
/// Adds two structural rules ahead of the default rule: a clone call with one target, and a bare
/// call with no arguments.
/// </summary>
public class com_ms_com_IStream_Clone : ClosureAtom {
public com_ms_com_IStream_Clone (Environment env) : base (env) {}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment matched = null;
matched = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
return Evaluate(matched,globals);}
public Flowable Evaluate(Environment env, Globals globals) {
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
Flowable cframe = null;
Frame frame = PairFrame.nil;
// The clone rule is tried first. A bare call never has the single argument that MatchCloneArgs
// requires, so the order only matters if both functor checks accept the same expression.
if ((cframe = MatchCloneCall(expr, frame, env, globals))!=KStream.theEmptyStream) {
env = env.adjoin(cframe.getHead());
return RewriteClone(env,globals);}
else if ((cframe = MatchBareCall(expr, frame, env, globals))!=KStream.theEmptyStream) {
env = env.adjoin(cframe.getHead());
// A bare call is answered by applying z113205 to an empty argument list.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113205).apply(Compound.nil, null, globals);}
else if ((cframe = MatchDefaultRule(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
env = env.adjoin(cframe.getHead());
return Compound.nil;}
else {return Globals.FALSE;}}
public Flowable MatchDefaultRule(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;}
/// <summary>
/// wfeFunctorCheckExpression yields null when the head does not match z113167. Otherwise its cdr,
/// the argument list, must be exactly Compound.nil.
/// </summary>
public Flowable MatchBareCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167);
if (exp!=null) return MatchEmptyArgs(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;}
public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp == Compound.nil) return cframe;
return KStream.theEmptyStream;}
/// <summary>
/// Runs in three steps that share env. The first step defines m16798, the second step only has side
/// effects, and the third step returns a value built from m16798.
/// </summary>
public Flowable RewriteClone(Environment env, Globals globals) {
// m16798 holds the result of m15226, called on z116799 together with the result of applying m13100
// to z116311. forceAllSolutions runs that result to completion before m16798 is read below.
env.defineVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m16798 , env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m15226).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z116799.cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z116311.cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil))), null, globals)).forceAllSolutions();
// The result is discarded and the call is made only for its effect. It passes m13424 a value built
// by m13124 from two parts: m13164 applied to z113129 of the bound target m13158 and z14341, and
// m13126 of z114653 of z113129 of m16798.
; env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13424).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z14341.cross(Compound.consFunc,Compound.nil))), null, globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114653).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m16798).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc,Compound.nil)), null, globals).cross(Compound.consFunc,Compound.nil), null, globals).forceAllSolutions();
// The rewritten expression is z113129 applied to the new binding m16798.
; return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m16798).cross(Compound.consFunc,Compound.nil)), null, globals);}
/// <summary>
/// This matches a call whose functor is m13122. A null result from the functor check means no match
/// and yields the empty stream.
/// </summary>
public Flowable MatchCloneCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122);
if (exp!=null) return MatchCloneArgs(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;}
/// <summary>
/// Exactly one argument is required. For example, (f x) passes x on, while (f) or (f x y) fail with
/// the empty stream.
/// </summary>
public Flowable MatchCloneArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchTargetExpression(exp.car, cframe, env, globals);
return KStream.theEmptyStream;}
public Flowable MatchTargetExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161);
if (exp!=null) return BindTargetParts(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;}
/// <summary>
/// Binds the first part of the target to m13158 and the second part to m13108. This uses addBinding
/// on the frame it was given and returns the result.
/// </summary>
public Flowable BindTargetParts(Compound exp, Frame cframe, Environment env, Globals globals) {
// Only a two-part target binds anything. For example, (t a b) gives m13158=a and m13108=b, while a
// target with three parts returns the empty stream and the clone rule fails.
if (exp . Length ( ) == 2) {
cframe = cframe.addBinding(new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158 , (Flowable)exp . car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding ( pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108 , (Flowable)exp . car));
exp = exp.cdr;
return cframe;}
return KStream.theEmptyStream;}}
}
