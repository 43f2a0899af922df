/*
 * Matches the arguments bound under xxxx.m8, requires their head to carry the xxxx.m30 functor
 * with exactly two arguments, and on success builds a result from the first argument. Dispatch
 * adjoins the bindings made by BindArguments before ApplyRule runs, so ApplyRule can look up m26.
 * The result is the first argument passed through m32, paired with the constant xxxxx.m3602 and
 * handed to m16.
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

    public class com_ms_win32_PUNCTUATION_iSize : ClosureAtom
    {
        public com_ms_win32_PUNCTUATION_iSize(Environment env)
                : base(env)
        { }

        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchedEnv = null;
            // mmpat binds xxxx.m8 to the argument list in a new environment, and Dispatch relies
            // on that binding being present.
            matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return Dispatch(matchedEnv, globals);
        }

        public Flowable Dispatch(Environment env, Globals globals)
        {
            // Only the first solution of the m8 binding is taken as the expression to match.
            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            
            Flowable tmp3 = null;
            Frame frame = PairFrame.nil;
            
            // Order matters here: the Frame must be adjoined before ApplyRule, or the lookup of
            // m26 there would not see the argument bound in BindArguments.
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
        /// The fallback matches anything by handing back the given frame, so a non-matching call
        /// ends in Compound.nil unless PairFrame.nil equals the empty stream.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable ApplyRule(Environment env, Globals globals)
        {
            // This runs before the result is built and is kept only for its effect: every solution
            // of z113 applied to [z13591] is forced and then discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13591).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The value bound to m26 is wrapped as a one-element list for m32, and that result is
            // consed ahead of xxxxx.m3602 to give m16 a two-element argument list.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3602).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the head is not an m30 compound, and the
            // rule reports no match.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                return BindArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        	// For arguments (a b), m26 is bound to a and z127 to b; any other count, such as (a)
        	// or (a b c), returns the empty stream.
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
