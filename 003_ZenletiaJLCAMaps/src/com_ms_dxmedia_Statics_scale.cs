/*
 * Implements a closure that dispatches its argument list across an ordered set of pattern-matched
 * clauses. apply matches the incoming arguments against one pattern variable, then m75572 reads
 * that bound value back and tries each clause matcher in turn with an empty frame. The first
 * matcher that yields a non-empty stream has its first frame adjoined to the environment, and that
 * clause's body runs. Matchers check a functor, bind elements of the remaining list into a frame,
 * and may test the bindings with a guard. The guard's answer decides whether the frame survives.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using com_ms_dxmedia_Statics = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq;
namespace Zenletia.JLCA.Maps
{
    #region Natives
    #endregion Natives
    public partial class com_ms_dxmedia_Statics_scale : ClosureAtom
    {
        /// <summary>
        /// The environment handed to the base class is what apply later passes to the pattern
        /// matcher as the scope for the argument pattern.
        /// </summary>
        public com_ms_dxmedia_Statics_scale(Environment env) : 
                base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // Binds the whole argument compound against the z166705 pattern, producing the
            // environment every clause matcher and body below works in.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(com_ms_dxmedia_Statics.xxxx.z166705, args, 
                env);
            // Clause selection and evaluation happen entirely in m75572, so apply returns whatever
            // the chosen clause body returns.
            return m75572(matchEnv, globals);
        }
        public Flowable m75572(Environment env, Globals globals)
        {
            // The clauses inspect only the head of the value bound to z166705, not the raw
            // argument compound.
            Sexp args = env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166705).getHead();
            Flowable matchresult = null;
            // Each matcher receives this empty frame, so bindings from a failed clause never leak
            // into the next one.
            Frame cframe = PairFrame.nil;
            // Clauses are tried strictly in this order and the first non-empty match wins. Only
            // the head of the match stream, its first frame, is adjoined, so later solutions of
            // that matcher are ignored.
            if ((matchresult = z175591(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return m75592(env, globals);
            }
            else if ((matchresult = z175609(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                // This body ignores the new bindings and calls the function bound to m66784 with
                // an empty argument list. The clauses at the other m66784 branches do the same.
                return env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66784).apply(Compound.nil, null, 
                        globals);
            }
            else if ((matchresult = m75628(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return z175629(env, globals);
            }
            else if ((matchresult = m75646(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66784).apply(Compound.nil, null, 
                        globals);
            }
            else if ((matchresult = m75660(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return z175661(env, globals);
            }
            else if ((matchresult = z175673(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66784).apply(Compound.nil, null, 
                        globals);
            }
            else if ((matchresult = z175687(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return m75688(env, globals);
            }
            else if ((matchresult = m75700(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66784).apply(Compound.nil, null, 
                        globals);
            }
            else if ((matchresult = z175709(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return m75710(env, globals);
            }
            else if ((matchresult = z175717(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66784).apply(Compound.nil, null, 
                        globals);
            }
            else if ((matchresult = m75726(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return z175727(env, globals);
            }
            else if ((matchresult = m75734(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matchresult.getHead());
                return env.lookupVariable(com_ms_dxmedia_Statics.xxxx.m66784).apply(Compound.nil, null, 
                        globals);
            }
            else if ((matchresult = z175735(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The fallback clause adds nothing to the environment. It yields an empty compound
                // rather than the FALSE returned when no clause matches at all.
                env = env.adjoin((Frame)matchresult.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Fallback matcher that accepts any expression without inspecting it and returns the
        /// incoming frame unchanged, with no bindings added.
        /// </summary>
        public Flowable z175735(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return (cframe);
        }
        public Flowable m75734(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless the expression is headed by the
            // z166783 functor. On success only the argument tail (cdr) is matched further.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, com_ms_dxmedia_Statics.xxxx.z166783)) != 
                    null) return z175733(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z175733(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument. For a tail (a) it binds a and runs the guard. For ()
            // or (a b) it returns the empty stream without binding anything.
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m75732(m75730(exp.car, cframe, 
                    env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m75732(Flowable matchresult, Environment env, Globals globals)
        {
            // A failed binding step short-circuits, so the guard is never evaluated without its
            // variables.
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                // The guard runs in the environment extended by the candidate frame, so it sees
                // the z166743 binding made by m75730.
                result = z175729(env.adjoin((Frame)matchresult), globals);
                // The guard's result is read in three ways. An empty stream rejects the frame. A
                // single non-FALSE value accepts it, so the frame itself is returned, not the
                // guard value. Several solutions are each passed through internal function 41
                // together with the frame.
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 41, new object[]{
                                        matchresult}));
                // On acceptance this is a frame, and m75572 adjoins its head to the environment.
                return result;
            }
        }
        public Flowable z175729(Environment env, Globals globals)
        {
            // The guard calls the function bound to m66744 with a two-element list. The first
            // element is the value matched into z166743. The second is the result of calling
            // z166745 on a one-element list holding the constant m71334. Each cross with consFunc
            // conses one element onto the list being built inside the stream.
            return (env.lookupVariable(
                        com_ms_dxmedia_Statics.xxxx.m66744).apply(
                        env.lookupVariable(com_ms_dxmedia_Statics.xxxx.z166743).cross(
                            (InternalFunction)Compound.consFunc,
                            env.lookupVariable(
                                com_ms_dxmedia_Statics.xxxx.z166745).apply(
                                com_ms_dxmedia_Statics.xxxxx.m71334.cross(
                                    (InternalFunction)Compound.consFunc,
                                    Compound.nil), null, 
                                globals).cross(
                                (InternalFunction)Compound.consFunc,
                                Compound.nil)), null, 
                        globals));
        }
        public Flowable m75730(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the single matched element to z166743 on top of whatever the frame already
            // holds, and returns the extended frame as the match result.
            cframe = cframe.addBinding(new Binding(com_ms_dxmedia_Statics.xxxx.z166743, exp));
            return cframe;
        }
        /// <summary>
        /// Clause body for the m66754 branch. It first runs two calls for their effect and then
        /// builds the return value.
        /// </summary>
        public Flowable z175727(Environment env, Globals globals)
        {
            // The result of calling m66816 on the value of z166817 is dropped. forceAllSolutions
            // makes the stream be evaluated fully here, before the return expression is built.
            env.lookupVariable(
                        com_ms_dxmedia_Statics.xxxx.m66816).apply(
                        env.lookupVariable(
                            com_ms_dxmedia_Statics.xxxx.z166817).cross(
                            (InternalFunction)Compound.consFunc,
                            Compound.nil), null, 
                        globals).forceAllSolutions();
            // Same pattern: z171483 is applied to the value of z166775 and fully forced, with its
            // result discarded.
            env.lookupVariable(
                        com_ms_dxmedia_Statics.xxxx.z171483).apply(
                        env.lookupVariable(
                            com_ms_dxmedia_Statics.xxxx.z166775).cross(
                            (InternalFunction)Compound.consFunc,
                            Compound.nil), null, 
                        globals).forceAllSolutions();
            // The returned value is m66766 applied to two arguments. The first starts with m66732
            // applied to the result of z166821(), then passes through z166731 three times, adding
            // the constants m66822, z166823 and m75728 as second argument at each step. The second
            // is m66768 applied to z166795 of the z166743 binding.
            return (env.lookupVariable(
                        com_ms_dxmedia_Statics.xxxx.m66766).apply(
                        env.lookupVariable(
                            com_ms_dxmedia_Statics.xxxx.z166731).apply(
                            env.lookupVariable(
                                com_ms_dxmedia_Statics.xxxx.z166731).apply(
                                env.lookupVariable(
                                    com_ms_dxmedia_Statics.xxxx.z166731).apply(
                                    env.lookupVariable(
                                        com_ms_dxmedia_Statics.xxxx.m66732).apply(
                                        env.lookupVariable(
                                            com_ms_dxmedia_Statics.xxxx.z166821).apply(
                                            Compound.nil, null, 
                                            globals).cross(
                                            (InternalFunction)Compound.consFunc,
                                            Compound.nil), null, 
                                        globals).cross(
                                        (InternalFunction)Compound.consFunc,
                                        com_ms_dxmedia_Statics.xxxxx.m66822.cross(
                                            (InternalFunction)Compound.consFunc,
                                            Compound.nil)), null, 
                                    globals).cross(
                                    (InternalFunction)Compound.consFunc,
                                    com_ms_dxmedia_Statics.xxxxx.z166823.cross(
                                        (InternalFunction)Compound.consFunc,
                                        Compound.nil)), null, 
                                globals).cross(
                                (InternalFunction)Compound.consFunc,
                                com_ms_dxmedia_Statics.xxxxx.m75728.cross(
                                    (InternalFunction)Compound.consFunc,
                                    Compound.nil)), null, 
                            globals).cross(
                            (InternalFunction)Compound.consFunc,
                            env.lookupVariable(
                                com_ms_dxmedia_Statics.xxxx.m66768).apply(
                                env.lookupVariable(
                                    com_ms_dxmedia_Statics.xxxx.z166795).apply(
                                    env.lookupVariable(
                                        com_ms_dxmedia_Statics.xxxx.z166743).cross(
                                        (InternalFunction)Compound.consFunc,
                                        Compound.nil), null, 
                                    globals).cross(
                                    (InternalFunction)Compound.consFunc,
                                    Compound.nil), null, 
                                globals).cross(
                                (InternalFunction)Compound.consFunc,
                                Compound.nil)), null, 
                        globals));
        }
        public Flowable m75726(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only expressions headed by the m66754 functor reach the argument matcher; anything
            // else yields the empty stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, com_ms_dxmedia_Statics.xxxx.m66754)) != 
                    null) return z175725(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z175725(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the first argument with m75720, then for each frame it produces continues
            // through internal function 40. The remaining arguments, env and globals are captured
            // for that call. An empty argument list fails immediately.
            if (exp != Compound.nil)
                return (m75720(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 
                            40, new object[]{
                                exp.cdr, env, globals})));
            else return KStream.theEmptyStream;
        }
        public Flowable m75718(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one remaining element, binds it through m75722 and then checks the
            // bindings with the z175721 guard.
            if (exp != Compound.nil && exp.cdr == Compound.nil) return m75724(m75722(exp.car, cframe, 
                    env, globals), env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m75724(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                // Same accept and reject rule as m75732. The guard z175721 runs with the candidate
                // frame adjoined. Several solutions are routed through internal function 39
                // instead of 41.
                result = z175721(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else result = KStream.theEmptyStream;
                else result = result.flatmap(new GenericInternalFunction(this, 39, new object[]{
                                        matchresult}));
                return result;
            }
        }
    }
}
