/*
 * Three closures share one dispatch: each binds its call arguments to the m5224 slot and inspects
 * that expression's head. If the head is an m5258 term with exactly two arguments, the first is
 * bound to z15255 and the second to z15241. The closure then forces z15229 twice, on m6436 and
 * then on z16437. It returns z15231 applied to the m5260 result for z15255, paired with a
 * per-class constant. If the expression does not match, a catch-all clause returns Compound.nil,
 * and Globals.FALSE remains the last resort.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Closure whose z15231 call receives the constant m3126 as its second list element.
    /// </summary>
    public class com_ms_win32_JOB_INFO_1_pPrinterName : ClosureAtom
    {
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment _env = null;
            // env here is the closure's own member, the environment given to the base constructor;
            // mmpat matches args against m5224 and yields the environment the dispatch then reads
            // from.
            _env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return m6512(_env, globals);
        }
        public com_ms_win32_JOB_INFO_1_pPrinterName(Environment env) : base(env)
        {
        }
        public Flowable m6512(Environment env, Globals globals)
        {
            // Only the head of the value bound to m5224 is examined, so anything after the first
            // element plays no part in choosing a clause.
            Sexp __expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable __result = null;
            Frame frame = PairFrame.nil;
            // Clauses are tried in order, each against a fresh empty frame, so bindings made by a
            // failed first clause cannot leak into the second.
            if ((__result = m6514(__expression, frame, env, globals)) != KStream.theEmptyStream)
            {
                // The head of the successful result is taken as the frame of new bindings;
                // adjoining it is what lets z16515 find z15255 by lookup.
                env = env.adjoin(((Frame)__result.getHead()));
                return z16515(env, globals);
            }
            else if ((__result = m6516(__expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)__result.getHead()));
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Fallback matcher that ignores the expression and succeeds with the frame unchanged.
        /// </summary>
        public Flowable m6516(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable z16515(Environment env, Globals globals)
        {
            // The z15229 results are dropped; forceAllSolutions drives every solution so the
            // calls' work is completed here, and it runs on m6436 before z16437.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6436).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Builds a two-element list whose first element is m5260 applied to the bound z15255
            // value and whose second is m3126, then returns whatever z15231 yields for it.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m3126.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable m6514(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the expression is not an m5258 term; on
            // success its cdr, the argument list, goes on to z16513.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return z16513(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable z16513(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Arity check: with arguments (a b), z15255 is bound to a and z15241 to b; any other
            // length fails as the empty stream, which sends m6512 on to the fallback.
            if (exp.Length() == 2)
            {
                // Each addBinding result is reassigned to cframe, so the second binding is added
                // to the frame that already holds the first.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same dispatch as the class above; only the constant handed to z15231, z13155, differs.
    /// </summary>
    public class com_ms_win32_JOB_INFO_1_Priority : ClosureAtom
    {
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment _env = null;
            _env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            // z16521 receives the environment produced by matching args against m5224.
            return z16521(_env, globals);
        }
        public com_ms_win32_JOB_INFO_1_Priority(Environment env) : base(env)
        {
        }
        public Flowable z16521(Environment env, Globals globals)
        {
            // As in the first class, only the head of the m5224 value selects the clause.
            Sexp __expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable __result = null;
            Frame frame = PairFrame.nil;
            // On success, the frame from the two-argument match is adjoined before m6524 runs.
            if ((__result = z16523(__expression, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)__result.getHead()));
                return m6524(env, globals);
            }
            else if ((__result = z16525(__expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)__result.getHead()));
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        public Flowable z16525(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m6524(Environment env, Globals globals)
        {
            // Forced for effect and in this order: z15229 on m6436, then on z16437.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6436).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z15231 on the list (m5260 of z15255, z13155).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z13155.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable z16523(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return m6522(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable m6522(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments bind z15255 and z15241; any other count yields the empty
            // stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same dispatch again, with m6534 as the constant passed to z15231.
    /// </summary>
    public class com_ms_win32_JOB_INFO_1_pStatus : ClosureAtom
    {
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment _env = null;
            _env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            // m6530 runs the clause selection on the environment that mmpat built.
            return m6530(_env, globals);
        }
        public com_ms_win32_JOB_INFO_1_pStatus(Environment env) : base(env)
        {
        }
        public Flowable m6530(Environment env, Globals globals)
        {
            Sexp __expression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable __result = null;
            Frame frame = PairFrame.nil;
            // The first clause needs an m5258 head with two arguments; its frame is then adjoined
            // for z16533.
            if ((__result = m6532(__expression, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)__result.getHead()));
                return z16533(env, globals);
            }
            else if ((__result = z16535(__expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)__result.getHead()));
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        public Flowable z16535(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable z16533(Environment env, Globals globals)
        {
            // The two z15229 calls are forced to completion before the final call, their results
            // dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6436).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z16437).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z15231 applied to the list (m5260 of z15255, m6534).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6534.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable m6532(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the functor check means the head is not an m5258 term, so the empty
            // stream signals no match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null)
                return z16531(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable z16531(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For arguments (a b), z15255 gets a and z15241 gets b; a count other than two fails
            // here.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }

}
