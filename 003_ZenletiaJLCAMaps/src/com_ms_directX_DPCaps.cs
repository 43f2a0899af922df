/*
 * Receives an argument list and, through a clause that accepts the first argument without
 * inspecting it, applies the z149993 function to a one-element list holding the constant
 * xxxxx.z137653. A second clause would yield the empty list, and FALSE is returned if no clause
 * produces a frame.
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
    public class com_ms_directX_DPCaps : ClosureAtom {
//Constructor
public com_ms_directX_DPCaps(Environment env) : base(env){ }

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env = null;
env = (Environment)(MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989, args, this.env));
return z149991(env,globals);
}
 
public Flowable z149991(Environment env,Globals globals) {
Sexp temp1 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989).getHead();
Flowable cframe=null;
Frame cframe_tmp =PairFrame.nil;
// m49992 returns the frame it is given, so this clause succeeds whenever the empty starting frame
// is not itself the empty stream.
if ((cframe = m49992(temp1, PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
  env = env.adjoin((Frame)cframe.getHead());
  // The constant is wrapped with cross and consFunc so the callee gets a proper list (z137653) as
  // its argument list.
  return (Flowable)env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply((((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.z137653).cross(Compound.consFunc, Compound.nil)), null, globals);
}
else if ((cframe = m49994(temp1, PairFrame.nil,env,globals)) != KStream.theEmptyStream)
{
  env = env.adjoin((Frame)cframe.getHead());
  return (Flowable)Compound.nil;
}
else
 return Globals.FALSE;
}
 
 public Flowable m49994(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
}
 
 public Flowable m49992(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
}
    }
}
