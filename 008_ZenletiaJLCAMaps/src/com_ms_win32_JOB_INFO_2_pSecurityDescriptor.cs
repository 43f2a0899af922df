/*
 * Turns an m5258 expression with two operands into a call to z15231 whose trailing constant is
 * xxxxx.z13165. apply binds the call's args to m5224. EvaluateArguments then tests the head of
 * that value with MatchPattern, which requires functor m5258 and lets BindArguments bind the first
 * operand to z15255 and the second to z15241. On success, BuildMapping first runs two z15229 calls
 * for their effects and then returns the built value. If the pattern fails, the default branch or
 * Globals.FALSE gives the result.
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
    public  class  com_ms_win32_JOB_INFO_2_pSecurityDescriptor : ClosureAtom
    {
    
    	public com_ms_win32_JOB_INFO_2_pSecurityDescriptor(Environment env) : 
    			base(env)
    	{
    	}
    	
    	public override Flowable apply(Compound args, Flowable exp, Globals globals)
    	{
    		Environment _env = null;
    		_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
    		return this.EvaluateArguments(_env, globals);
    	}
    	public Flowable EvaluateArguments(Environment env, Globals globals)
    	{
    		// Only the head of the bound m5224 value is matched. Any further elements are not
    		// examined.
    		Sexp ___arg2 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
    		Flowable result = null;
    		Frame cframe = PairFrame.nil;
    		if ((result = this.MatchPattern(___arg2, cframe, env, globals)) != KStream.theEmptyStream)
    		{
    			// BuildMapping reads z15255 through this adjoined environment, so the adjoin has
    			// to happen before that call.
    			env = env.adjoin((Frame) result.getHead());
    			return this.BuildMapping(env, globals);
    		}
    		else if ((result = this.MatchDefault(___arg2, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    		{
    			env = env.adjoin((Frame) result.getHead());
    			return Compound.nil;
    		}
    		else return Globals.FALSE;
    	}
    	/// <summary>
    	/// The default match accepts any expression and hands back the given frame, here
    	/// PairFrame.nil.
    	/// </summary>
    	public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    	{
    		return cframe;
    	}
    	public Flowable BuildMapping(Environment env, Globals globals)
    	{
    		// Order matters: z15229 runs on m6582, then on z16437, both forced before the value is
    		// built.
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross(Compound.consFunc, Compound.nil) as Flowable, null, globals).forceAllSolutions();
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil) as Flowable, null, globals).forceAllSolutions();
    		// The z15255 operand passes through m5260 before it is paired with xxxxx.z13165 as
    		// z15231's arguments.
    		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil) as Flowable, null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z13165).cross(Compound.consFunc, Compound.nil)) as Flowable, null, globals);
    	}
    	public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    	{
    		// A null result means the functor is not m5258. The cdr skips the functor and keeps
    		// only the operands.
    		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return this.BindArguments(((Compound) exp).cdr, cframe, env, globals);
    		else return KStream.theEmptyStream;
    	}
    	public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		// Any operand count other than two fails the match, so BuildMapping never sees a
    		// missing z15255.
    		if (exp.Length() == 2)
    		{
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
