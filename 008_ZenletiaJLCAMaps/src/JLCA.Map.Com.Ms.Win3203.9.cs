/*
 * Two closure atoms that each match one argument expression against a shared functor pattern and,
 * on success, run a fixed rule. apply binds the incoming args to the pattern variable z118155 on
 * top of the closure's captured environment. Evaluate takes the head of that variable and tries
 * MatchFunctor, which accepts only a two-argument form and binds its arguments to m18172 and
 * z118173. On a match the new frame is adjoined and EvaluateRule runs; otherwise MatchDefault is
 * tried, and Globals.FALSE is the last resort. The two classes differ only in the constant passed
 * in the final call of EvaluateRule.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;


    /// <summary>
    /// Closure whose EvaluateRule ends with the constant xxxxx.m19346; its matching logic is
    /// identical to com_ms_win32_NMTVDISPINFO_T_item below.
    /// </summary>
    public class com_ms_win32_NMTVDISPINFO_T_hdr : ClosureAtom
    {
        public com_ms_win32_NMTVDISPINFO_T_hdr(Environment env) : base(env)
        {
        }
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Binds the caller's args to z118155, starting from this.env, so that Evaluate can
            // read them back from the resulting environment.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return Evaluate(env, globals);
        }
        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched; any further elements of that value are
            // not examined here.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable newBindings = null;
            Frame init = PairFrame.nil;
            // Each matcher signals failure by returning the KStream.theEmptyStream singleton, so
            // the check is a reference comparison. On success the head of the result is cast to
            // Frame before being adjoined.
            if ((newBindings = MatchFunctor(expr, init, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) newBindings.getHead()) ;
                return EvaluateRule(env, globals);
            }
            else if ((newBindings = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) newBindings.getHead()) ;
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Returns the frame it is given, which is PairFrame.nil when called from Evaluate.
        /// </summary>
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable EvaluateRule(Environment env, Globals globals)
        {
            // This line and the next two call m18160 for their side effects. Each call receives
            // one variable's value consed onto nil as a one-element argument list.
            // forceAllSolutions drains every solution and the results are discarded, so the three
            // calls complete in order before the return value is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120911).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20764).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Result is m18162 applied to a two-element list. The first element is m18178 applied
            // to the value bound to m18172, which is the first matched argument; the second is the
            // constant xxxxx.m19346.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19346).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp does not carry functor m18176;
            // otherwise the cdr of its result is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return BindArguments(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For example, (f a b) binds m18172 to a and
            // z118173 to b, while (f a) or (f a b c) yields the empty stream.
            if (exp.Length() == 2)
            {
                // addBinding returns the extended frame, so cframe is reassigned after each call
                // to keep both bindings.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car)) ;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car)) ;
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same matcher and rule as com_ms_win32_NMTVDISPINFO_T_hdr; only the constant in the final
    /// call of EvaluateRule differs.
    /// </summary>
    public class com_ms_win32_NMTVDISPINFO_T_item : ClosureAtom
    {
        public com_ms_win32_NMTVDISPINFO_T_item(Environment env) : base(env)
        {
        }
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // As in the hdr class, the caller's args become the value of z118155 on top of the
            // captured environment.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return Evaluate(env, globals);
        }
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable newBindings = null;
            Frame init = PairFrame.nil;
            // A functor match runs the rule; otherwise control falls back to MatchDefault and then
            // to Globals.FALSE.
            if ((newBindings = MatchFunctor(expr, init, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) newBindings.getHead()) ;
                return EvaluateRule(env, globals);
            }
            else if ((newBindings = MatchDefault(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) newBindings.getHead()) ;
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable EvaluateRule(Environment env, Globals globals)
        {
            // The same three side-effect calls to m18160 as in the hdr class, run in the same
            // order with their results discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120911).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20764).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns m18162 applied to m18178's result for the first matched argument, paired
            // with the constant xxxxx.z120157 instead of m19346.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z120157).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Checks the same functor m18176 as the hdr class, so both closures accept the same
            // expression shape.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return BindArguments(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any argument count other than two fails the match and makes Evaluate try
            // MatchDefault.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car)) ;
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car)) ;
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
