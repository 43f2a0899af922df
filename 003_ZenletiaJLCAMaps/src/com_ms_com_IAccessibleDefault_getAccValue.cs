/*
 * Rewrites a single argument expression by matching it against two functor shapes and building a
 * new expression from the bound parts. apply binds the argument list to m13096, and EvaluateBody
 * matches its first element against three patterns in order. The first is an m13122 term whose
 * first argument is a two-argument z113161 term, the second is a one-argument z113167 term, and
 * the third is a catch-all. Each matcher returns a frame of bindings, or KStream.theEmptyStream on
 * failure. The nested first pattern resumes through call with label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps {
public class com_ms_com_IAccessibleDefault_getAccValue : ClosureAtom {
public com_ms_com_IAccessibleDefault_getAccValue (Environment env) : base (env) { }
/// <summary>
/// Binds the whole argument list to m13096 through MUtils.mmpat, starting from the closure's env;
/// EvaluateBody reads it back from the resulting environment.
/// </summary>
public override Flowable apply (Compound args, Flowable exp, Globals globals) {
Environment __WFEENV ;
__WFEENV = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
return EvaluateBody (__WFEENV, globals);
} 
public Flowable EvaluateBody (Environment env, Globals globals) {
// Only the first element of the argument list is matched; any further arguments are not examined.
Sexp __WFEBETAVALUE9 = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead ();
Flowable __WFEMATCHRESULT ;
Frame cframe = PairFrame.nil;
if ((__WFEMATCHRESULT = MatchFirstFunctor (__WFEBETAVALUE9, cframe, env, globals)) != KStream.theEmptyStream) {
// Only the first frame of the match result is adjoined; for an input m13122(z113161(a, b), c) it
// binds m13158 = a, m13108 = b and m13132 = c.
env = env.adjoin (__WFEMATCHRESULT.getHead ());
// Calls m13124 with two arguments: m13164 applied to [z113129 applied to [a], z114881], and m13126
// applied to [z113129 applied to [c]]. Each cross(Compound.consFunc, …) chain ending in
// Compound.nil is read as an argument list.
return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114881).cross (Compound.consFunc, Compound.nil)), null, globals).cross (Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil)), null, globals); 
} 
else if ((__WFEMATCHRESULT = MatchSecondFunctor (__WFEBETAVALUE9, cframe, env, globals)) != KStream.theEmptyStream) {
// Only m13132 is bound here, to the sole argument of the z113167 term.
env = env.adjoin (__WFEMATCHRESULT.getHead ());
// Calls m13168 with five arguments: Globals.FALSE; z113169 applied to m13170 called with no
// arguments; z114881; m13172 applied to one z113173 term; and m13100 applied to [m2582]. The
// z113173 term takes m13174(), then z113175 applied to MUtils.theexecuting of [m13176] with the
// m13132 value, then m13100 applied to [m4976].
return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply (((Sexp) Globals.FALSE).cross (Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply (Compound.nil, null, globals).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114881).cross (Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply (Compound.nil, null, globals).cross (Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply (MUtils.theexecuting (new Compound ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, Compound.nil), env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply (((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil))), null, globals).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply (((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m2582).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil))))), null, globals);
}
 else if ((__WFEMATCHRESULT = MatchAny (__WFEBETAVALUE9, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin (__WFEMATCHRESULT.getHead ());
// Any other first argument gives Compound.nil, including one whose functor matched but whose
// argument count did not.
return Compound.nil;
}
return Globals.FALSE;
}
/// <summary>
/// Matches anything without adding bindings by handing back the frame it was given.
/// </summary>
public Flowable MatchAny (Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
} 

public Flowable MatchSecondFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
// wfeFunctorCheckExpression returns null unless exp is headed by z113167; otherwise its cdr is the
// argument list to check.
if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null) return MatchSecondArguments (((Compound)(object)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
} 

public Flowable MatchSecondArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
// Accepts exactly one argument: nil means zero arguments, and a non-nil cdr means two or more.
if (exp != Compound.nil && exp.cdr == Compound.nil) {
cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
return cframe;
}
return KStream.theEmptyStream;
} 

public Flowable MatchFirstFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null) return MatchFirstArguments (((Compound)(object)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
} 

public Flowable MatchFirstArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
// The first argument must match a z113161 term, and flatmap passes each frame from that match to
// call with label 0 to check the remaining arguments.
if (exp != Compound.nil) {
Flowable e = MatchInnerFunctor (exp.car, cframe, env, globals);
com_ms_com_IAccessibleDefault_getAccValue me = this;
int Label = 0;
// call unpacks State by position: 0 holds the remaining arguments, 1 the environment and 2 the
// globals. The frame arrives as call's arg, already holding the inner bindings.
object[] State = { exp.cdr, env, globals };
return e.flatmap (new GenericInternalFunction (me, Label, State));
}
return KStream.theEmptyStream;
} 

public Flowable MatchFirstRest (Compound exp, Frame cframe, Environment env, Globals globals) {
// Requires exactly one remaining argument, so m13122 must have two; the binding is added on top of
// m13158 and m13108 from the inner match.
if (exp != Compound.nil && exp.cdr == Compound.nil) {
cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
return cframe;
}
return KStream.theEmptyStream;
} 

public Flowable MatchInnerFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return MatchInnerArguments (((Compound)(object)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
} 

public Flowable MatchInnerArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
// Exactly two arguments are bound in order: for z113161(x, y) the frame gains m13158 = x, then
// m13108 = y.
if (exp.Length () == 2) {
cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
} 


/// <summary>
/// Continuation for the flatmap in MatchFirstArguments; only label 0 is handled, and any other
/// label returns null.
/// </summary>
public override Flowable call (int label, object[] state, Sexp arg) {
Flowable r = null;
int Label = label;
if (Label == 0) {
r = MatchFirstRest ((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
}
return r;}
}
}
