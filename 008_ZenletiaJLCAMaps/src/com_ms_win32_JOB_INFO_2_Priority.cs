/*
 * Rewrites one expression whose functor is m5258 and which has exactly two operands. apply binds
 * the call's args to m5224, EvaluateArguments takes the head of that binding, and MatchPattern
 * checks its functor and passes the operands to BindArguments, which binds z15255 and z15241 in a
 * new frame. On a match, BuildMapping runs in the extended environment and builds the result from
 * the first operand and the constant xxxxx.z13155. Otherwise the result comes from the default
 * branch or is Globals.FALSE.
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
    public  class  com_ms_win32_JOB_INFO_2_Priority : ClosureAtom
    {
    
    	public com_ms_win32_JOB_INFO_2_Priority(Environment env) : 
    			base(env)
    	{
    	}
    	
    	public override Flowable apply(Compound args, Flowable exp, Globals globals)
    	{
    		Environment _env = null;
    		// EvaluateArguments looks up m5224 in the environment returned here, so this binding
    		// must come first.
    		_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
    		return this.EvaluateArguments(_env, globals);
    	}
    	public Flowable EvaluateArguments(Environment env, Globals globals)
    	{
    		Sexp ___arg1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
    		Flowable result = null;
    		Frame cframe = PairFrame.nil;
    		// Matching starts from the empty PairFrame.nil. A miss is the KStream.theEmptyStream
    		// instance, compared by reference.
    		if ((result = this.MatchPattern(___arg1, cframe, env, globals)) != KStream.theEmptyStream)
    		{
    			env = env.adjoin((Frame) result.getHead());
    			return this.BuildMapping(env, globals);
    		}
    		else if ((result = this.MatchDefault(___arg1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
    		{
    			env = env.adjoin((Frame) result.getHead());
    			return Compound.nil;
    		}
    		else return Globals.FALSE;
    	}
    	/// <summary>
    	/// The frame passed in is returned unchanged. Whenever PairFrame.nil is not theEmptyStream,
    	/// the caller's default branch yields Compound.nil.
    	/// </summary>
    	public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
    	{
    		return cframe;
    	}
    	public Flowable BuildMapping(Environment env, Globals globals)
    	{
    		// The results are dropped, and forceAllSolutions runs each z15229 call to completion,
    		// first for m6582 and then for z16437.
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6582).cross(Compound.consFunc, Compound.nil) as Flowable, null, globals).forceAllSolutions();
    		env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil) as Flowable, null, globals).forceAllSolutions();
    		// z15255 holds the first operand. m5260 is applied to it, and that value and
    		// xxxxx.z13155 are the two items passed to z15231.
    		return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil) as Flowable, null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z13155).cross(Compound.consFunc, Compound.nil)) as Flowable, null, globals);
    	}
    	public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    	{
    		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return this.BindArguments(((Compound) exp).cdr, cframe, env, globals);
    		else return KStream.theEmptyStream;
    	}
    	public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    	{
    		// For example, operands (a b) bind z15255 to a and z15241 to b, while (a) or (a b c)
    		// give the empty stream.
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
