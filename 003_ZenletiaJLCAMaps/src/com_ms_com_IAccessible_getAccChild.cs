/*
 * Rewrites one expression by pattern matching. apply binds the incoming arguments to m13096, and
 * z114695 takes the head of that value and tries three matchers in order. Each matcher builds a
 * frame of bindings; the first success has its frame adjoined to the environment before its branch
 * builds an output by applying looked-up functions to cons lists. The first matcher, m14700, goes
 * through m14698 and z114697, then resumes via flatmap in call with label 0 to finish in m14696.
 * The second, z114703, finishes in m14702; the third, m14704, hands back its frame unchanged.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
public class com_ms_com_IAccessible_getAccChild : ClosureAtom
{
/// <summary>
/// The environment given to the base is the env that apply later passes to MUtils.mmpat.
/// </summary>
public com_ms_com_IAccessible_getAccChild(Environment env) : base(env) {}
/// <summary>
/// Entry point for the delayed call interface.
/// </summary>
/// <param name="label">Selects the delayed step to run; 0 is the only one.</param>
/// <param name="state">The values captured when the delayed call was created.</param>
/// <param name="arg">The frame produced by the preceding match.</param>
/// <returns>The resulting stream, or null for an unknown label.</returns>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable retVal = null;
// Label 0 is the index that z114699 passes to GenericInternalFunction, and state holds the
// remaining arguments, the environment and the globals in that order, so the casts here must stay
// in step with that array.
switch(label)
{
case 0:
// Finishes the first pattern: the frame produced by m14698 for the first argument gets the binding
// for the last argument.
retVal = m14696((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
return retVal;
}
/// <summary>
/// Applies the rules of this map to the given arguments.
/// </summary>
/// <param name="args">Represents the list of arguments (in case of expression) or the list of
/// values (in case of value).</param>
/// <param name="exp">Represents the expression.</param>
/// <param name="globals">The global evaluation context.</param>
/// <returns><code>Flowable</code> : The resulting set of inference branches; to be explored.</returns>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
// mmpat matches args against the pattern m13096 and yields the environment holding that binding,
// which z114695 then reads back.
return z114695(MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,args,env),globals);
}
public Flowable z114695(Environment env,Globals globals)
{
// The head of the value bound to m13096 is the expression being rewritten.
Sexp cexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
Flowable match = null;
// Each alternative starts from the empty frame, so bindings from a failed attempt never reach a
// later one.
Frame emptyFrame = PairFrame.nil;
// First shape, (m13122 (z113161 a b) c), binds a to m13158, b to m13108 and c to m13132.
if((match = m14700(cexp,emptyFrame,env,globals)) != KStream.theEmptyStream)
{
// Only the first frame of the match stream is used; any further solutions from the flatmap are not
// explored.
env = env.adjoin((Frame)match.getHead());/*frame added for env*/
// Output: m13124 applied to two items: m13164 applied to z113129 of the m13158 value plus the
// constant z114701, and m13126 applied to z113129 of the m13132 value.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114701).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
}
else if((match = z114703(cexp,emptyFrame,env,globals)) != KStream.theEmptyStream)
{
// Second shape, a z113167 form with exactly one argument, which m14702 bound to m13132.
env = env.adjoin((Frame)match.getHead());/*frame added for env*/
// Output: m13168 applied to a five-element list that starts with Globals.FALSE, has z114701 third
// and m13100 applied to m4976 last; the m13132 value is used only inside the fourth element,
// through MUtils.theexecuting.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114701).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,(Compound)Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
}
else if((match = m14704(cexp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)match.getHead());/*frame added for env*/
// This branch returns the empty list, unlike the final branch, which returns Globals.FALSE.
return Compound.nil;
}
else return Globals.FALSE;
}
public Flowable m14704(Sexp expr,Frame cframe,Environment env, Globals globals)
{
// Returns the frame it was given whatever the expression is, adding no bindings.
return cframe;
}
public Flowable z114703(Sexp exp,Frame cframe,Environment env, Globals globals)
{
// The functor check yields null unless the expression is headed by z113167; on success its cdr is
// the argument list.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
return m14702(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable m14702(Compound exp,Frame cframe,Environment env, Globals globals)
{
// Exactly one argument: (z113167 x) binds x, while (z113167) or (z113167 x y) give the empty
// stream.
if(exp != Compound.nil && exp.cdr == Compound.nil)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}
public Flowable m14700(Sexp exp,Frame cframe,Environment env, Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
return z114699(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable z114699(Compound exp,Frame cframe,Environment env, Globals globals)
{
// An empty argument list fails. Otherwise the first argument is matched, and for every frame it
// yields, call with label 0 continues on the remaining arguments.
if(exp != Compound.nil)
return m14698(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
else return KStream.theEmptyStream;
}
public Flowable m14696(Compound exp,Frame cframe,Environment env, Globals globals)
{
// The arguments left after the first must be exactly one, so (m13122 p c) matches but (m13122 p)
// or (m13122 p c d) do not.
if(exp != Compound.nil && exp.cdr == Compound.nil)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, exp.car));
return cframe;
}
else return KStream.theEmptyStream;
}
public Flowable m14698(Sexp exp,Frame cframe,Environment env, Globals globals)
{
// The first argument must be a z113161 form; its cdr holds the two values to bind.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
return z114697(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable z114697(Compound exp,Frame cframe,Environment env, Globals globals)
{
// Exactly two elements: for (z113161 a b), a goes to m13158 and b to m13108, while one or three
// elements give the empty stream.
if(exp.Length() == 2)
{
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, exp.car));
exp = exp.cdr;
return cframe;
}
else return KStream.theEmptyStream;
}
}
}
