/*
 * Binds the call's arguments to z118155. When their head passes the m18176 functor check with
 * exactly two arguments, it binds those to m18172 and z118173 and runs applyRule. applyRule calls
 * m18160 and m21538 for their effects, then returns m18162 applied to values built from z118163,
 * m18164 and the constant z123089. On no match, the result is Compound.nil or Globals.FALSE,
 * depending on what matchFallback returns.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;

using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps {
public class com_ms_win32_oleacc_NAVDIR_UP	: ClosureAtom
{
	public com_ms_win32_oleacc_NAVDIR_UP (Environment env) : base(env) {}
	/// <summary>
	/// The exp parameter is unused; args reach the rule only through the environment built below.
	/// </summary>
	override public Flowable apply(Compound args, Flowable exp, Globals globals) {
	  Environment env = null;
	  // mmpat binds args to z118155 on top of the environment captured at construction, and
	  // evaluate reads that binding back.
	  env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
	  return evaluate(env,globals);
	}
	public Flowable evaluate(Environment env, Globals globals) {
	  Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
	  Flowable match = null;
	  Frame cframe = PairFrame.nil;
	  // Failure is signalled by the KStream.theEmptyStream instance, so this reference comparison
	  // picks between rule and fallback.
	  if ((match = matchRule(exp,cframe,env,globals)) != KStream.theEmptyStream) {
	    env = env.adjoin((Frame) match.getHead());
	    return applyRule(env,globals);
	} if ((match = matchFallback(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
	    env = env.adjoin((Frame) match.getHead());
	    return Compound.nil;
	}
	  return Globals.FALSE;
	}
	/// <summary>
	/// Matches nothing itself; it returns the frame it was given, so the outcome rests on whether
	/// that frame is the empty stream.
	/// </summary>
	public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
	public Flowable applyRule(Environment env, Globals globals) {
	  // forceAllSolutions drains each of these two calls, so their effects happen in this order
	  // before the returned value is built.
	  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
	  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
	  // m18164 is applied first with no arguments, its result goes to z118163, and that result is
	  // paired with z123089 as m18162's arguments; this stream is returned unforced.
	  return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123089.cross(Compound.consFunc,Compound.nil)),null,globals);
	}
	public Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
	  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return bindArguments(((Compound)exp).cdr,cframe,env,globals);
	  return KStream.theEmptyStream;
	}
	public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
	  // When the list after the functor holds two items a and b, a binds to m18172 and b to
	  // z118173; any other count gives the empty stream.
	  if (exp.Length() == 2) {
	    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
	    exp = exp.cdr;
	    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
	    exp = exp.cdr;
	    return cframe;
	  }
	  return KStream.theEmptyStream;
	}
}
}
