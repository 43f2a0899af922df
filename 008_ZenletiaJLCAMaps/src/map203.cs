/*
 * Three closure classes with the same shape; they differ only in method names and in the constant
 * each adds to its result. Calling apply binds the arguments under the m8 pattern, and the entry
 * method checks the head of that binding. It must pass WfeHelper's functor check against m30 and
 * carry exactly two further elements, which are bound to m26 and z127. After that, z113 is run to
 * completion and m16 is applied to a list built from m32's result and the class constant. If the
 * match fails, a fallback clause chooses between Compound.nil and Globals.FALSE.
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
    /// The constant this class adds to m16's argument list is xxxxx.m744.
    /// </summary>
    public class com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bSerifStyle : ClosureAtom
    {
        public com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bSerifStyle(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Extends the closure's own env with args matched against the m8 pattern by MUtils.mmpat,
        /// then hands all the work to m740.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;

            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return m740(newEnv, globals);
        }

        public Flowable m740(Environment env, Globals globals)
        {
            // The match target is the head of whatever apply bound to m8.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable value = null;
            Frame cframe = PairFrame.nil;

            // Clauses are tried in order. KStream.theEmptyStream from m742 means no structural
            // match, and control drops to the fallback clause.
            if ((value = m742(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The match result holds a frame with m26 and z127 bound. It must be adjoined
                // before z1743 runs, because z1743 finds both names through env lookups.
                env = env.adjoin((Frame)value.getHead());
                return z1743(env, globals);
            }
            else if ((value = z1745(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // z1745 hands back PairFrame.nil, so this branch is taken whenever that frame
                // compares unequal to the empty stream. The caller then gets Compound.nil.
                env = env.adjoin((Frame)value.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        /// <summary>
        /// Fallback clause: ignores expr and env and returns cframe unchanged.
        /// </summary>
        public Flowable z1745(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z1743(Environment env, Globals globals)
        {
            // Applies z113 to a one-element list holding z1523's value, built with
            // Compound.consFunc. forceAllSolutions runs that stream through, so its effects are
            // finished before the return value is built. The result itself is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m32 is applied to a one-element list of m26's value, and its result is consed onto a
            // list holding xxxxx.m744. m16 is then applied to that two-element list. For example,
            // if m32 yields r, m16 receives (r m744).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m744).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m742(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp fails the check against m30. Otherwise
            // its result is cast to Compound, and its cdr (the elements after the functor) is
            // passed to z1741.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return z1741(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z1741(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two elements are accepted. For (f a b) the cdr (a b) has length 2, so m26
            // binds to a and z127 to b. Any other count, zero included, yields the empty stream.
            if (exp.Length() == 2)
            {
                // Each addBinding result replaces cframe, so the returned frame carries both
                // bindings.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same shape as the class above; the constant added here is xxxxx.m754.
    /// </summary>
    public class com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bStrokeVariation : ClosureAtom
    {
        public com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bStrokeVariation(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Binds args under the m8 pattern into a new environment and delegates to m750.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;

            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return m750(newEnv, globals);
        }

        public Flowable m750(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable value = null;
            Frame cframe = PairFrame.nil;

            // The structural clause m752 is tried first. The empty stream sends control to the
            // fallback z1755.
            if ((value = m752(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the matched frame makes m26 and z127 visible to z1753.
                env = env.adjoin((Frame)value.getHead());
                return z1753(env, globals);
            }
            else if ((value = z1755(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Reached when z1755's returned frame differs from the empty stream, and then the
                // result is Compound.nil. Otherwise Globals.FALSE is returned.
                env = env.adjoin((Frame)value.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        /// <summary>
        /// Returns cframe as given, whatever expr is.
        /// </summary>
        public Flowable z1755(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z1753(Environment env, Globals globals)
        {
            // Runs z113 on a list of z1523's value to completion for its effects and discards the
            // result.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m16 receives a two-element list: m32's result on m26's value, then xxxxx.m754.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m754).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m752(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A failed functor check against m30 gives null, which becomes the empty stream here.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return z1751(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z1751(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an argument tail of length 2 matches; any other length yields the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same shape again; this class adds xxxxx.m764.
    /// </summary>
    public class com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bWeight : ClosureAtom
    {
        public com_ms_win32_OUTLINETEXTMETRIC_otmPanoseNumber_bWeight(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment newEnv = null;

            // The m8 pattern binding made here is the only input m760 reads.
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return m760(newEnv, globals);
        }

        public Flowable m760(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable value = null;
            Frame cframe = PairFrame.nil;

            // Tries m762 first; the empty stream means no match and sends control to z1765.
            if ((value = m762(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The adjoined frame supplies m26 and z127 to z1763.
                env = env.adjoin((Frame)value.getHead());
                return z1763(env, globals);
            }
            else if ((value = z1765(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Fallback branch, which yields Compound.nil when z1765's frame is not the empty
                // stream.
                env = env.adjoin((Frame)value.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        /// <summary>
        /// Returns cframe unchanged.
        /// </summary>
        public Flowable z1765(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z1763(Environment env, Globals globals)
        {
            // z113 applied to a list of z1523's value; forceAllSolutions completes it before the
            // return value is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1523).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is m16 applied to (m32's result on m26, xxxxx.m764).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m764).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m762(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor check against m30 must pass before the argument tail is examined.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null) return z1761(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z1761(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A tail with exactly two elements binds m26 to the first and z127 to the second; any
            // other length fails with the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
