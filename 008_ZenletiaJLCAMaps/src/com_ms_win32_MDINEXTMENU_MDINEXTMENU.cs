/*
 * Binds the argument list to m12756, then tests the head of that value for the functor z112789
 * with exactly one argument. On a match, the argument is bound to m12774 and ApplyMatchRule builds
 * the result from functions looked up in the environment. If the functor does not match, the
 * result is Compound.nil instead. apply must run first, because EvaluateRules reads m12756 from
 * the environment that MUtils.mmpat returns.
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
    public class com_ms_win32_MDINEXTMENU_MDINEXTMENU: ClosureAtom
    {
    		
    		
    	public com_ms_win32_MDINEXTMENU_MDINEXTMENU(Environment env):base(env)
    	{
    	}
    	
    	public override Flowable apply(Compound args, Flowable exp, Globals globals) 
    	{
    		var envirlocal__0 = env;
    		// The environment returned by MUtils.mmpat replaces the captured env for this call
    		// only.
    		envirlocal__0 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
    		return EvaluateRules(envirlocal__0, globals);
    	}
    	public Flowable EvaluateRules(Environment env, Globals globals)
    	{
    		// Only the head of the bound value is matched.
    		var tlocal__0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
    		Flowable solutionlocal__1 = null;
    		Frame cframelocal__6 = PairFrame.nil;
    		// Matching starts from an empty frame, so every binding in a solution comes from
    		// MatchArguments.
    		if((solutionlocal__1 = MatchFunctor(tlocal__0, cframelocal__6, env, globals)) != KStream.theEmptyStream)
    		{
    			// The solution's head is the frame of bindings, and adjoining it makes m12774
    			// visible to ApplyMatchRule.
    			env = env.adjoin((Frame)solutionlocal__1.getHead());
    			return ApplyMatchRule(env, globals);
    		}
    		else 
    		if((solutionlocal__1 = MatchDefault(tlocal__0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    		{
    			env = env.adjoin((Frame)solutionlocal__1.getHead());
    			// When the functor pattern fails, the fallback result is an empty compound, not
    			// FALSE.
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
    		
    		
    		
    		
    		
    		
    		
    		// This call is made only for its effects: forceAllSolutions drives it to completion
    		// and the result is dropped.
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761
    		).apply(
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116589
    		).cross
    		(Compound.consFunc,Compound.nil
    		),null,
    		globals).forceAllSolutions();
    		
    		// The calls run innermost first. z112765 takes no arguments, and its result is the
    		// sole argument to m12764. That result, with the constant m16590 second, forms the
    		// arguments to z112763. That result, with z112793's result second, forms the arguments
    		// to m12792, whose result alone is passed to z112791.
    		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791
    		).apply(
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792
    		).apply(
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763
    		).apply(
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764
    		).apply(
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765
    		).apply(Compound.nil,null,
    		globals).cross
    		(Compound.consFunc,Compound.nil
    		),null,
    		globals).cross
    		(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16590
    		.cross
    		(Compound.consFunc,Compound.nil)),null,
    		globals).cross
    		(Compound.consFunc,
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793
    		).apply(Compound.nil,null,
    		globals).cross
    		(Compound.consFunc,Compound.nil)),null,
    		globals).cross
    		(Compound.consFunc,Compound.nil),null,
    		globals);
    		
    	}
    	public Flowable MatchFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
    	{
    		// A null result means exp lacks the functor; otherwise its cdr is the argument list.
    		if((exp = WfeHelper.wfeFunctorCheckExpression(
    		exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789
    		))!=null)
    		return MatchArguments(((Compound)exp).cdr,cframe,env,globals);else
    		return KStream.theEmptyStream;
    	}
    	public Flowable MatchArguments(Compound exp,Frame cframe, Environment env, Globals globals)
    	{
    		// Exactly one argument is required: (a) binds m12774 to a, while () and (a b) both
    		// give the empty stream.
    		if(exp != Compound.nil && exp.cdr==Compound.nil) {
    			cframe = cframe.addBinding(
    			new Binding
    			(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774
    			,(Flowable)exp.car));
    			return cframe;
    		} else return KStream.theEmptyStream;
    	}
    }
}
