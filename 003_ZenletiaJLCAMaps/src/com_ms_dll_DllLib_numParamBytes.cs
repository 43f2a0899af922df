/*
 * Rewrites one matched expression by testing it against three shapes in order and building a new
 * term from the first shape that fits. apply binds the incoming arguments against the m64544
 * pattern. m65556 then takes the head of that binding and hands it to the matchers z165561, m65564
 * and m65566 in turn. Each matcher returns either a Frame of bindings or KStream.theEmptyStream,
 * and a successful frame is adjoined to the environment so the builder code can fetch the bound
 * pieces by name. The first shape is matched in two stages that are linked through flatmap and
 * call.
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
    using Zenletia.Kablok.Runtime.utils;
    /// <summary>
    /// A closure that is applied to an argument list; every function used in the built terms is
    /// fetched by name from the environment at call time.
    /// </summary>
    public class com_ms_dll_DllLib_numParamBytes : ClosureAtom
    {
        public com_ms_dll_DllLib_numParamBytes(Environment env) : base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matched = null;
            // mmpat matches args against the m64544 pattern in the closure's environment, and the
            // environment it returns carries the binding that m65556 reads back.
            matched = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544, args, env);
            return m65556(matched, globals);
        }
        public Flowable m65556(Environment env, Globals globals)
        {
            // getHead takes the first value bound to m64544; this single expression is what all
            // three shapes are tested against.
            Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64544).getHead();
            Flowable tmpFlow = null;
            // cframe is never reassigned here, so each shape is tried starting from the empty
            // frame.
            Frame cframe = PairFrame.nil;
            // First shape: functor z164561 with exactly two arguments, the first of which is an
            // m64576 form with exactly two arguments. For example, z164561(m64576(a, b), c) binds
            // z164573=a, m64556=b and m64626=c.
            if ((tmpFlow = z165561(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame's head makes its bindings visible to the lookupVariable
                // calls in the build below.
                env = env.adjoin((Frame) tmpFlow.getHead());
                // Builds z164563(z164579(m64566(a), m65562), z164565(m64566(c))), where a and c
                // are the values bound to z164573 and m64626; each argument list is assembled with
                // cross and consFunc and ends in Compound.nil.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164563).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164579).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m65562).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164565).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64566).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((tmpFlow = m65564(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) tmpFlow.getHead());
                // Second shape, z164583 with one argument c bound to m64626, builds the
                // five-argument call m64584(FALSE, z164585(m64586(), m64660()), m65562,
                // z164587(z164661(m64662(), z164663(theexecuting of a one-element list holding
                // m64664, and c), m64548(z165565))), z164601()); functions shown with no arguments
                // are applied to Compound.nil.
                return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64584).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164585).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64586).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64660).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.m65562).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164587).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164661).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64662).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164663).apply(MUtils.theexecuting(new Compound((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64664, (Compound) Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64548).apply(((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxxx.z165565).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164601).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            else if ((tmpFlow = m65566(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) tmpFlow.getHead());
                // m65566 accepts any expression, so a head that fits neither shape ends here as an
                // empty list.
                return Compound.nil;
            }
            // Reached only when the m65566 result is the empty stream.
            return Globals.FALSE;
        }
        /// <summary>
        /// Catch-all matcher: it returns the frame it was given without inspecting expr.
        /// </summary>
        public Flowable m65566(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m65564(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields the expression only when its functor is z164583 and
            // null otherwise; cdr then drops the functor so only the arguments are matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164583)) != null)
                return z165563(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable z165563(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument: (c) binds m64626 to c, while () or (c d) gives the
            // empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable z165561(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor test as in m65564, here for z164561.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164561)) != null)
                return m65560(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable m65560(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Matches the first argument as an m64576 form. flatmap then feeds each frame that
                // match yields to call with label 0, which matches the remaining arguments through
                // z165557 using the saved cdr, env and globals.
                return z165559(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
            }
            // An empty argument list cannot hold the m64576 form.
            return KStream.theEmptyStream;
        }
        public Flowable z165557(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The remaining arguments must be exactly one value, which becomes m64626, so the
            // z164561 form needs exactly two arguments in all.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64626, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable z165559(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Checks for functor m64576 before its arguments are read.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64576)) != null)
                return m65558(((Compound) exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable m65558(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires length exactly 2: (a b) binds z164573=a and m64556=b, while (a) or (a b c)
            // gives the empty stream.
            if (exp.Length() == 2)
            {
                Flowable localVarCAR___Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq_xxxx_z164573 = exp.car;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.z164573, (Flowable) localVarCAR___Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq_xxxx_z164573));
                exp = exp.cdr;
                Flowable localVarCAR___Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq_xxxx_m64556 = exp.car;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq.xxxx.m64556, (Flowable) localVarCAR___Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq_xxxx_m64556));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation entry for flatmap. state holds the remaining arguments, environment and
        /// globals packed by m65560, and arg is the frame produced by z165559. Label 0 is the only
        /// case; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable ret = null;
            switch (label)
            {
                case 0: ret = z165557((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
            }
            return ret;
        }
    }
}
