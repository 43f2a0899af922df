/*
 * Acts as a closure that rewrites one call shape. apply matches the arguments against the m20458
 * pattern, and evaluate matches the head of that binding against three alternatives in a fixed
 * order. The matchers signal failure with KStream.theEmptyStream and success with a frame, which
 * is adjoined to the environment before results are looked up. A z120477 call whose single
 * argument is a two-element m20474 form yields z120507, a z120497 call with no arguments yields
 * the result of invoking m20498, and anything else reaches matchAny and yields Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
public class java_io_CharArrayWriter_toCharArray:ClosureAtom{
public java_io_CharArrayWriter_toCharArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env){
}
/// <summary>
/// The argument list is bound under m20458 in an environment built on this.env; the exp parameter
/// goes unused.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, (Sexp)args, this.env);
return evaluate(env,globals);
}
/// <summary>
/// Each matcher starts from the empty PairFrame.nil, so bindings from a failed attempt do not carry
/// into the next one.
/// </summary>
public Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
Sexp txt=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
Flowable res=null;
Frame mframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((res=matchTargetedCall(txt,mframe,env,globals))!=KStream.theEmptyStream) {
// Once the frame is adjoined, m20470 and z120471 can be seen when z120507 is looked up.
env=env.adjoin(((Frame)(res.getHead())));
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
}
else if((res=matchCallWithoutArguments(txt,mframe,env,globals))!=KStream.theEmptyStream) {
env=env.adjoin(((Frame)(res.getHead())));
// Invokes the value bound to m20498 with no arguments and passes its result straight back.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Compound.nil,null,globals);;
}
else if((res=matchAny(txt,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
env=env.adjoin(((Frame)(res.getHead())));
return Compound.nil;;
}
else return Globals.FALSE;
}
/// <summary>
/// Always returns the frame it receives, so any txt reaches this branch when both earlier matchers
/// fail.
/// </summary>
public Flowable matchAny(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
return cframe;
}
public Flowable matchCallWithoutArguments(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497))!=null) return matchNoArguments(((Compound)(exp)).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// Compound.nil here means the call had zero arguments; any other tail is a mismatch.
/// </summary>
public Flowable matchNoArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
if(exp==Compound.nil) return cframe;
else return KStream.theEmptyStream;
}
public Flowable matchTargetedCall(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477))!=null) return matchSingleItem(((Compound)(exp)).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// A non-empty list with a nil cdr has exactly one item, so (x) continues and both () and (x y)
/// fail.
/// </summary>
public Flowable matchSingleItem(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
if(exp!=Compound.nil && exp.cdr==Compound.nil) return matchTargetPattern(exp.car,cframe,env,globals);
else return KStream.theEmptyStream;
}
public Flowable matchTargetPattern(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474))!=null) return bindTargetAndMember(((Compound)(exp)).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// For the list (a b), m20470 is bound to a and z120471 to b; any list that is not two long gives
/// theEmptyStream.
/// </summary>
public Flowable bindTargetAndMember(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
if(exp.Length()==2) {
cframe=cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,((Flowable)(exp.car)))));
exp=exp.cdr;
cframe=cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,((Flowable)(exp.car)))));
exp=exp.cdr;
return cframe;;
}
else return KStream.theEmptyStream;
}
}
}
