/*
 * Matches its argument against a functor check with exactly two operands. On a match it binds the
 * two operands and returns the result of a two-call chain. Otherwise it falls to a clause that
 * accepts any subject and returns Compound.nil. apply stores the arguments under m12756, m17516
 * picks the clause, and m17518 with z117517 builds the bindings that z117519 reads.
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
public  class  com_ms_win32_MIDIOUTCAPS_wVoices : ClosureAtom {
public com_ms_win32_MIDIOUTCAPS_wVoices(Environment env): base(env){}
public override   Flowable  apply(Compound args,Flowable exp,Globals globals) {

Environment env1 = null;
env1=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,env);
return m17516(env1,globals);
}   
 

public Flowable  m17516(Environment  env,Globals globals ) {
 
 Sexp  subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756 ).getHead();
Flowable  binding1 = null;
Frame frame1 = PairFrame.nil;


// A non-empty stream means a match; its head is the binding frame that z117519 looks up.
if (!(((binding1 = m17518(subject, frame1, env, globals)) == KStream.theEmptyStream))) {

env = env.adjoin((Frame)binding1.getHead());
return z117519(env,globals);


}
// z117521 returns the frame it gets, so any subject matches here.
if ((( binding1=z117521(subject, PairFrame.nil, env, globals)) == KStream.theEmptyStream) != true) {

env = env.adjoin((Frame)binding1.getHead());
return Compound.nil;
}


return Globals.FALSE;
}

 public Flowable z117521(Sexp expr,Frame cframe,Environment env,Globals globals) {
return cframe;
}

          public Flowable z117519(Environment env,Globals globals) {
// The first call's value is discarded, and forceAllSolutions evaluates it fully before the second
// call is built. The second call applies z112763 to two items: z112779 applied to the z112773
// operand, then the constant m17520.
env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117425).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).forceAllSolutions();
return  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc,(Compound)Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17520).cross(Compound.consFunc,(Compound)Compound.nil)),null,globals);
}




public Flowable m17518(Sexp exp,Frame cframe,Environment env,Globals globals) {


// A null check result means no match; otherwise the returned compound's cdr is the operand list.
if (!(((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) == null))) {
return z117517(((Compound)exp).cdr,cframe,env,globals);
}
 
return KStream.theEmptyStream;

}

 public Flowable z117517(Compound exp,Frame cframe,Environment env,Globals globals) {

// Operands (a b) bind z112773 to a and m12774 to b; any other count yields the empty stream.
if (exp.Length() ==  2  ) {
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,(Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,(Flowable)exp.car));
exp = exp.cdr;return cframe;
}
return KStream.theEmptyStream;
  
}




}





}
