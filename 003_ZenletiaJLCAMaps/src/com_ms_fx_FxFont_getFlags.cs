/*
 * Rewrites a call expression by trying pattern rules in order, where each successful match gives a
 * binding frame that extends the closure environment. apply uses MUtils.mmpat to put the incoming
 * args under xxxx.m79940, then passes the resulting environment to evaluate. evaluate reads the
 * expression back from that variable and tries the first rule, then the second, then a catch-all.
 * Each match helper returns either a Frame or KStream.theEmptyStream to mark failure.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps{
public class com_ms_fx_FxFont_getFlags : ClosureAtom{
public com_ms_fx_FxFont_getFlags(Environment env) : base(env){

}
public override Flowable apply(Compound args, Flowable exp, Globals globals){
Environment matchedEnv = null;
matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);
return evaluate(matchedEnv, globals);
}
public Flowable evaluate(Environment env, Globals globals){
Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
Flowable match = null;
Frame cframe = PairFrame.nil;
// The first rule matches only functor z179973 with a single argument that is itself functor m80036
// with two arguments, as in z179973(m80036(a, b)). Its result is the value of xxxx.m79988 looked
// up in the environment extended by the match frame.
if ((match = matchFirstRule(expr, cframe, env, globals)) != KStream.theEmptyStream){
env = env.adjoin((Frame)match.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79988);
}else if ((match = matchSecondRule(expr, cframe, env, globals)) != KStream.theEmptyStream){
env = env.adjoin((Frame)match.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply((Compound)Compound.nil, null, globals);
}else if ((match = matchAnything(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
env = env.adjoin((Frame)match.getHead());
return Compound.nil;
}
return Globals.FALSE;
}
public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals){
return cframe;
}
public Flowable matchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null){
return matchSecondRuleArgs(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable matchSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals){
// Only an empty argument list matches, so z180051 with any argument fails the second rule.
if (exp == Compound.nil){
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable matchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null){
return matchFirstRuleArgs(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable matchFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals){
// Exactly one argument is required: the list must be non-nil and its cdr must be nil.
if (exp != Compound.nil && exp.cdr == Compound.nil){
return matchInnerFunctor(exp.car, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable matchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null){
return bindInnerArgs(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable bindInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals){
// The inner functor needs exactly two arguments; m80036(a, b) adds z180033=a and then m79970=b to
// cframe, and any other count returns theEmptyStream.
if (exp.Length() == 2){
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
}
}
