/*
 * Binds the argument list to m12756 and, because MatchAny returns its frame without checking the
 * expression, proceeds to ApplyMatchRule with no new bindings. That rule first evaluates z112761
 * on the value of m16638 for its effects. It then returns z112763 applied to m12764's result, with
 * the constant z116639 second.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MEASUREITEMSTRUCT: ClosureAtom
    {
    		
    		
    	public com_ms_win32_MEASUREITEMSTRUCT(Environment env):base(env)
    	{
    	}
    	
    	public override Flowable apply(Compound args, Flowable exp, Globals globals) 
    	{
    		var envirlocal__0 = env;
    		envirlocal__0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
    		return EvaluateRules(envirlocal__0, globals);
    	}
    	public Flowable EvaluateRules(Environment env, Globals globals)
    	{
    		// Only the head of the bound value is passed to the matchers.
    		var tlocal__0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
    		Flowable solutionlocal__1 = null;
    		if((solutionlocal__1 = MatchAny(tlocal__0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    		{
    			env = env.adjoin((Frame)solutionlocal__1.getHead());
    			return ApplyMatchRule(env, globals);
    		}
    		else 
    		if((solutionlocal__1 = MatchDefault(tlocal__0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    		{
    			env = env.adjoin((Frame)solutionlocal__1.getHead());
    			return Compound.nil;
    		}
    		else
    		return Globals.FALSE;
    	}
    	public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    	{
    		return cframe;
    	}
    	public Flowable ApplyMatchRule(Environment env, Globals globals)
    	{
    		
    		
    		
    		
    		
    		
    		
    		// The result is discarded; forceAllSolutions completes the call before the returned
    		// value is built.
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761
    		).apply(
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m16638
    		).cross
    		(Compound.consFunc,Compound.nil
    		),null,
    		globals).forceAllSolutions();
    		
    		// z112765 takes no arguments, and its result is the sole argument to m12764. That
    		// result heads the two-element argument list of z112763, with z116639 second.
    		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763
    		).apply(
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764
    		).apply(
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765
    		).apply(Compound.nil,null,
    		globals).cross
    		(Compound.consFunc,Compound.nil
    		),null,
    		globals).cross
    		(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z116639
    		.cross
    		(Compound.consFunc,Compound.nil)),null,
    		globals);
    		
    	}
    	/// <summary>
    	/// Ignores expr and returns the given frame unchanged, so no variable is bound and no value
    	/// is rejected here.
    	/// </summary>
    	public Flowable MatchAny(Sexp expr,Frame cframe, Environment env, Globals globals)
    	{
    		return cframe;
    	}
    }
}
