/*
 * Acts as a callable rule that matches its arguments against the xxxx.m8 pattern and checks the
 * first matched value for the xxxx.m232 functor with exactly one argument. On a match, a nested
 * chain of environment functions builds the result. Matching yields a Frame of bindings, and
 * Dispatch adjoins that Frame to the environment before ApplyRule reads from it. When the rule
 * does not match, MatchFallback decides between returning Compound.nil and Globals.FALSE.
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

    public class com_ms_win32_PUNCTUATION_PUNCTUATION : ClosureAtom
    {
        public com_ms_win32_PUNCTUATION_PUNCTUATION(Environment env)
                : base(env)
        { }

        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchedEnv = null;
            // The returned environment has xxxx.m8 bound to the incoming arguments, and Dispatch
            // reads that binding back, so this match must run first.
            matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return Dispatch(matchedEnv, globals);
        }

        public Flowable Dispatch(Environment env, Globals globals)
        {
            // Only the head of the m8 binding is examined, and any further solutions in that
            // stream are ignored.
            Sexp argument = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            
            Flowable tmp3 = null;
            Frame frame = PairFrame.nil;
            
            // A non-empty result is the Frame built by BindArguments; adjoining it is what lets
            // ApplyRule find z127 through lookupVariable.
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
        /// Accepts any expression by returning the frame it receives, which is PairFrame.nil from
        /// Dispatch. Whether Dispatch then returns Compound.nil or falls through to Globals.FALSE
        /// depends on that frame comparing unequal to KStream.theEmptyStream.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable ApplyRule(Environment env, Globals globals)
        {
            // This call is evaluated only for its effect: z113 is applied to a one-element list
            // holding z13591, forceAllSolutions drives every solution, and the result is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13591).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Read from the inside out: m18 is called with no arguments and its result goes to
            // z117. That result is paired with the constant xxxxx.m3592 and passed to m16. The m16
            // result is paired with the no-argument result of m236 and passed to z1235, and that
            // result alone goes to m234, whose stream is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3592).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        public Flowable MatchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields the compound when its functor is xxxx.m232 and null
            // otherwise; taking the cdr drops the functor, so only the arguments reach
            // BindArguments.
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
                return BindArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        	// Exactly one argument is accepted: for (x), z127 is bound to x, while () or (x y)
        	// yields the empty stream, which makes Dispatch try the fallback.
        	if(exp != Compound.nil && exp.cdr == Compound.nil)
        	{
        		cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
        		return cframe;
        	}
        	
            return KStream.theEmptyStream;
        }
    }
}
