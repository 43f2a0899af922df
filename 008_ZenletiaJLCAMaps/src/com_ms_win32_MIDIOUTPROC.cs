/*
 * Evaluates a fixed call chain for its argument. apply stores the arguments under m12756, and
 * m17526 tries two clauses whose pattern functions, z117527 and z117531, ignore the subject and
 * return the frame they are given. When the first yields a non-empty result, its head is adjoined
 * to the environment. m17528 then runs one call for effect and returns a nested call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps {
public  class  com_ms_win32_MIDIOUTPROC : ClosureAtom {
public com_ms_win32_MIDIOUTPROC(Environment env): base(env){}
public override   Flowable  apply(Compound args,Flowable exp,Globals globals) {

Environment env1 = null;
env1=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return m17526(env1,globals);
}   
 

public Flowable  m17526(Environment  env,Globals globals ) {
 
 Sexp  subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756 ).getHead();
Flowable  binding1 = null;
Frame frame1 = PairFrame.nil;


// A non-empty result counts as a match; its head is adjoined as a frame before m17528 runs.
if ((( binding1=z117527(subject, PairFrame.nil, env, globals)) == KStream.theEmptyStream) != true) {

env = env.adjoin((Frame)binding1.getHead());
return m17528(env,globals);
} 

// The fallback clause also returns its frame unchanged and yields Compound.nil.
if ((( binding1=z117531(subject, PairFrame.nil, env, globals)) == KStream.theEmptyStream) != true) {

env = env.adjoin((Frame)binding1.getHead());
return Compound.nil;
}


return Globals.FALSE;
}

 public Flowable z117531(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}

          public Flowable m17528(Environment env,Globals globals) {
// Its value is discarded, and forceAllSolutions evaluates it fully before the return. The return
// applies z112763 to two items: m12764 applied to z112765's no-argument result, plus the constant
// m17530.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117529).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).forceAllSolutions();
return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Compound)Compound.nil,null,globals).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17530).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals);
}





public Flowable z117527(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}

          
}





}
