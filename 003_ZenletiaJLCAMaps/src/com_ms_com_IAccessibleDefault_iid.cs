/*
 * Matches the first argument against a two-argument z113161 term and, on success, returns the
 * value bound to m13272 in the environment extended by that match. Any other argument gives
 * Compound.nil. apply binds the argument list to m13096 for EvaluateBody, while MatchFunctor and
 * MatchArguments report failure with KStream.theEmptyStream.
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
public class com_ms_com_IAccessibleDefault_iid : ClosureAtom {
public com_ms_com_IAccessibleDefault_iid (Environment env) : base (env) { }
public override Flowable apply (Compound args, Flowable exp, Globals globals) {
Environment __WFEENV ;
__WFEENV = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
return EvaluateBody (__WFEENV, globals);
} 
public Flowable EvaluateBody (Environment env, Globals globals) {
Sexp __WFEBETAVALUE11 = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead ();
Flowable __WFEMATCHRESULT ;
Frame cframe = PairFrame.nil;
// MatchFunctor fails unless the functor is z113161, and MatchArguments then requires exactly two
// arguments.
if ((__WFEMATCHRESULT = MatchFunctor (__WFEBETAVALUE11, cframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin (__WFEMATCHRESULT.getHead ());
// The result is whatever m13272 is bound to; neither matched argument is used in building it.
return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13272);
}
 else if ((__WFEMATCHRESULT = MatchAny (__WFEBETAVALUE11, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin (__WFEMATCHRESULT.getHead ());
// Any other first argument gives Compound.nil, including a z113161 term with other than two
// arguments.
return Compound.nil;
}
return Globals.FALSE;
}
public Flowable MatchAny (Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
} 

public Flowable MatchFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null) return MatchArguments (((Compound)(object)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
} 

public Flowable MatchArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
// For z113161(x, y) the frame gains m13158 = x, then m13108 = y; any other length fails.
if (exp.Length () == 2) {
cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
} 

}
}
