/*
 * Rewrites one argument term into a new expression by trying three patterns in a fixed order.
 * apply binds the closure's arguments into an environment and passes it to Rewrite, which takes
 * the subject out and tries MatchFirstPattern, then MatchSecondPattern, then MatchAny. Each
 * matcher returns either a Frame of bindings or KStream.theEmptyStream, and the first non-empty
 * result is adjoined to the environment so the template can look up the pattern variables by name.
 * The first pattern finishes its match through a flatmap whose continuation comes back into call
 * with label 0, and that is how BindFirstArguments is reached.
 */
#pragma warning disable 108, 162
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps { 
 public class com_ms_com_IStream_UnlockRegion : ClosureAtom {
 public com_ms_com_IStream_UnlockRegion(Environment env): base (env) {
 }

 /// <summary>
 /// Binds the argument list against the pattern variable m13096 using the closure's captured env,
 /// then rewrites. The result of MUtils.mmpat is cast to Environment, so it must be one for the
 /// call to go on.
 /// </summary>
 public override Flowable apply(Compound args, Flowable exp, Globals globals) {
 Environment senv;

 senv = (Environment)(MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,args,env));

return this.Rewrite(senv,globals);
}
public Flowable Rewrite(Environment env, Globals globals) {
Flowable matched;

// Only the head of the value bound to m13096 is examined, so later elements of that binding never
// reach the matchers.
Sexp subject  = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead(); 
// Each matcher starts from the empty PairFrame.nil and signals failure with the shared
// KStream.theEmptyStream object, so success is tested by reference identity, not by content.
if (!object.ReferenceEquals((matched=(this.MatchFirstPattern(subject,PairFrame.nil, env,globals))),KStream.theEmptyStream)) {
 // The head of the match result is the frame built by MatchFirstHead and BindFirstArguments, so
 // after this step m13158, m13108, z113109, m13110 and z113111 resolve through env.
 env = env.adjoin((Frame)matched.getHead());
// Calls m13124 with a two-element list: first, m13164 applied to z113129 of the m13158 value and
// the constant m17046; second, m13126 applied to z113129 of the z113109, m13110 and z113111
// values, in that order.
return
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, 
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m17046.cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113111).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil))),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
} else { if (!object.ReferenceEquals((matched=(this.MatchSecondPattern(subject,PairFrame.nil, env,globals))),KStream.theEmptyStream)) {
 // Adjoins the three positional bindings made by BindSecondArguments.
 env = env.adjoin((Frame)matched.getHead());
// Calls m13168 with a five-element list: FALSE, z113169 applied to the result of m13170, the
// constant m17046, m13172 over three z113173 entries, and m13100 applied to m7352. Each z113173
// entry holds the result of m13174, z113175 of MUtils.theexecuting over a one-element compound of
// m13176 and one bound value, and a trailing zero-argument call. The z113109 and m13110 entries
// use z116831 there, and the z113111 entry uses m13190.
return
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(
Globals.FALSE.cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, 
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m17046.cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil,null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(
MUtils.theexecuting(
new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,Compound.nil),
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z116831).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil))),null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil,null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(
MUtils.theexecuting(
new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,Compound.nil),
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z116831).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil))),null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil,null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(
MUtils.theexecuting(
new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,Compound.nil),
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113111)).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil))),null,globals).cross(Compound.consFunc, Compound.nil))),null,globals).cross(Compound.consFunc, 
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(
pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m7352.cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil))))),null,globals);
} else { if (!object.ReferenceEquals((matched=(this.MatchAny(subject,PairFrame.nil, env,globals))),KStream.theEmptyStream)) {
 // Fallback branch: it yields an empty compound list, and FALSE is returned only if even MatchAny
 // gives back the empty stream.
 env = env.adjoin((Frame)matched.getHead());
return Compound.nil;
} else return Globals.FALSE;
}
}
}
/// <summary>
/// Accepts any expression and returns the frame it was given unchanged, adding no bindings.
/// </summary>
public Flowable MatchAny(Sexp expr,Frame cframe, Environment env, Globals globals){
return cframe;}
public Flowable MatchSecondPattern(Sexp exp,Frame cframe, Environment env, Globals globals){
 // Succeeds only when the subject passes the functor check against z113167. The cdr of the checked
 // expression, which is its argument list, then goes to BindSecondArguments.
 if ((exp=(WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)))!= null) return this.BindSecondArguments(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public Flowable BindSecondArguments(Compound exp, Frame cframe, Environment env, Globals globals){
 // Requires exactly three arguments and binds them by position. For example, arguments (a b c)
 // give z113109=a, m13110=b and z113111=c, while two or four arguments give the empty stream.
 // addBinding's result is reassigned each time, so every binding builds on the previous frame.
 if (exp.Length()==3)
{
cframe=(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
cframe=(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
cframe=(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113111,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
return cframe;
} else return KStream.theEmptyStream;
}
public Flowable MatchFirstPattern(Sexp exp,Frame cframe, Environment env, Globals globals){
 // The subject must pass the functor check against m13122. Its arguments are then split into a
 // head term and the rest.
 if ((exp=(WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)))!= null) return this.MatchFirstArguments(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public Flowable MatchFirstArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
 // An empty argument list fails at once. Otherwise the first argument must match MatchFirstHead.
 // Every frame that produces is handed through flatmap to a GenericInternalFunction with label 0,
 // which carries the remaining arguments, env and globals. A full match therefore needs four
 // arguments: a head term followed by exactly three more.
 if (!object.ReferenceEquals(exp,Compound.nil)) {
return this.MatchFirstHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 0 , new Object[]{exp.cdr,env,globals}));
} else return KStream.theEmptyStream;
}
/// <summary>
/// Uses the same positional binding as BindSecondArguments, but on the arguments that follow the
/// head, and onto a frame that already holds the head's two bindings.
/// </summary>
public Flowable BindFirstArguments(Compound exp, Frame cframe, Environment env, Globals globals){
 if (exp.Length()==3)
{
cframe=(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
cframe=(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
cframe=(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113111,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
return cframe;
} else return KStream.theEmptyStream;
}
public Flowable MatchFirstHead(Sexp exp,Frame cframe, Environment env, Globals globals){
 // The head term must pass the functor check against z113161 before its own arguments are bound.
 if ((exp=(WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)))!= null) return this.BindHeadArguments(((Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
}
public Flowable BindHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals){
 // Requires exactly two arguments, bound in order to m13158 and m13108. Any other count makes the
 // whole first pattern fail.
 if (exp.Length()==2)
{
cframe=(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
cframe=(cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,(Flowable)exp.car)));
exp=(Compound)exp.cdr;
return cframe;
} else return KStream.theEmptyStream;
}
 /// <summary>
 /// Continuation called by flatmap: state is the array packed in MatchFirstArguments (remaining
 /// arguments, environment, globals) and arg is a frame from MatchFirstHead. Any label other than 0
 /// leaves res at its default, null.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg){
 Flowable res = default(Flowable);

switch( label ){
 case 0: res = this.BindFirstArguments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
}
return res;
}
}
}
