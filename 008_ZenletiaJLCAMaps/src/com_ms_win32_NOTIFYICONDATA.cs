/*
 * Implements a rule that reads the value bound to z118155 after matching the arguments, then
 * either calls m18160 and returns an m18162 result, or falls back to Compound.nil or
 * Globals.FALSE. Neither clause inspects the value's shape, so which one runs depends only on the
 * frames they return.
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
public class com_ms_win32_NOTIFYICONDATA:ClosureAtom {
public com_ms_win32_NOTIFYICONDATA(Environment env):base(env){}

public override Flowable apply(Compound args,Flowable exp,Globals globals){Environment _r_env=null;
_r_env=matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
return m21208(_r_env,globals);}

/// <summary>
/// second_spd is the head of the value bound to z118155 by apply. A non-empty clause result has its
/// head frame adjoined to env before the matching body runs.
/// </summary>
public Flowable m21208(Environment env,Globals globals){Sexp second_spd=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
Flowable result=null;{Frame _r_frame=PairFrame.nil;
if((result=z121209(second_spd,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)result.getHead());
return m21210(env,globals);}
}
if((result=z121213(second_spd,PairFrame.nil,env,globals))!=KStream.theEmptyStream){env=env.adjoin((Frame)result.getHead());
return Compound.nil;}
return Globals.FALSE;}

/// <summary>
/// This fallback clause returns the frame it was given unchanged, here PairFrame.nil.
/// </summary>
public Flowable z121213(Sexp expr,Frame cframe,Environment env,Globals globals){Frame frame=cframe;
return frame;}

/// <summary>
/// The m18160 call is forced first and its value dropped. The result is m18162 applied to two
/// arguments: z118163's result on m18164() and the constant m21212.
/// </summary>
public Flowable m21210(Environment env,Globals globals){env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121211).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
																				((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21212).cross(Compound.consFunc,Compound.nil) ),null,globals);
																				}

/// <summary>
/// z121209 does no check and returns its input frame, so whether m21210 runs depends only on how
/// PairFrame.nil compares with KStream.theEmptyStream.
/// </summary>
public Flowable z121209(Sexp expr,Frame cframe,Environment env,Globals globals){Frame frame=cframe;
return frame;}
}
}
