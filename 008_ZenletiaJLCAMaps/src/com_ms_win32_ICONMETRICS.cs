/*
 * Rewrites a call through one pattern rule. apply binds the incoming argument list to the pattern
 * variable m5224, and evaluate takes the head of that binding as the expression. evaluate then
 * tries matchRule and then matchFallback, and on a match adjoins the frame to the environment
 * before running applyRule. Both matchers here return the frame they receive without looking at
 * the expression.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	
public class com_ms_win32_ICONMETRICS : ClosureAtom 
{
	public com_ms_win32_ICONMETRICS(Environment env) : base(env) {}
	/// <summary>
	/// MUtils.mmpat must run first, because it builds the environment that evaluate reads m5224
	/// from.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp,Globals globals)
	{
		Environment evalEnv = null;
		evalEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,env);
		return evaluate(evalEnv,globals);
	}		 
	public Flowable evaluate(Environment env, Globals globals)
	{
		Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
		Flowable cframe = null;
		Frame adjoinframe =  (Frame)PairFrame.nil;
		// A matcher signals failure by returning KStream.theEmptyStream. When both matchers fail,
		// Globals.FALSE is returned.
		if ((cframe = matchRule(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
		{
			// Only the head of the matcher's result is adjoined, so any further solutions it
			// carries are ignored.
			env = env.adjoin((cframe).getHead());
			return applyRule(env,globals);
		}
		else if ((cframe = matchFallback(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((cframe).getHead());
			return Compound.nil;
		}
		else return Globals.FALSE;
	}
	public Flowable matchFallback(Sexp expr,Frame cframe,Environment env, Globals globals)
	{
		return (cframe);
	}
	/// <summary>
	/// The two leading z15229 calls each receive a one-element list built by cross with consFunc
	/// onto nil. forceAllSolutions runs them eagerly before the result is built, and their values
	/// are discarded.
	/// </summary>
	public Flowable applyRule(Environment env, Globals globals)
	{
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16077).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null, globals).forceAllSolutions();
		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6078).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null, globals).forceAllSolutions();
		// The result is z15231 applied to a two-element list: first m5232 applied to the value of
		// z15233 called with no arguments, then the constant z16079.
		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply((Compound) Compound.nil,null, globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),null, globals).cross((InternalFunction) Compound.consFunc,((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16079).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),null, globals);
	}
	public Flowable matchRule(Sexp expr,Frame cframe,Environment env, Globals globals)
	{
		return (cframe);
	}
}
}
