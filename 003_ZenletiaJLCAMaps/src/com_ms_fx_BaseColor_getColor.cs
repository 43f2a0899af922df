/*
 * Pattern-matches the arguments of one call against a fixed series of shapes and runs the body of
 * the first shape that fits. Each shape test returns a stream of binding frames, or
 * KStream.theEmptyStream on failure. Some tests also run a guard call and keep the frame only for
 * guard answers other than Globals.FALSE. Where a test must continue after a stream is produced,
 * it passes a GenericInternalFunction with a numeric label to flatmap, and control comes back
 * through call, where the label picks the next step. A matched frame is added to the environment
 * with adjoin before the chosen body reads its variables from that environment.
 */
using System;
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
    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxx;
    using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy00_nmtq.xxxxx;

    #region com_ms_fx_BaseColor_getColor
    /// <summary>
    /// Closure atom whose entry point is apply; the numbered continuations created for flatmap are
    /// resolved by the call override at the end of the class.
    /// </summary>
    public class com_ms_fx_BaseColor_getColor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment goes to the ClosureAtom base; apply later reads it as env when it binds
        /// the incoming arguments.
        /// </summary>
        public com_ms_fx_BaseColor_getColor(Environment env)
            : base(env)
        {

        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            // MUtils.mmpat binds args against the pattern under xxxx.m79940, on top of the
            // closure's own environment; m80074 reads that same variable back, so both must name
            // the same variable.
            newEnv = MUtils.mmpat(xxxx.m79940, args, env);
            return m80074(newEnv, globals);
        }

        /// <summary>
        /// Tries five clauses in a fixed order and runs the body of the first whose test yields a
        /// non-empty stream. Each test starts from an empty frame, PairFrame.nil. Reordering the
        /// tests changes which branch wins for an input that fits more than one.
        /// </summary>
        public Flowable m80074(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched; every clause ignores anything after it.
            Sexp _this__0 = env.lookupVariable(xxxx.m79940).getHead();
            Flowable f_0 = null;
            Frame cframe_0 = PairFrame.nil;
            // First clause: a two-argument form under z179973. Its first argument must be a
            // two-element m80036 form, and its second argument must pass the guard in m80078.
            if ((f_0 = z180083(_this__0, cframe_0, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the stream is used, so further solutions are dropped.
                // The frame must be adjoined before the body runs, because m80084 reads z180033
                // and m80008 from the environment.
                env = env.adjoin((Frame)f_0.getHead());
                return m80084(env, globals);
            }
            else if ((f_0 = m80090(_this__0, cframe_0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)f_0.getHead());
                // Second clause, a one-argument z180051 form whose argument passes the z1105
                // guard. The result is whatever m80052 returns when called with no arguments.
                return env.lookupVariable(xxxx.m80052).apply(Compound.nil, null, globals);
            }
            else if ((f_0 = z180099(_this__0, cframe_0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)f_0.getHead());
                // Third clause has the same shape as the first, but its guard in m80094 uses
                // xxxxx.z1121 instead of xxxxx.z1105; that guard value is the only difference
                // between the two clauses.
                return m80100(env, globals);
            }
            else if ((f_0 = m80106(_this__0, cframe_0, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)f_0.getHead());
                // Fourth clause mirrors the second but uses the z1121 guard. It is tried only
                // after the second clause failed, so an input that passes both guards takes the
                // second clause.
                return env.lookupVariable(xxxx.m80052).apply(Compound.nil, null, globals);
            }
            else if ((f_0 = z180107(_this__0, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // z180107 returns the frame it is given without looking at the expression.
                env = env.adjoin((Frame)f_0.getHead());
                // Compound.nil is the result of this fallback clause.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Makes no test and reads neither the expression nor the environment; it returns cframe as
        /// given.
        /// </summary>
        public Flowable z180107(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds only when WfeHelper.wfeFunctorCheckExpression accepts exp for the functor
        /// xxxx.z180051. The non-null value it returns is treated as a Compound whose cdr is the
        /// argument list.
        /// </summary>
        public Flowable m80106(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z180051)) != null)
                return z180105(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one argument; an empty list fails, and so does a list with a second
        /// element. For example, args (x) binds m80008 to x, while (x y) returns the empty stream.
        /// </summary>
        public Flowable z180105(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m80104(m80102(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter, with the same shape as z180097, m80088 and z180081. The guard runs with
        /// the candidate frame adjoined. An empty guard stream rejects the frame. A single answer
        /// keeps the frame unless that answer is Globals.FALSE. A longer stream is flatmapped
        /// through call label 5, which yields the frame once for each non-FALSE answer, so one
        /// frame can appear several times.
        /// </summary>
        public Flowable m80104(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = z180101(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                    result = result.flatmap(new GenericInternalFunction(this, 5, matchresult));
                return result;
            }
        }

        /// <summary>
        /// Guard: calls the function under z179953 with a two-element list. The list holds the
        /// candidate m80008 and the result of calling z180015 on the single constant xxxxx.z1121.
        /// </summary>
        public Flowable z180101(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(xxxx.z180015).apply(((Sexp)xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the only argument to m80008 and cannot fail, so a rejection can come only from the
        /// guard.
        /// </summary>
        public Flowable m80102(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.m80008, exp));
            return cframe;
        }

        /// <summary>
        /// Body of the third clause; it is identical to m80084. The results of the first two calls
        /// are discarded, and forceAllSolutions makes both evaluate fully before the last call
        /// runs. The last call's stream becomes the closure's result, so the order of these three
        /// steps matters.
        /// </summary>
        public Flowable m80100(Environment env, Globals globals)
        {
            env.lookupVariable(xxxx.m80044).apply(env.lookupVariable(xxxx.z180033).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.z180023).apply(Compound.nil, null, globals).forceAllSolutions();
            return env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Test for the two-argument z179973 form used by the third clause; any other functor gives
        /// the empty stream.
        /// </summary>
        public Flowable z180099(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z179973)) != null)
                return m80098(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with z180093. For each frame produced, it continues through
        /// call label 4 with the rest of the list, the environment and the globals kept in the
        /// state array. A form with no arguments fails at once.
        /// </summary>
        public Flowable m80098(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return z180093(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Second stage, reached through label 4. The rest of the list must hold exactly one
        /// element, which is bound to m80008 and then checked by the z1121 guard.
        /// </summary>
        public Flowable z180091(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z180097(z180095(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for the third clause, with continuation label 3; its rules are the same as
        /// in m80104.
        /// </summary>
        public Flowable z180097(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = m80094(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                    result = result.flatmap(new GenericInternalFunction(this, 3, matchresult));
                return result;
            }
        }

        /// <summary>
        /// Same guard call as z180101, with the constant xxxxx.z1121.
        /// </summary>
        public Flowable m80094(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(xxxx.z180015).apply(((Sexp)xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z180095(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.m80008, exp));
            return cframe;
        }

        /// <summary>
        /// The first argument must itself be a form under the functor m80036.
        /// </summary>
        public Flowable z180093(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m80036)) != null)
                return m80092(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments are required, and they extend the frame passed in. For example,
        /// (m80036 a b) binds z180033 to a and m79970 to b. One argument or three gives the empty
        /// stream.
        /// </summary>
        public Flowable m80092(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z180033, exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m79970, exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Test for the second clause, with the same shape as m80106 but routed to the z1105 guard.
        /// </summary>
        public Flowable m80090(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z180051)) != null)
                return z180089(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable z180089(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m80088(m80086(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for the second clause, with continuation label 2; its rules are the same as
        /// in m80104.
        /// </summary>
        public Flowable m80088(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = z180085(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                    result = result.flatmap(new GenericInternalFunction(this, 2, matchresult));
                return result;
            }
        }

        /// <summary>
        /// Guard call with the constant xxxxx.z1105; otherwise the same as z180101.
        /// </summary>
        public Flowable z180085(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(xxxx.z180015).apply(((Sexp)xxxxx.z1105).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m80086(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.m80008, exp));
            return cframe;
        }

        /// <summary>
        /// Body of the first clause; it repeats m80100 step for step.
        /// </summary>
        public Flowable m80084(Environment env, Globals globals)
        {
            env.lookupVariable(xxxx.m80044).apply(env.lookupVariable(xxxx.z180033).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.z180023).apply(Compound.nil, null, globals).forceAllSolutions();
            return env.lookupVariable(xxxx.z179987).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Test for the first clause: a z179973 form whose first argument is checked by z180077 and
        /// whose rest is checked after call label 1.
        /// </summary>
        public Flowable z180083(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z179973)) != null)
                return m80082(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable m80082(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return z180077(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 1: the rest of the list must hold exactly one element, which is
        /// bound to m80008 and then checked by the z1105 guard.
        /// </summary>
        public Flowable z180075(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z180081(z180079(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard filter for the first clause, with continuation label 0; its rules are the same as
        /// in m80104.
        /// </summary>
        public Flowable z180081(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = m80078(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                    result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
                return result;
            }
        }

        public Flowable m80078(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z179953).apply(env.lookupVariable(xxxx.m80008).cross(Compound.consFunc, env.lookupVariable(xxxx.z180015).apply(((Sexp)xxxxx.z1105).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z180079(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.m80008, exp));
            return cframe;
        }

        public Flowable z180077(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m80036)) != null)
                return m80076(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same two-argument binding as m80092; it is used by the first clause.
        /// </summary>
        public Flowable m80076(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z180033, exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m79970, exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation dispatcher. flatmap calls it with the label given to
        /// GenericInternalFunction and the state captured with that label. Labels 0, 2, 3 and 5 are
        /// guard filters: arg is one guard answer and state[0] is the candidate frame, which is
        /// returned unless the answer is Globals.FALSE. Labels 1 and 4 resume matching: arg is a
        /// frame from the first-argument match, and state holds the remaining list, the environment
        /// and the globals.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    // Returning the empty stream drops this guard answer, and flatmap skips it.
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 1:
                    // Matching resumes for the first clause, with the frame bound by m80076
                    // carried forward.
                    result = z180075((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 3:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 4:
                    // Matching resumes for the third clause, with the frame bound by m80092
                    // carried forward.
                    result = z180091((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
            }
            return result;
        }
    }
    #endregion
}
