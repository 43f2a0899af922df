/*
 * Receives an argument list, matches its first element against a compound headed by the z150003
 * functor with one operand, and on success binds that operand to m50000 in an extended
 * environment. It then applies z150005 to the results of calling m50006 and z150007 with no
 * arguments, and passes that result to m50004. The fallback clause yields the empty list, and
 * FALSE comes back when no clause matches.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.Maps {
    public class com_ms_directX_DPCaps_DPCaps : ClosureAtom {
//Constructor
public com_ms_directX_DPCaps_DPCaps(Environment env) : base(env){ }

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env = null;
// Matches the argument list against the z149989 pattern in the closure's captured environment;
// z149999 reads the list back from the resulting environment.
env = (Environment)(MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989, args, this.env));
return z149999(env,globals);
}
 
public Flowable z149999(Environment env,Globals globals) {
Sexp temp2 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989).getHead();
Flowable cframe=null;
Frame cframe_tmp =PairFrame.nil;
// Each clause returns either a frame of new bindings or the empty stream; the first non-empty one
// wins, and its bindings are adjoined before the body runs.
if ((cframe = m50002(temp2, PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
  env = env.adjoin((Frame)cframe.getHead());
  return (Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50004).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150005).apply((env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50006).apply(Compound.nil, null, globals)).cross(Compound.consFunc, (env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150007).apply(Compound.nil, null, globals)).cross(Compound.consFunc, Compound.nil))).cross(Compound.consFunc, Compound.nil)), null, globals);
}
else if ((cframe = m50008(temp2, PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
  env = env.adjoin((Frame)cframe.getHead());
  return (Flowable)Compound.nil;
}
else
 return Globals.FALSE;
}
 
 public Flowable m50008(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
}

 public Flowable m50002(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z150003))!=null)

    return z150001(((Compound)exp).cdr, cframe, env, globals);
else
    return KStream.theEmptyStream;
}
 
 public Flowable z150001(Compound exp, Frame cframe, Environment env, Globals globals) {
// Requires exactly one operand: for (F x), m50000 is bound to x, while (F) or (F x y) yields the
// empty stream and the caller tries the next clause.
if(!(exp == Compound.nil) && exp.cdr == Compound.nil){


  cframe=cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.m50000,(Flowable)exp.car));
  return cframe;
}
else
  return KStream.theEmptyStream;
}
    }
}
