/*
 * Rewrites uses of the mapped connect member. apply matches the arguments against the m67056
 * pattern, and m70332 tries three rules in order on the head of that binding. The first success
 * adjoins its frame to the environment. One rule matches a z167079 form wrapping m67158(a, b) and
 * yields the value bound to m67060. The next matches a z167183 form with no arguments and calls
 * the function bound to m67184. The last accepts anything and yields an empty list; Globals.FALSE
 * is returned only if all three fail.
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
public class java_net_URLConnection_connect : ClosureAtom {
public java_net_URLConnection_connect(Environment env) : base(env){}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment matchEnv=null;
matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056,args,env);
return m70332(matchEnv,globals);
}//apply

public Flowable m70332(Environment env,Globals globals) {
Sexp ___target=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
Flowable t;Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The first rule matches a target such as z167079(m67158(a, b)), reached through m70336, z170335,
// m70334 and z170333.
if((t=m70336(___target,cframe,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)t.getHead());
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67060);
}
else if((t=m70338(___target,cframe,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)t.getHead());
// The second rule needs a z167183 form with an empty argument list. The function bound to m67184
// is then applied to Compound.nil, and its result is returned.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67184).apply(Compound.nil,null,globals);
}
else if((t=z170339(___target,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)t.getHead());
return Compound.nil;
}
return Globals.FALSE;
}//m70332
public Flowable z170339(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}//z170339
public Flowable m70338(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167183))!=null)return z170337(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}//m70338
public Flowable z170337(Compound exp,Frame cframe,Environment env,Globals globals) {
if(exp==Compound.nil)return cframe;
return KStream.theEmptyStream;
}//z170337
public Flowable m70336(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167079))!=null)return z170335(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}//m70336
public Flowable z170335(Compound exp,Frame cframe,Environment env,Globals globals) {
// The argument list must hold exactly one element. With (x), x is passed on to be checked for the
// m67158 functor, while () or (x y) fails before any binding is made.
if(exp!=Compound.nil&&exp.cdr==Compound.nil)return m70334(exp.car,cframe,env,globals);
return KStream.theEmptyStream;
}//z170335
public Flowable m70334(Sexp exp,Frame cframe,Environment env,Globals globals) {
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67158))!=null)return z170333(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}//m70334
public Flowable z170333(Compound exp,Frame cframe,Environment env,Globals globals) {
// Binds z167155 and then z167075 to the two arguments of m67158; any other argument count returns
// the empty stream.
if(exp.Length()==2){
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167155,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.z167075,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}//z170333
}//java_net_URLConnection_connect
}//Zenletia.JLCA.Maps
