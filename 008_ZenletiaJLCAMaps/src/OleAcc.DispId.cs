/*
 * Three closure atoms work the same way and differ only in the constant passed on the last call of
 * their body method. Each takes an argument list, binds it against the pattern xxxx.z118155, and
 * matches the head of the bound value against two clauses in order. The first clause needs a
 * compound that passes WfeHelper.wfeFunctorCheckExpression for functor xxxx.m18176 and has exactly
 * two arguments. On a match, the resulting frame is adjoined and the body method makes a fixed
 * sequence of calls on environment values. Otherwise a fallback clause decides between
 * Compound.nil and Globals.FALSE.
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
    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
    using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

    /// <summary>
    /// z122365 tries the clauses in order, and a two-argument match leads to m22368, whose last
    /// call passes xxxxx.z122369.
    /// </summary>
    public class com_ms_win32_oleacc_DISPID_ACC_DEFAULTACTION : ClosureAtom
    {
        /// <summary>
        /// The environment goes to the base class, and apply later matches arguments against that
        /// env.
        /// </summary>
        public com_ms_win32_oleacc_DISPID_ACC_DEFAULTACTION(Environment env)
            : base(env)
        {

        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_4 = null;
            // mmpat binds args to the pattern xxxx.z118155 in a new environment, so the clause
            // methods read the arguments back with lookupVariable rather than from args.
            env_4 = MUtils.mmpat(xxxx.z118155, args, env);
            return this.z122365(env_4, globals);

        }

        public Flowable z122365(Environment env, Globals globals)
        {
            // Both clauses match only the head of the value bound to xxxx.z118155.
            Sexp exp = env.lookupVariable(xxxx.z118155).getHead();
            Flowable ret = null;
            Frame cframe = PairFrame.nil;
            // Each clause returns either a frame or KStream.theEmptyStream, and the branch taken
            // depends on which of the two comes back.
            if ((ret = this.z122367(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The clause's bindings, including xxxx.m18172 that m22368 reads, are visible only
                // in the adjoined env, so the body must run on it.
                env = env.adjoin((Frame)ret.getHead());
                return this.m22368(env, globals);
            }
            else
            {
                // The fallback gets a fresh PairFrame.nil and returns it unchanged, so the choice
                // between Compound.nil and Globals.FALSE rests on how that value compares with
                // KStream.theEmptyStream.
                if ((ret = this.m22370(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)ret.getHead());
                    return Compound.nil;
                }
                else
                    return Globals.FALSE;
            }
        }
        /// <summary>
        /// It ignores expr, env and globals and only hands back the frame it was given.
        /// </summary>
        public Flowable m22370(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;

        }
        public Flowable m22368(Environment env, Globals globals)
        {
            // These two calls are forced with forceAllSolutions and their results are discarded,
            // so they run for their effects, in this order, before the final call. xxxx.m18160
            // receives the value of xxxx.m22328, and xxxx.m21538 receives the first argument bound
            // by m22366.
            env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.m21538).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is xxxx.m18162 applied to a list built with cross and Compound.consFunc.
            // That list holds xxxx.z118163 applied to the result of calling xxxx.m18164 with
            // Compound.nil, followed by the constant xxxxx.z122369.
            return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z122369.cross(Compound.consFunc, Compound.nil)), null, globals);

        }
        public Flowable z122367(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp fails the check for functor
            // xxxx.m18176. Otherwise its cdr, the argument part, goes to m22366.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null)
                return this.m22366(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable m22366(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For (a b), xxxx.m18172 is bound to a and
            // xxxx.z118173 to b. Both (a) and (a b c) give the empty stream, so z122365 moves on
            // to the fallback clause.
            if (exp.Length() == 2)
            {
                // z122365 supplies cframe as PairFrame.nil, so the frame ends up holding only
                // these two bindings.
                cframe = cframe.addBinding(new Binding(xxxx.m18172, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z118173, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;

        }
    }

    /// <summary>
    /// The clause order and matching are the same as in the class above; only the constant
    /// xxxxx.z122379 used in m22378 differs.
    /// </summary>
    public class com_ms_win32_oleacc_DISPID_ACC_DESCRIPTION : ClosureAtom
    {
        public com_ms_win32_oleacc_DISPID_ACC_DESCRIPTION(Environment env)
            : base(env)
        {

        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_4 = null;
            env_4 = MUtils.mmpat(xxxx.z118155, args, env);
            return this.z122375(env_4, globals);

        }

        public Flowable z122375(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(xxxx.z118155).getHead();
            Flowable ret = null;
            Frame cframe = PairFrame.nil;
            // A two-argument match leads to m22378, and any other head falls to m22380.
            if ((ret = this.z122377(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)ret.getHead());
                return this.m22378(env, globals);
            }
            else
            {
                // m22380 returns its PairFrame.nil argument unchanged, so this test rests only on
                // how that value compares with the empty stream.
                if ((ret = this.m22380(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)ret.getHead());
                    return Compound.nil;
                }
                else
                    return Globals.FALSE;
            }
        }
        public Flowable m22380(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;

        }
        public Flowable m22378(Environment env, Globals globals)
        {
            // Forced and discarded for effect; it must run before the next two calls.
            env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.m21538).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // xxxxx.z122379 is the only value that separates this result from its sibling classes.
            return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z122379.cross(Compound.consFunc, Compound.nil)), null, globals);

        }
        public Flowable z122377(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the functor check means the head does not pass the check for
            // xxxx.m18176.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null)
                return this.m22376(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable m22376(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exact length two: the first element binds xxxx.m18172, which m22378 passes on, and
            // the second binds xxxx.z118173.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m18172, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z118173, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;

        }
    }

    /// <summary>
    /// The clause order and matching match the two classes above, with xxxxx.z122389 as the
    /// constant in m22388.
    /// </summary>
    public class com_ms_win32_oleacc_DISPID_ACC_DODEFAULTACTION : ClosureAtom
    {
        public com_ms_win32_oleacc_DISPID_ACC_DODEFAULTACTION(Environment env)
            : base(env)
        {

        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_4 = null;
            env_4 = MUtils.mmpat(xxxx.z118155, args, env);
            return this.z122385(env_4, globals);

        }

        public Flowable z122385(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(xxxx.z118155).getHead();
            Flowable ret = null;
            Frame cframe = PairFrame.nil;
            // Only a head that passes the functor check with exactly two arguments reaches m22388.
            if ((ret = this.z122387(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)ret.getHead());
                return this.m22388(env, globals);
            }
            else
            {
                if ((ret = this.m22390(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)ret.getHead());
                    return Compound.nil;
                }
                else
                    return Globals.FALSE;
            }
        }
        public Flowable m22390(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;

        }
        public Flowable m22388(Environment env, Globals globals)
        {
            // Results are forced and dropped, so only the effects of these calls and their order
            // matter.
            env.lookupVariable(xxxx.m18160).apply(env.lookupVariable(xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.m21538).apply(env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The trailing argument xxxxx.z122389 follows the result of xxxx.z118163 in the list
            // given to xxxx.m18162.
            return env.lookupVariable(xxxx.m18162).apply(env.lookupVariable(xxxx.z118163).apply(env.lookupVariable(xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z122389.cross(Compound.consFunc, Compound.nil)), null, globals);

        }
        public Flowable z122387(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null)
                return this.m22386(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable m22386(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A head with other than two arguments yields the empty stream here and sends z122385
            // to its fallback.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m18172, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z118173, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;

        }
    }

}
