/*
 * Rewrites a call to the mapped connection type by rule matching. apply matches the arguments
 * against the m67056 pattern, and m70312 takes the head of that binding as the target. It tries
 * z170313, then m70314, adjoining the frame of the first one that does not return
 * KStream.theEmptyStream. The first rule builds its replacement by calling another function found
 * in the environment. Globals.FALSE is returned when no rule matches.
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
public class java_net_URLConnection : ClosureAtom {
public java_net_URLConnection(Environment env) : base(env){}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Environment matchEnv=null;
matchEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056,args,env);
return m70312(matchEnv,globals);
}//apply

public Flowable m70312(Environment env,Globals globals) {
Sexp ___target=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67056).getHead();
Flowable t;Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// z170313 returns its frame unchanged, so this rule needs nothing from the target's shape.
if((t=z170313(___target,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)t.getHead());
// The function bound to m67068 is applied to the list that z167565.cross yields when given
// Compound.consFunc and Compound.nil; null is passed as the expression argument.
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxx.m67068).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ofu00_nmtq.xxxxx.z167565).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals);
}
else if((t=m70314(___target,PairFrame.nil,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)t.getHead());
return Compound.nil;
}
return Globals.FALSE;
}//m70312
public Flowable m70314(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}//m70314
public Flowable z170313(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}//z170313
}//java_net_URLConnection
}//Zenletia.JLCA.Maps
