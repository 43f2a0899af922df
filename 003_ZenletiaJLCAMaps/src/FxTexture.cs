/*
 * Closure atoms for the Kablok runtime that bind their argument list to the m8 pattern variable
 * through MUtils.mmpat and then try match clauses, in order, on the head of that binding. Each
 * clause matcher returns either a frame of bindings or KStream.theEmptyStream. The first result
 * that is not empty is adjoined to the environment, and that clause's value is returned; when no
 * clause matches, the closure returns Globals.FALSE. The four DRAW classes share one shape: their
 * first clause accepts an m24-functor expression with exactly two arguments and returns the z11815
 * value, and their fallback returns Compound.nil. com_ms_fx_FxTexture instead applies the z11823
 * value.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{

    /// <summary>
    /// Closure whose first clause binds nothing and computes its result by calling another closure
    /// found in the environment.
    /// </summary>
    public class com_ms_fx_FxTexture : ClosureAtom
    {

        /// <summary>
        /// The captured environment is the one apply extends with the m8 binding before any clause
        /// runs.
        /// </summary>
        public com_ms_fx_FxTexture(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bindings = null;
            // mmpat returns a new environment with args bound under m8, and z12721 works in that
            // environment rather than the captured one.
            bindings = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            return z12721(bindings, globals);
        }
        public Flowable z12721(Environment env, Globals globals)
        {
            // Clauses match against the head of the m8 value, not against the whole argument list.
            Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
            Flowable z2 = null;
            Frame fr = PairFrame.nil;
            // m2722 is tried first, starting from the empty PairFrame.nil, and its result decides
            // which branch runs.
            if ((z2 = m2722(x, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The head of the match result is cast to Frame and adjoined, so the clause's
                // bindings are visible to the lookup below; the reassignment is local to this
                // call.
                env = env.adjoin((Frame)z2.getHead());
                // The argument list is built by crossing the z12723 value with Compound.consFunc
                // and Compound.nil, then passed to the value bound to z11823 with a null exp, and
                // that call's result is returned unchanged.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z12723).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((z2 = m2724(x, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // This branch runs only when m2722 returned the empty stream, and it yields
                // Compound.nil whatever bindings m2724 produced.
                env = env.adjoin((Frame)z2.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        /// <summary>
        /// m2724 ignores expr, env and globals and hands back the frame it was given, so it matches
        /// whenever that frame is not the empty stream.
        /// </summary>
        public Flowable m2724(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// m2722 likewise inspects nothing and returns the incoming frame as its match result.
        /// </summary>
        public Flowable m2722(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
    //;;; FxTexture.DRAW_BL

    public class com_ms_fx_FxTexture_DRAW_BL : ClosureAtom
    {
        /// <summary>
        /// Same construction as com_ms_fx_FxTexture; the captured environment is the base for the
        /// m8 binding.
        /// </summary>
        public com_ms_fx_FxTexture_DRAW_BL(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bindings = null;
            // Binds the whole argument list under m8; z12729 then takes its head as the expression
            // to match.
            bindings = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            return z12729(bindings, globals);
        }
        public Flowable z12729(Environment env, Globals globals)
        {
            Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
            Flowable z2 = null;
            Frame fr = PairFrame.nil;
            // First clause: succeeds only for an m24-functor expression with two arguments; see
            // z12731 and m2730.
            if ((z2 = z12731(x, fr, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)z2.getHead());
                // Returns the z11815 value from the environment extended with the m20 and z121
                // bindings made by m2730.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
            }
            else if ((z2 = m2732(x, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback when z12731 fails, for example on a different functor or on the wrong
                // argument count; the result is Compound.nil.
                env = env.adjoin((Frame)z2.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// m2732 accepts any expression by returning the incoming frame unchanged.
        /// </summary>
        public Flowable m2732(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable z12731(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression is treated as no match; otherwise cdr drops
            // the functor, so m2730 sees only the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) return m2730(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m2730(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The count excludes the functor: arguments (a b) give length 2 and match, while (a)
            // or (a b c) give the empty stream and leave the fallback clause to run.
            if (exp.Length() == 2)
            {
                // The first argument is bound to m20, and then the cursor moves on one cell so
                // that the next car is the second argument.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
                exp = exp.cdr;
                // The second argument is bound to z121; the frame returned holds both bindings and
                // is what the caller adjoins.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
    //;;; FxTexture.DRAW_BOTTOM

    public class com_ms_fx_FxTexture_DRAW_BOTTOM : ClosureAtom
    {
        /// <summary>
        /// Same construction as the other closures; apply extends this environment with the m8
        /// binding.
        /// </summary>
        public com_ms_fx_FxTexture_DRAW_BOTTOM(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bindings = null;
            bindings = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            // z12737 runs the clauses on the head of the m8 value in the extended environment.
            return z12737(bindings, globals);
        }
        public Flowable z12737(Environment env, Globals globals)
        {
            Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
            Flowable z2 = null;
            Frame fr = PairFrame.nil;
            // z12739 is the two-argument m24 clause; on success the z11815 value is returned.
            if ((z2 = z12739(x, fr, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)z2.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
            }
            else if ((z2 = m2740(x, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Reached when z12739 returns the empty stream; m2740 accepts anything, so the
                // result here is Compound.nil.
                env = env.adjoin((Frame)z2.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        public Flowable m2740(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable z12739(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor check as z12731: null means no match, and otherwise the arguments after
            // the functor go to m2738.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) return m2738(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m2738(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required, for example (a b); any other count yields the
            // empty stream.
            if (exp.Length() == 2)
            {
                // Binds m20 to the first argument and z121 to the second, in that order, as in
                // m2730.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
    //;;; FxTexture.DRAW_BR

    public class com_ms_fx_FxTexture_DRAW_BR : ClosureAtom
    {
        public com_ms_fx_FxTexture_DRAW_BR(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bindings = null;
            bindings = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            // z12745 works in the environment that mmpat returned, not in the captured one.
            return z12745(bindings, globals);
        }
        public Flowable z12745(Environment env, Globals globals)
        {
            Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
            Flowable z2 = null;
            Frame fr = PairFrame.nil;
            // z12747 checks the m24 functor, and m2746 requires exactly two arguments; both must
            // pass before z11815 is returned.
            if ((z2 = z12747(x, fr, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)z2.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
            }
            else if ((z2 = m2748(x, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback via m2748, which returns its frame unchanged; the closure then yields
                // Compound.nil.
                env = env.adjoin((Frame)z2.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        public Flowable m2748(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable z12747(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) return m2746(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m2746(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Argument lists of length other than two, such as an empty list, fail here with the
            // empty stream.
            if (exp.Length() == 2)
            {
                // The argument cells are consumed left to right: first m20, then z121.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
    //;;; FxTexture.DRAW_CENTER

    public class com_ms_fx_FxTexture_DRAW_CENTER : ClosureAtom
    {
        public com_ms_fx_FxTexture_DRAW_CENTER(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bindings = null;
            bindings = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            // z12753 matches clauses on the head of the m8 binding made by mmpat.
            return z12753(bindings, globals);
        }
        public Flowable z12753(Environment env, Globals globals)
        {
            Sexp x = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
            Flowable z2 = null;
            Frame fr = PairFrame.nil;
            // First clause via z12755: an m24-functor expression with two arguments, whose value
            // is z11815.
            if ((z2 = z12755(x, fr, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)z2.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
            }
            else if ((z2 = m2756(x, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Only when z12755 returns the empty stream; m2756 returns the frame unchanged, so
                // Compound.nil results.
                env = env.adjoin((Frame)z2.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        public Flowable m2756(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable z12755(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from the functor check means no match; otherwise the cdr holds the arguments
            // for m2754.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null) return m2754(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m2754(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // As in m2730, arguments (a b) bind m20 to a and z121 to b, while any other length
            // fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
