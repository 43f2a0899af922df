/*
 * A closure that matches its arguments against a stored pattern, then either applies a function
 * from its environment to a fixed list, returns an empty list, or returns false. apply does the
 * matching and passes the resulting environment to m51348, which tries two match helpers in order;
 * each helper here returns the frame it is given.
 */
#pragma warning disable 108,162,219
namespace Zenletia.JLCA.Maps{using Zenletia.Kablok.Runtime;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
public class com_ms_directX_IDeviceUpdateCallback : ClosureAtom
{public com_ms_directX_IDeviceUpdateCallback(Environment env):base(env){}
/// <summary>
/// Matching uses the environment captured at construction, so the bindings come from that scope
/// plus whatever the pattern binds from args.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{Environment vars = null;vars = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989, args, env);return m51348(vars, globals);}

/// <summary>
/// A helper's frame is adjoined before any lookup, so its bindings are visible to z149993; cross
/// with consFunc and nil builds the argument list from the constant m28426.
/// </summary>
public Flowable m51348(Environment env, Globals globals){Sexp V__id__358629976 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149989).getHead();Flowable result__358638395 = null;if((object)(result__358638395 = z151349(V__id__358629976, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream){env = env.adjoin((Frame)result__358638395.getHead()); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxx.z149993).apply((((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq.xxxxx.m28426).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);}else if((object)(result__358638395 = m51350(V__id__358629976, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream){env = env.adjoin((Frame)result__358638395.getHead()); return (Compound.nil);}else return Globals.FALSE;}public Flowable m51350(Sexp expr,Frame cframe, Environment env, Globals globals){return cframe;}public Flowable z151349(Sexp expr,Frame cframe, Environment env, Globals globals){return cframe;}}}
