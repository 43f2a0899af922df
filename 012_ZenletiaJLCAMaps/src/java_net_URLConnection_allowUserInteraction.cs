/*
 * Rewrites uses of the mapped allowUserInteraction member by matching the head of the m67056
 * binding against three rules in order. Both pattern rules check a functor with
 * WfeHelper.wfeFunctorCheckExpression, then walk the argument list, adding bindings to a frame.
 * Each returns that frame on success, or KStream.theEmptyStream on failure. The nested z168069
 * rule matches its first argument and then resumes through flatmap and the call override, which
 * finishes the match on the remaining arguments. Either pattern rule yields the value bound to
 * m67060. The last rule accepts anything and yields an empty list.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps {
public class java_net_URLConnection_allowUserInteraction : ClosureAtom {
public java_net_URLConnection_allowUserInteraction(Environment env) : base(env){}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment matchEnv=null;
matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056,args,env);
return z170319(matchEnv,globals);
}//apply

public Flowable z170319(Environment env,Globals globals) {
Sexp ___target=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
Flowable t;Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The bare m67158 form is tried before the z168069 wrapper, and the catch-all z170327 comes last,
// so it only sees targets both patterns reject.
if((t=z170321(___target,cframe,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)t.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);
}
else if((t=m70326(___target,cframe,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)t.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);
}
else if((t=z170327(___target,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)t.getHead());
return Compound.nil;
}
return Globals.FALSE;
}//z170319
public Flowable z170327(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}//z170327
public Flowable m70326(Sexp exp,Frame cframe,Environment env,Globals globals) {
// wfeFunctorCheckExpression gives back the expression when its functor is z168069 and null
// otherwise. The argument list after the functor goes to z170325.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z168069))!=null)return z170325(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}//m70326
public Flowable z170325(Compound exp,Frame cframe,Environment env,Globals globals) {
// Only the first argument is matched here, through m70324. flatmap sends each frame it yields to
// call with label 0. The remaining arguments, env and globals travel along as the packed state.
if(exp!=Compound.nil)return m70324(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
return KStream.theEmptyStream;
}//z170325
public Flowable m70322(Compound exp,Frame cframe,Environment env,Globals globals) {
// Exactly one argument may remain. For z168069(m67158(a, b), c) the rest is (c), so m68066 is
// bound to c on top of the a and b bindings. A rest of () or (c d) returns the empty stream.
if(exp!=Compound.nil&&exp.cdr==Compound.nil){
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m68066,(Flowable)exp.car));
return cframe;
}
return KStream.theEmptyStream;
}//m70322
public Flowable m70324(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158))!=null)return z170323(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}//m70324
public Flowable z170323(Compound exp,Frame cframe,Environment env,Globals globals) {
// Needs exactly two arguments. m67158(a, b) binds z167155 to a, then z167075 to b; m67158(a) or
// m67158(a, b, c) fails with no bindings.
if(exp.Length()==2){
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}//z170323
public Flowable z170321(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158))!=null)return m70320(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}//z170321
public Flowable m70320(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp.Length()==2){
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}//m70320
/// <summary>
/// This is the continuation used by flatmap. state holds the remaining argument list, env and
/// globals in that order, and arg is the frame produced by m70324. Any label other than 0 returns
/// null.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable result=null;
switch(label) {
case 0:
result=m70322((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
}
return result;
}

}//java_net_URLConnection_allowUserInteraction
}//Zenletia.JLCA.Maps
