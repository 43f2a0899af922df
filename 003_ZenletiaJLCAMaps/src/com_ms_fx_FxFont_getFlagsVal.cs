/*
 * Rewrites a call expression through ordered pattern rules, in which the first rule matches a
 * three-argument form and binds its trailing arguments through a continuation. apply binds args
 * under xxxx.m79940 with MUtils.mmpat, and evaluate tries the first rule, then the second, then a
 * catch-all. The first rule matches its leading argument against the inner functor. It then
 * flatmaps each resulting frame through a GenericInternalFunction, which re-enters this object via
 * call with label 0 to bind the remaining two arguments.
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
public class com_ms_fx_FxFont_getFlagsVal : ClosureAtom{
public com_ms_fx_FxFont_getFlagsVal(Environment env) : base(env){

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
// First rule: z179973(m80036(a, b), c, d) binds z180033=a, m79970=b, m79952=c and m79960=d, and
// the result is the value of xxxx.m79988 in the extended environment. Only the head of the match
// stream is used.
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
return bindSecondRuleArgs(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable bindSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals){
// Exactly two arguments are required; one more or one fewer returns theEmptyStream.
if (exp.Length() == 2){
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960, (Flowable)exp.car));
exp = exp.cdr;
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
// At least one argument is needed. The leading argument goes to the inner functor, and the
// remaining list is left for bindRestArgs.
if (exp != Compound.nil){
Flowable innerMatches = matchInnerFunctor(exp.car, cframe, env, globals);
com_ms_fx_FxFont_getFlagsVal caller = this;
int label = 0;
// The state array order exp.cdr, env, globals must line up with the casts in the label 0 case of
// call. flatmap runs that continuation on each frame produced by the inner match, so a failed
// inner match gives no frames.
return innerMatches.flatmap(new GenericInternalFunction(caller, label, new object[]{exp.cdr, env, globals}));
}
return KStream.theEmptyStream;
}
public Flowable bindRestArgs(Compound exp, Frame cframe, Environment env, Globals globals){
// Reached through call with a frame that already holds z180033 and m79970, so m79952 and m79960
// are added on top of it. The rest of the list must hold exactly two elements.
if (exp.Length() == 2){
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79952, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79960, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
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
// m80036(a, b) adds z180033=a and then m79970=b to cframe; any other argument count fails.
if (exp.Length() == 2){
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Entry point for GenericInternalFunction continuations: label selects the step, state carries the
/// captured values, and arg is the frame being extended. A label with no case returns null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg){
Flowable result = null;
switch (label){
case 0: 
result = bindRestArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
return result;
}
}
}
