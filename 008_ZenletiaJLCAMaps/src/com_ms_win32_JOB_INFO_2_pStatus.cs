/*
 * Maps an expression with functor m5258 and exactly two operands to a z15231 call built from its
 * first operand and the constant xxxxx.m6534. apply matches the call's args against m5224, and
 * EvaluateArguments checks the head of that value through MatchPattern and BindArguments. These
 * two bind the operands to z15255 and z15241 in a frame starting from PairFrame.nil. BuildMapping
 * uses the environment extended by that frame, after two z15229 calls forced for their effects.
 * When the match fails, the default branch or Globals.FALSE is returned.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    public  class  com_ms_win32_JOB_INFO_2_pStatus : ClosureAtom
    {
    
    	public com_ms_win32_JOB_INFO_2_pStatus(Environment env) : 
    			base(env)
    	{
    	}
    	
    	public override Flowable apply(Compound args, Flowable exp, Globals globals)
    	{
    		Environment _env = null;
    		// mmpat's environment is the only place EvaluateArguments finds m5224, so it is passed
    		// on instead of the closure's own env.
    		_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
    		return this.EvaluateArguments(_env, globals);
    	}
    	public Flowable EvaluateArguments(Environment env, Globals globals)
    	{
    		Sexp ___arg2 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
    		Flowable result = null;
    		Frame cframe = PairFrame.nil;
    		// When the match fails, the second branch restarts from a fresh PairFrame.nil, so no
    		// partial bindings carry over.
    		if ((result = this.MatchPattern(___arg2, cframe, env, globals)) != KStream.theEmptyStream)
    		{
    			env = env.adjoin((Frame) result.getHead());
    			return this.BuildMapping(env, globals);
    		}
    		else if ((result = this.MatchDefault(___arg2, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    		{
    			// Only Compound.nil is returned on this branch. The adjoined frame does not reach
    			// the result.
    			env = env.adjoin((Frame) result.getHead());
    			return Compound.nil;
    		}
    		else return Globals.FALSE;
    	}
    	public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    	{
    		return cframe;
    	}
    	public Flowable BuildMapping(Environment env, Globals globals)
    	{
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross(Compound.consFunc, Compound.nil) as Flowable, null, globals).forceAllSolutions();
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil) as Flowable, null, globals).forceAllSolutions();
    		// xxxxx.m6534 is the trailing argument to z15231, after the value that m5260 gives for
    		// z15255.
    		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil) as Flowable, null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6534).cross(Compound.consFunc, Compound.nil)) as Flowable, null, globals);
    	}
    	public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    	{
    		// wfeFunctorCheckExpression returns the checked expression or null. Its cdr holds the
    		// two operands.
    		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return this.BindArguments(((Compound) exp).cdr, cframe, env, globals);
    		else return KStream.theEmptyStream;
    	}
    	public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		if (exp.Length() == 2)
    		{
    			// The first operand goes to z15255, which BuildMapping reads, and the second to
    			// z15241.
    			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, exp.car));
    			exp = exp.cdr;
    			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
    			exp = exp.cdr;
    			return cframe;
    		}
    		else return KStream.theEmptyStream;
    	}
    }
}
