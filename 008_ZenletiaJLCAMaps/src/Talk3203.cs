/*
 * Defines three closure atoms that each take one argument and check whether it is a compound
 * headed by the functor in z112777 with exactly two arguments; if so, they rewrite it into a call.
 * apply binds the incoming args against pattern m12756, and Evaluate reads that binding back.
 * MatchAccessor and BindAccessorArguments then build a frame naming the two arguments z112773 and
 * m12774, and RewriteAccessor uses the environment extended with that frame to produce the result.
 * Any other input falls through to MatchAny and yields Compound.nil. The three classes differ only
 * in the xxxxx constant passed as the second element of the final call's argument list.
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

    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
    using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;
    

    /// <summary>
    /// Built over the environment passed to base; apply extends that captured environment rather
    /// than the caller's.
    /// </summary>
    public class com_ms_win32_MAT2_eM21_fract : ClosureAtom
    {
        public com_ms_win32_MAT2_eM21_fract(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment argsEnv = null;
            // MUtils.mmpat matches the call's arguments against the pattern m12756 in this
            // closure's environment, and Evaluate then reads the matched value back under the same
            // name.
            argsEnv = MUtils.mmpat(xxxx.m12756, args, this.env);
            return this.Evaluate(argsEnv, globals);
        }


        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Only the head of the stream bound to m12756 is examined; any further solutions are
            // ignored.
            Sexp value__ = env.lookupVariable(xxxx.m12756).getHead();
            Flowable solution__ = null;
            Frame cframe = PairFrame.nil;
            // The accessor case is tried first. A non-empty stream means the value had the
            // expected functor and exactly two arguments, so (F a b) gives a frame binding z112773
            // to a and m12774 to b.
            if ((solution__ = this.MatchAccessor(value__, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The frame is adjoined so that RewriteAccessor can look up z112773 by name.
                env = env.adjoin((Frame)solution__.getHead());
                return this.RewriteAccessor(env, globals);
            }
            else if ((solution__ = this.MatchAny(value__, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution__.getHead());
                // MatchAny returns the frame it is handed, so this branch catches values the
                // accessor case rejected, such as (F a) with one argument, and the result is the
                // empty list.
                return Compound.nil;
            }
            // Reached only if MatchAny's result compares equal to the empty stream.
            return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all matcher that ignores expr and returns cframe unchanged.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable RewriteAccessor(Environment env, Globals globals)
        {
            // Calls z112761 with a one-element list holding z114535's value and forces every
            // solution, so its effects complete before the result below is built; its own result
            // is discarded.
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z114535).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Applies z112779 to the bound first argument, then calls z112763 with the two-element
            // list of that result and m14586. For (F a b) this is z112763 applied to (z112779(a)
            // m14586).
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m14586.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchAccessor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when the functor test fails; otherwise the
            // returned expression is cast to a compound whose cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)
                return this.BindAccessorArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindAccessorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. A list of any other length, including an empty
            // one, yields the empty stream, so Evaluate falls back to MatchAny.
            if (exp.Length() == 2)
            {
                // Bindings are added in argument order, and each addBinding returns the extended
                // frame, which must be kept in cframe.
                cframe = cframe.addBinding(new Binding(xxxx.z112773, exp.car));

                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(xxxx.m12774, exp.car));

                exp = exp.cdr;

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }


    /// <summary>
    /// Same matching and binding as com_ms_win32_MAT2_eM21_fract; only the constant in
    /// RewriteAccessor differs.
    /// </summary>
    public class com_ms_win32_MAT2_eM21_value : ClosureAtom
    {
        public com_ms_win32_MAT2_eM21_value(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment argsEnv = null;
            argsEnv = MUtils.mmpat(xxxx.m12756, args, this.env);
            return this.Evaluate(argsEnv, globals);
        }


        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp value__ = env.lookupVariable(xxxx.m12756).getHead();
            Flowable solution__ = null;
            Frame cframe = PairFrame.nil;
            if ((solution__ = this.MatchAccessor(value__, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution__.getHead());
                return this.RewriteAccessor(env, globals);
            }
            else if ((solution__ = this.MatchAny(value__, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution__.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable RewriteAccessor(Environment env, Globals globals)
        {
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z114535).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The rewrite is identical except that m14596 is the second element of z112763's
            // argument list.
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m14596.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchAccessor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)
                return this.BindAccessorArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindAccessorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // As in the other classes, only a two-argument call binds z112773 and m12774.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z112773, exp.car));

                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(xxxx.m12774, exp.car));

                exp = exp.cdr;

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }


    /// <summary>
    /// Third variant of the same accessor closure, differing only in its rewrite constant.
    /// </summary>
    public class com_ms_win32_MAT2_eM22_fract : ClosureAtom
    {
        public com_ms_win32_MAT2_eM22_fract(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment argsEnv = null;
            argsEnv = MUtils.mmpat(xxxx.m12756, args, this.env);
            return this.Evaluate(argsEnv, globals);
        }


        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp value__ = env.lookupVariable(xxxx.m12756).getHead();
            Flowable solution__ = null;
            Frame cframe = PairFrame.nil;
            if ((solution__ = this.MatchAccessor(value__, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution__.getHead());
                return this.RewriteAccessor(env, globals);
            }
            else if ((solution__ = this.MatchAny(value__, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution__.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable RewriteAccessor(Environment env, Globals globals)
        {
            env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z114535).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Here m14606 is passed; z112761 is still forced first so its effects precede this
            // call.
            return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m14606.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchAccessor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null)
                return this.BindAccessorArguments(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindAccessorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The length check guards the two cdr steps below, so exp.car is never read past the
            // end of the list.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z112773, exp.car));

                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(xxxx.m12774, exp.car));

                exp = exp.cdr;

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }

}
