/*
 * Rewrites a call form whose functor takes exactly two arguments. apply binds the incoming
 * arguments, and EvaluateRules examines the bound expression. When MatchFunctorPattern and
 * BindArguments produce a frame, it is adjoined to the environment so that ApplyRewrite can fetch
 * the arguments by name. Otherwise the fallback rule is tried, and it returns the empty list.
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
    
    public class com_ms_win32_MMIOINFO_pchNext : ClosureAtom
	{
        public com_ms_win32_MMIOINFO_pchNext(Environment env) : 
                base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchedEnv = null;
			// mmpat matches the arguments against the parameter pattern z118155 and gives the
			// closure environment extended with the resulting bindings.
			matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return this.EvaluateRules(matchedEnv, globals);
		}
		
		public Flowable EvaluateRules(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// A result other than the shared empty stream signals a match, and its head is the
			// frame of argument bindings.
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
				// This step runs before the rewrite: the m18160 function is applied to a
				// one-element list of the m18484 value. forceAllSolutions makes its whole
				// evaluation happen now, and its value is thrown away.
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
                // The m18172 value alone is passed to m18178, and that result is consed onto a
                // list of the constant z118631. So for an argument a where m18178 gives r, m18162
                // is applied to (r z118631).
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
                    (InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118631)
                     .cross(
                    (InternalFunction) Compound.consFunc, 
                    (Flowable) Compound.nil)), 
                    (Flowable) null, 
                    globals);
		}
		
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            // The check returns the compound if its functor matches m18176, and null otherwise;
            // cdr strips the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
                return (BindArguments(((Compound)exp).cdr, cframe, env, globals));
            else
				return KStream.theEmptyStream;
		}

        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
				// For (f a b), m18172 binds a and z118173 binds b; any other number of arguments
				// returns the empty stream.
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
