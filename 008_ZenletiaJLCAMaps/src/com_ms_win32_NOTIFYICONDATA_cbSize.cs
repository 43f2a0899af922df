/*
 * Implements a rule that matches the value bound to z118155 against a compound with functor m18176
 * and exactly two arguments. It binds those arguments and returns m18162 applied to a transform of
 * the first argument and a constant. As in the sibling rules, m18160 is forced before the result,
 * and a failed match falls back to Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using matcher = Zenletia.Kablok.Runtime.matcher;

// <summary>JLCA Mapping Predicates/Functions.</summary>
namespace Zenletia.JLCA.Maps {
public class com_ms_win32_NOTIFYICONDATA_cbSize:ClosureAtom {
public com_ms_win32_NOTIFYICONDATA_cbSize(Environment env):base(env){}

public override Flowable apply(Compound args,Flowable exp,Globals globals){Environment _r_env=null;
_r_env=matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
return m21218(_r_env,globals);}

/// <summary>
/// The matcher's frame is adjoined to env before z121221 runs; the body's lookup of m18172 depends
/// on that binding.
/// </summary>
public Flowable m21218(Environment env,Globals globals){Sexp head=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable args=null;{Frame _r_frame=PairFrame.nil;
if((args=m21220(head,_r_frame,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)args.getHead());
return z121221(env,globals);}
}
if((args=m21222(head,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)args.getHead());
return Compound.nil;}
return Globals.FALSE;}

public Flowable m21222(Sexp expr,Frame cframe,Environment env,Globals globals){Frame frame=cframe;
return frame;}

/// <summary>
/// The m18160 call runs to completion and its value is ignored. The result is then built from
/// m18172, which holds the first matched argument.
/// </summary>
public Flowable z121221(Environment env,Globals globals){env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121211).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
											((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m1960).cross(Compound.consFunc,Compound.nil) ),null,globals);}

public Flowable m21220(Sexp exp,Frame cframe,Environment env,Globals globals){
// A non-null check result means the functor is m18176; its cdr, the argument list, is then checked
// for length.
if((exp=matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)return z121219(((Compound)exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;}


public Flowable z121219(Compound exp,Frame cframe,Environment env,Globals globals){
// The argument list must have exactly two elements. For (A B), m18172 is bound to A and z118173 to
// B, so the body returns m18162 applied to (m18178 applied to A) and constant m1960. Any other
// length gives the empty stream.
if(exp.Length()==2){cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
exp=exp.cdr;
return cframe;}
else return KStream.theEmptyStream;}
}
}
