/*
 * Rewrites a functor form that takes exactly two arguments. apply binds the raw arguments, and
 * EvaluateRules inspects the bound expression. The frame from MatchFunctorPattern and
 * BindArguments is adjoined to the environment, and ApplyRewrite then looks those bindings up by
 * name. An expression that fails the functor rule falls to a rule that yields the empty list.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    public class com_ms_win32_MMIOINFO_pchEndWrite : ClosureAtom
	{
        public com_ms_win32_MMIOINFO_pchEndWrite(Environment env) : 
                base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = null;
			// mmpat matches the incoming argument list against the pattern z118155 and returns the
			// closure environment extended with those bindings.
			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return this.EvaluateRules(matchedEnv, globals);
		}
		
		public Flowable EvaluateRules(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// A match is anything but the shared empty stream, and the head of the result is the
			// binding frame from BindArguments.
			if ((result = this.MatchFunctorPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
                return (ApplyRewrite(env, globals));
            }
			else if ((result = this.MatchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
                return Compound.nil;
            }
			else
				return Globals.FALSE;
		}

        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
				return cframe;
		}

        public Flowable ApplyRewrite(Environment env, Globals globals)
		{
				// The function bound to m18160 is called first with a one-element list of the
				// m18484 value. forceAllSolutions evaluates it completely before the rewrite
				// below, and the value it returns is discarded.
				env.lookupVariable(
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160)
                    .apply(
                   env.lookupVariable(
                   pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18484)
                    .cross(
                    (InternalFunction) Compound.consFunc, 
                   (Flowable) Compound.nil), 
                   (Flowable) null, 
                    globals)
                    .forceAllSolutions();
                // The value bound to m18172 is passed alone to m18178, and the result is consed
                // onto a list of the constant z118621. So for an argument a where m18178 gives r,
                // m18162 receives (r z118621).
                return env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162)
                    .apply(
                    env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178)
                    .apply(
                    env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172)
                    .cross(
                    (InternalFunction) Compound.consFunc, 
                    (Flowable) Compound.nil), 
                    (Flowable) null, 
                    globals)
                    .cross(
                    (InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118621)
                     .cross(
                    (InternalFunction) Compound.consFunc, 
                    (Flowable) Compound.nil)), 
                    (Flowable) null, 
                    globals);
		}
		
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            // The check yields the compound when its functor matches m18176, or null otherwise,
            // and cdr keeps only the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
                return (BindArguments(((Compound)exp).cdr, cframe, env, globals));
            else
				return KStream.theEmptyStream;
		}

        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
				// For (f a b), m18172 binds a and z118173 binds b; one, three or more arguments
				// return the empty stream.
				if (exp.Length() == 2)
				{
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car));
					exp = exp.cdr;
                    return (cframe);
                }
				else
					return KStream.theEmptyStream;
		}
	}
}
