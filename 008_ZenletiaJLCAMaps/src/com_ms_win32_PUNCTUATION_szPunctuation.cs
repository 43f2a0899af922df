/*
 * Matches the arguments bound under xxxx.m8, requires their head to carry the xxxx.m30 functor
 * with exactly two arguments, and on success builds a result from the first argument. The flow is
 * match, then bind, then adjoin, then apply: BindArguments returns a Frame that Dispatch adjoins
 * before ApplyRule looks up m26. ApplyRule passes that argument through m32 and hands the result
 * to m16 together with the constant xxxxx.z13621.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public class com_ms_win32_PUNCTUATION_szPunctuation : ClosureAtom
    {
        public com_ms_win32_PUNCTUATION_szPunctuation(Environment env)
                : base(env)
        { }

        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchedEnv = null;
            // The environment returned here is the one in which Dispatch looks up xxxx.m8, so the
            // match has to come first.
            matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return Dispatch(matchedEnv, globals);
        }

        public Flowable Dispatch(Environment env, Globals globals)
        {
            // The head of the m8 binding is the single expression tested by MatchRule; later
            // solutions are not examined.
            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            
            Flowable tmp3 = null;
            Frame frame = PairFrame.nil;
            
            // The Frame from a successful match must be adjoined before ApplyRule, because
            // ApplyRule reads m26 from the environment.
            if ((tmp3 = MatchRule(argument, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmp3.getHead());
                return ApplyRule(env, globals);
            }
            else if ((tmp3 = MatchFallback(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tmp3.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// The fallback returns its input frame unchanged, so the choice between Compound.nil and
        /// Globals.FALSE rests on how PairFrame.nil compares with KStream.theEmptyStream.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable ApplyRule(Environment env, Globals globals)
        {
            // forceAllSolutions evaluates every solution of z113 applied to a list holding z13591;
            // the resulting stream is not used afterwards.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13591).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The m26 value is given to m32 as a one-element list, and the m32 result is consed in
            // front of the constant xxxxx.z13621 to form the two-element argument list for m16.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13621).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Returning the empty stream when the functor is not m30 is what sends Dispatch to
            // MatchFallback.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                return BindArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        	// Exactly two arguments are required; for (a b), m26 is bound to a and z127 to b, and
        	// any other length yields the empty stream.
        	if(exp.Length() == 2)
        	{
        		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
        		exp = exp.cdr;
        		
        		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
        		exp = exp.cdr;
        		return cframe;
        	}
        	
            return KStream.theEmptyStream;
        }
    }
}
