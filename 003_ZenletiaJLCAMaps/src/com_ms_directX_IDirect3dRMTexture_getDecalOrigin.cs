/*
 * Implements a closure that inspects the head of its bound argument, matches it against three
 * patterns in a fixed order and builds its result by applying functions looked up by name in the
 * environment. apply binds the arguments with MUtils.mmpat, then m58198 tries z158203, z158205 and
 * m58206 in turn. Each matcher returns a Frame of bindings or KStream.theEmptyStream on failure,
 * and the first success is adjoined to the environment. The first pattern's matcher resumes
 * through call with label 0. Its result is passed to an ifinternalfunction built with labels 92
 * and 91, the two cases ifmethod computes.
 */
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps {
/// <summary>
/// Instances are built with an Environment that apply later hands to MUtils.mmpat as the scope for
/// binding the incoming arguments.
/// </summary>
public class com_ms_directX_IDirect3dRMTexture_getDecalOrigin:ClosureAtom {
public com_ms_directX_IDirect3dRMTexture_getDecalOrigin(Environment env):base(env){}
/// <summary>
/// Entry point when the closure is invoked: the argument list is bound under the m55636 name, and
/// evaluation continues in m58198 with the resulting environment.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
// mmpat binds args against the m55636 pattern in env, giving a new Environment in which m58198 can
// look up the matched value.
Environment newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636, args, env);
return m58198(newEnv,globals);
}
/// <summary>
/// Dispatches on the shape of the first bound argument. The three matchers are tried in order and
/// only the first that returns something other than the empty stream is used, so a value fitting
/// the z155657 pattern never reaches the later branches.
/// </summary>
public  Flowable m58198(Environment env,Globals globals) {
// Only the head of the m55636 binding is inspected; further elements of that binding are not
// passed to any matcher.
Sexp el0=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55636).getHead();
Flowable result=KStream.theEmptyStream;
// Matches a z155657 term with exactly three arguments: the first must be a two-argument z155653
// term. On success the frame binds z155649, m55650, m55742 and z155743.
if((result=z158203(el0, PairFrame.nil, env,globals))!=KStream.theEmptyStream) {
// result is a stream of frames, and only its head frame is adjoined, which makes the bound names
// visible to the lookups that follow.
env=env.adjoin((Frame)result.getHead());
// Applies m56268 to a two-element list: the z155649 value and the result of calling z156269 with
// no arguments. The output is flatmapped through an ifinternalfunction constructed with this
// object and labels 92 and 91, the two cases ifmethod handles.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56268).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156269).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).flatmap(new ifinternalfunction(92,91,this,env,globals));

} else if((result=z158205(el0, PairFrame.nil, env,globals))!=KStream.theEmptyStream) {
// Second pattern: a z155665 term with exactly two arguments, bound to m55742 and z155743. These
// are the same names the first pattern binds for its trailing arguments.
env=env.adjoin((Frame)result.getHead());
// Builds a five-element argument list for m55666: FALSE, z155667 of m55668(), the constant
// z133387, z155669 over two parallel terms, and m55640 of m7352. Each parallel term is m55670 over
// three parts: m56272(), m55672 of MUtils.theexecuting on a one-element z155673 compound with a
// bound value, and m55684(). The first term uses m55742 and the second uses z155743, so swapping
// those bindings swaps the terms.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55666).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155667).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55668).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z133387).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155669).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673,(Compound)Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742)).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55684).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,(Compound)Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55670).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56272).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55672).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155673,(Compound)Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743)).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55684).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,(Compound)Compound.nil))),null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m7352).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,(Compound)Compound.nil))))),null,globals);

} else if((result=m58206(el0, PairFrame.nil, env,globals))!=KStream.theEmptyStream) {
// m58206 hands back PairFrame.nil unchanged. This branch is therefore taken for any value the
// first two patterns reject, unless PairFrame.nil compares equal to KStream.theEmptyStream. The
// branch returns the empty list Compound.nil.
env=env.adjoin((Frame)result.getHead());
return Compound.nil;

}
 else {
  // Reached only when all three matchers yield the empty stream; the closure then returns
  // Globals.FALSE.
  return Globals.FALSE;

}
}
/// <summary>
/// Catch-all matcher: it performs no test and adds no bindings, returning the incoming frame as it
/// is.
/// </summary>
public  Flowable m58206(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}
/// <summary>
/// Checks through WfeHelper that exp is a term headed by z155665. If so, its argument list (the
/// cdr) goes to m58204; otherwise matching fails with the empty stream.
/// </summary>
public  Flowable z158205(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155665))!=null) return m58204(((Compound)exp).cdr,cframe, env,globals);
else return KStream.theEmptyStream;

}
/// <summary>
/// Binds a two-element argument list by position, the first element to m55742 and the second to
/// z155743, on top of cframe. Any other length, including zero or three, fails with the empty
/// stream. Example: arguments (a b) give a frame with m55742 = a and z155743 = b.
/// </summary>
public  Flowable m58204(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743,(Flowable)exp.car));
exp=exp.cdr;
return cframe;

}
else {
  return KStream.theEmptyStream;

}
}
/// <summary>
/// Checks through WfeHelper that exp is headed by z155657 and passes its argument list to m58202; a
/// different head fails with the empty stream.
/// </summary>
public  Flowable z158203(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155657))!=null) return m58202(((Compound)exp).cdr,cframe, env,globals);
else return KStream.theEmptyStream;

}
/// <summary>
/// Matches the argument list piece by piece. The first argument must satisfy z158201, and for each
/// frame that produces, the flatmap resumes at call label 0. The remaining arguments, env and
/// globals are packed into the state array, whose order must stay in step with the casts in call.
/// </summary>
public  Flowable m58202(Compound exp,Frame cframe,Environment env,Globals globals) {
// An empty argument list cannot hold the required z155653 term, so it fails at once with the empty
// stream.
if(exp!=Compound.nil) {
return z158201(exp.car,cframe, env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));

}
else {
  return KStream.theEmptyStream;

}
}
/// <summary>
/// Continuation for the first pattern, reached through call label 0. The arguments left after the
/// z155653 term must number exactly two, and they are bound to m55742 and z155743 on the frame
/// produced by z158201. Its body matches m58204.
/// </summary>
public  Flowable z158199(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743,(Flowable)exp.car));
exp=exp.cdr;
return cframe;

}
else {
  return KStream.theEmptyStream;

}
}
/// <summary>
/// Checks that the first argument of a z155657 term is itself headed by z155653 and hands that
/// term's arguments to m58200.
/// </summary>
public  Flowable z158201(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155653))!=null) return m58200(((Compound)exp).cdr,cframe, env,globals);
else return KStream.theEmptyStream;

}
/// <summary>
/// Requires exactly two arguments, binding the first to z155649 and the second to m55650; any other
/// length fails with the empty stream.
/// </summary>
public  Flowable m58200(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp.Length()==2) {
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55650,(Flowable)exp.car));
exp=exp.cdr;
return cframe;

}
else {
  return KStream.theEmptyStream;

}
}
/// <summary>
/// Resumes a suspended match step. label picks the step, state holds the values saved when the step
/// was scheduled, and arg is the frame produced so far. Only label 0 is handled; any other label
/// returns null.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable returnExpression=null;
switch(label){
// state[0] is the remaining argument list, state[1] the Environment and state[2] the Globals, in
// the order m58202 stores them.
case 0: returnExpression= z158199((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
}
return returnExpression;
}
/// <summary>
/// Computes the two cases used after the first pattern's m56268 step, each built from the names
/// bound in env; labels other than 92 and 91 return null.
/// </summary>
public override Flowable ifmethod(int label,Environment env,Globals globals) {
Flowable returnExpression=null;
switch(label){
// Label 92 applies z155659 to two values. The first is m55660 over m55640 of the constant z126659
// and z133387. The second is m55662 over a pair of z156265(m56266(m55640 of z116211, z155661 of a
// bound value)) terms, the first over m55742 and the second over z155743.
case 92: returnExpression=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z126659).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z133387).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z116211).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z116211).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals);
break;
// Label 91 has the same outline as label 92 with two differences. The first m55660 argument is
// z155661 of the z155649 binding instead of m55640 of z126659. Each bound value also passes
// through z156267, together with m55662 of m5032, before reaching m56266.
case 91: returnExpression=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155659).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55660).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155649).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z133387).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z116211).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156267).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55742).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m5032).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156265).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m56266).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55640).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.z116211).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z156267).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155661).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.z155743).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxx.m55662).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY05_nmtq.xxxxx.m5032).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals);
break;
}
return returnExpression;
}
}
}
