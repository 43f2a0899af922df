/*
 * Implements a callable closure that binds its argument list against a stored pattern, takes the
 * head of the bound value and picks one of five clauses for it by pattern matching. Each clause
 * matcher grows a binding frame from the empty PairFrame.nil, or returns KStream.theEmptyStream on
 * failure. A guard is then evaluated in the environment extended with that frame, and only frames
 * whose guard is not Globals.FALSE survive. Guards that yield several solutions, and two-step
 * argument matches, resume through call with a numeric label and captured state. The first clause
 * in the if-chain that matches adjoins its frame and runs its body, so clause order decides the
 * winner.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Closure over the environment given to the constructor; apply is the outside entry point,
    /// while call is re-entered by the GenericInternalFunction continuations this class creates.
    /// </summary>
    public class com_ms_fx_FxGraphics_setTextBackgroundColor : ClosureAtom
    {
        public com_ms_fx_FxGraphics_setTextBackgroundColor(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// MUtils.mmpat matches args against the pattern variable m79940 and returns an extended
        /// environment, which z183851 then dispatches on.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newenv = null;
            newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940, args, env);
            return z183851(newenv, globals);
        }

        public Flowable z183851(Environment env, Globals globals)
        {
            // Only the head of the value bound to m79940 is matched; any further elements of that
            // value take no part in choosing a clause.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79940).getHead();
            Flowable matchresult = null;
            // Every clause match below starts from the empty frame, so bindings made by a clause
            // that failed are not carried into the next one.
            Frame cframe = PairFrame.nil;

            // Match clauses

            if ((matchresult = m83860(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // First clause: only the first frame of the match stream is used. Adjoining it
                // makes z180033 and m80008 visible to the body z183861.
                env = env.adjoin((Frame)matchresult.getHead());
                return z183861(env, globals);
            }
            else
                if ((matchresult = z183867(expr, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Second clause: the z180051 shape with the m1978 guard. Its body calls m80052
                    // with an empty argument list.
                    env = env.adjoin((Frame)matchresult.getHead());
                    return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply(Compound.nil, null, globals);
                }
                else
                    if ((matchresult = m83876(expr, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        // Third clause: the same z179973 shape and the same body as the first
                        // clause, but guarded with the constant z1121 instead of m1978.
                        env = env.adjoin((Frame)matchresult.getHead());
                        return z183877(env, globals);
                    }
                    else
                        if ((matchresult = z183883(expr, cframe, env, globals)) != KStream.theEmptyStream)
                        {
                            // Fourth clause: the z180051 shape guarded with z1121, and the same
                            // m80052 body as the second clause.
                            env = env.adjoin((Frame)matchresult.getHead());
                            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80052).apply(Compound.nil, null, globals);
                        }
                        else
                            if ((matchresult = m83884(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                            {
                                // Fallback: m83884 returns the frame it is given unchanged, so
                                // this branch yields Compound.nil whenever that empty frame
                                // differs from KStream.theEmptyStream; otherwise the result is
                                // Globals.FALSE.
                                env = env.adjoin((Frame)matchresult.getHead());
                                return Compound.nil;
                            }
                            else
                                return Globals.FALSE;
        }

        /// <summary>
        /// Wildcard matcher: accepts any expression, binds nothing and returns the incoming frame.
        /// </summary>
        public Flowable m83884(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return (cframe);
        }

        public Flowable z183883(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr = null;

            // Matches only when the expression is headed by z180051. The cdr of the returned
            // expression holds the operands.
            if ((expr = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null)
            {
                return m83882(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable m83882(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one operand is required. In (z180051 x), x is bound to m80008 and then
            // guarded; a bare (z180051) or (z180051 x y) fails.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
                return (z183881(z183879(exp.car, cframe, env, globals), env, globals));
            else
                return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Guard filter for the fourth clause. It takes the frame from z183879 and keeps it only if
        /// the guard m83878 holds in the environment extended by that frame.
        /// </summary>
        public Flowable z183881(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = m83878(env.adjoin((Frame)matchresult), globals);
                // Three outcomes. A guard with no solutions drops the frame. A single value keeps
                // the frame unless that value is Globals.FALSE. A multi-solution stream is
                // flatmapped through call label 5, which yields the frame once per non-FALSE
                // solution.
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else
                    if (result.isSingletonStream())
                        if (result != Globals.FALSE)
                            result = matchresult;
                        else
                            result = KStream.theEmptyStream;
                    else
                        result = result.flatmap(new GenericInternalFunction(this, 5, matchresult));
                return result;
            }
        }

        public Flowable m83878(Environment env, Globals globals)
        {
            // Guard: applies z179953 to a two-element list, the bound m80008 value followed by the
            // result of applying z180015 to the one-element list holding the constant z1121.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z183879(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the sole operand to m80008 on top of the incoming frame. The returned frame is
            // what carries the binding forward.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable)exp));

            return (cframe);
        }

        public Flowable z183877(Environment env, Globals globals)
        {
            // Applies m81886 to the list holding z181917 and forces every solution so its effects
            // complete before the result is built. The value itself is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81886).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z181917).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Result: z179981 applied to two arguments. The first is m79982 applied to (m79944
            // applied to the no-argument result of m81888, constant z18447). The second is z179983
            // applied to (z179987 of z180033, z179987 of m80008), both bound by the clause match.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79944).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81888).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z18447).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m83876(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr = null;

            // Third clause matcher: succeeds only for an expression headed by z179973. Its
            // operands are then matched in two steps.
            if ((expr = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
            {
                return z183875(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable z183875(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the first operand against the m80036 shape. Each resulting frame resumes
            // through call label 4, which matches the remaining operands with m83868 using the
            // saved cdr, environment and globals. An empty operand list fails.
            if (exp != Compound.nil)
                return m83870(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            else
                return (KStream.theEmptyStream);
        }

        public Flowable m83868(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // After the first operand exactly one more must remain. For (z179973 (m80036 a b) c),
            // c is bound to m80008 and the z1121 guard runs; with zero or two trailing operands
            // the match fails.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
                return (m83874(m83872(exp.car, cframe, env, globals), env, globals));
            else
                return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Guard filter for the third clause, with the same three outcomes as the fourth clause's
        /// filter; it routes multi-solution guards through call label 3.
        /// </summary>
        public Flowable m83874(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = z183871(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else
                    if (result.isSingletonStream())
                        if (result != Globals.FALSE)
                            result = matchresult;
                        else
                            result = KStream.theEmptyStream;
                    else
                        result = result.flatmap(new GenericInternalFunction(this, 3, matchresult));
                return result;
            }
        }

        public Flowable z183871(Environment env, Globals globals)
        {
            // Same guard form as the fourth clause: z179953 applied to m80008 and to z180015 of
            // z1121.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m83872(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the trailing operand to m80008 on the frame built by the m80036 match, so both
            // the z180033 and m80008 bindings reach the guard and the body.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable)exp));

            return (cframe);
        }

        public Flowable m83870(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr = null;

            // Nested shape check: the first operand must itself be headed by m80036.
            if ((expr = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null)
                return z183869(((Compound)expr).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z183869(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two operands. (m80036 a b) binds a to z180033 and b to m79970; one
            // or three operands return the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, (Flowable)exp.car));
                exp = (Compound)exp.cdr;

                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable)exp.car));
                exp = (Compound)exp.cdr;

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable z183867(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr = null;

            // Second clause matcher: the same z180051 shape as the fourth clause. It is tried
            // first, so on overlap its m1978 guard decides before the z1121 one.
            if ((expr = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180051)) != null)
            {
                return m83866(((Compound)expr).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable m83866(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
                return (z183865(z183863(exp.car, cframe, env, globals), env, globals));
            else
                return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Guard filter for the second clause. It keeps the frame under the m1978 guard and routes
        /// multi-solution guards through call label 2.
        /// </summary>
        public Flowable z183865(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = m83862(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else
                    if (result.isSingletonStream())
                        if (result != Globals.FALSE)
                            result = matchresult;
                        else
                            result = KStream.theEmptyStream;
                    else
                        result = result.flatmap(new GenericInternalFunction(this, 2, matchresult));
                return result;
            }
        }

        public Flowable m83862(Environment env, Globals globals)
        {
            // Guard: z179953 applied to the bound m80008 value and to z180015 applied to the list
            // holding the constant m1978.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m1978).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z183863(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the sole operand of the z180051 form to m80008.
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable)exp));

            return (cframe);
        }

        public Flowable z183861(Environment env, Globals globals)
        {
            // Same two steps as the third clause's body: a forced call of m81886 on z181917 first,
            // then the z179981 result built from z180033 and m80008.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81886).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z181917).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179981).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79982).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79944).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m81888).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.z18447).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179983).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179987).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m83860(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr = null;

            // First clause matcher: an expression headed by z179973, checked before the third
            // clause, which has the same shape.
            if ((expr = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179973)) != null)
                return z183859(((Compound)expr).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z183859(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the first operand with m83854. Each resulting frame resumes through call
            // label 1, which matches the rest with m83852.
            if (exp != Compound.nil)
                return m83854(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            else
                return (KStream.theEmptyStream);
        }

        public Flowable m83852(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one trailing operand, bound to m80008 and then checked by the m1978 guard.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
                return (m83858(m83856(exp.car, cframe, env, globals), env, globals));
            else
                return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Guard filter for the first clause; multi-solution guards resume through call label 0.
        /// </summary>
        public Flowable m83858(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = z183855(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else
                    if (result.isSingletonStream())
                        if (result != Globals.FALSE)
                            result = matchresult;
                        else
                            result = KStream.theEmptyStream;
                    else
                        result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
                return result;
            }
        }

        public Flowable z183855(Environment env, Globals globals)
        {
            // The m1978 guard, identical to the second clause's guard.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z179953).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180015).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx.m1978).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m83856(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80008, (Flowable)exp));

            return (cframe);
        }

        public Flowable m83854(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr = null;

            // The first operand must be headed by m80036 for this clause to continue.
            if ((expr = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m80036)) != null)
                return z183853(((Compound)expr).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z183853(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands, bound in order to z180033 and m79970; any other count fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.z180033, (Flowable)exp.car));
                exp = (Compound)exp.cdr;

                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx.m79970, (Flowable)exp.car));
                exp = (Compound)exp.cdr;

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction. The label selects the step to
        /// resume, state holds the values captured when the continuation was built, and arg is the
        /// current stream element.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable frame = null;
            switch (label)
            {
                // Labels 0, 2, 3 and 5 filter guard solutions for the first, second, third and
                // fourth clauses. A non-FALSE solution yields the saved match frame, and FALSE
                // yields the empty stream.
                case 0:
                    if (arg != Globals.FALSE)
                        frame = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // Labels 1 and 4 resume the first and third clauses. Here arg is a frame from the
                // m80036 operand match, and state holds the remaining operands, environment and
                // globals.
                case 1:
                    frame = m83852((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    if (arg != Globals.FALSE)
                        frame = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 3:
                    if (arg != Globals.FALSE)
                        frame = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 4:
                    frame = m83868((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    if (arg != Globals.FALSE)
                        frame = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // An unrecognised label leaves frame as null, and that null is returned.
                default: break;
            }
            return (frame);
        }
    }
}
