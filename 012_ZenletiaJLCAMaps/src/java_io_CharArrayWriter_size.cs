/*
 * Implements a mapping rule as a closure. apply binds the incoming arguments to the m20458
 * pattern, and evaluate takes the head of that binding and tries three matchers in turn. Each
 * matcher returns either a binding frame or KStream.theEmptyStream, and the frame from the first
 * success is adjoined to the environment before any lookup. A z120477 form wrapping a two-part
 * m20474 form returns z120507, a bare z120497 form calls the m20498 closure, and the catch-all
 * yields Compound.nil.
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
public class java_io_CharArrayWriter_size:ClosureAtom{
public java_io_CharArrayWriter_size(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env){
}
/// <summary>
/// Builds the working environment from this.env plus the m20458 binding, then hands off to
/// evaluate; exp is not read.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;
env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458, (Sexp)args, this.env);
return evaluate(env,globals);
}
/// <summary>
/// The order matters: the targeted form is tried before the no-argument form, and matchAny comes
/// last, so a later matcher runs only when the earlier ones returned theEmptyStream.
/// </summary>
public Flowable evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
Sexp txt=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
Flowable res=null;
Frame mframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if((res=matchTargetedCall(txt,mframe,env,globals))!=KStream.theEmptyStream) {
// Adjoining the frame makes m20470 and z120471 visible to the z120507 lookup that follows.
env=env.adjoin(((Frame)(res.getHead())));
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
}
else if((res=matchCallWithoutArguments(txt,mframe,env,globals))!=KStream.theEmptyStream) {
env=env.adjoin(((Frame)(res.getHead())));
// The m20498 value is applied as a closure with an empty argument list and a null expression, and
// its result is returned as is.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply(Compound.nil,null,globals);;
}
else if((res=matchAny(txt,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
env=env.adjoin(((Frame)(res.getHead())));
return Compound.nil;;
}
else return Globals.FALSE;
}
/// <summary>
/// This is the catch-all case: it accepts any expression and returns the frame it was given
/// unchanged.
/// </summary>
public Flowable matchAny(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
return cframe;
}
public Flowable matchCallWithoutArguments(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals){
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497))!=null) return matchNoArguments(((Compound)(exp)).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
/// <summary>
/// Succeeds only for an empty argument tail, so a z120497 form with any argument is rejected.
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
/// Exactly one element is required: (x) passes, while () and (x y) return theEmptyStream.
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
/// Binds by position: for (a b), m20470 gets a and z120471 gets b; lengths other than two, such as
/// 0 or 3, fail.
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
