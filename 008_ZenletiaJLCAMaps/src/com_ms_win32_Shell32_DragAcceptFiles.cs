/*
 * Pulls values out of one argument of a fixed nested shape and builds a result from them in the
 * Kablok runtime. apply matches the closure's arguments against the pattern symbol m8 and hands
 * the bound environment to m4668. m4668 runs the structural matcher chain z14673 → m4672 → z14671
 * → m4670, then resumes through call into z14669, which yields a frame of bindings. When that
 * chain succeeds, the frame is adjoined to the environment and m4674 uses the bound values. When
 * it fails, m4668 falls back to m4676 or returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_Shell32_DragAcceptFiles : ClosureAtom
    {
        /// <summary>
        /// The environment passed here goes to the ClosureAtom base, and apply later reads it as
        /// env when matching arguments.
        /// </summary>
        public com_ms_win32_Shell32_DragAcceptFiles(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment local = null;
            // The whole argument list is matched against the pattern symbol m8 in the closure's
            // environment. The environment that comes back holds the binding for m8 that m4668
            // reads.
            local = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return m4668(local, globals);
        }

        public Flowable m4668(Environment env, Globals globals)
        {
            // getHead takes the first value bound to m8. That value is the expression both
            // matchers below examine.
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable cframe = null;
            Frame nil = PairFrame.nil;
            // The full structural matcher is tried first. m4676 runs only when z14673 yields
            // theEmptyStream, and FALSE comes back only when both fail. Only the head of the
            // stream is used, so only the first matching frame counts.
            if ((cframe = z14673(exp, nil, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the first frame makes m26, z127, m2118 and z12119 visible to the
                // lookups in m4674.
                env = env.adjoin((Frame)(object)cframe.getHead());
                return m4674(env, globals);
            }
            else if ((cframe = m4676(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // m4676 hands back the frame it receives, here PairFrame.nil. This branch
                // therefore depends only on that frame differing from theEmptyStream, and its
                // result is Compound.nil.
                env = env.adjoin((Frame)(object)cframe.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// The expression, environment and globals are ignored, and the incoming frame comes back
        /// unchanged.
        /// </summary>
        public Flowable m4676(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable m4674(Environment env, Globals globals)
        {
            // Each of the seven statements starting here calls z113 with a one-element argument
            // list, formed by cross with consFunc and nil. forceAllSolutions drives each lazy
            // stream to completion so the call takes effect before the next one, and the values
            // are discarded. The order is z14643, m4644, z14645, m2524, m4646, z14647, m4648.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
                      .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14643).cross(Compound.consFunc, Compound.nil), null, globals)
                      .forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14645).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4648).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            // m26 is the first argument of the (m30 …) element bound by m4670. Its value goes to
            // m4234, forced the same way.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            // The result is z1235 applied to two elements. The first is m16 applied to the value
            // of z117 over m18(), followed by the constant xxxxx.z14675. The second is m236
            // applied to m32(m2118) and m32(z12119), the two trailing arguments bound by z14669.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117)
                .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18)
                .apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals)
                .cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14675).cross(Compound.consFunc, Compound.nil)), null, globals)
                .cross(Compound.consFunc,
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236)
                    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)
                        .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc,
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)
                            .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(Compound.consFunc, Compound.nil), null, globals)
                            .cross(Compound.consFunc, Compound.nil)), null, globals)
                    .cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z14673(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when the functor is not m232. In that case
            // the empty stream signals no match and m4668 moves on to its fallback.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
                return m4672(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable m4672(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An expression with no arguments after m232 cannot match, so the empty stream is
            // returned.
            if (exp != Compound.nil)
            {
                // The first argument goes through z14671. flatmap then feeds each resulting frame
                // to call label 0, carrying the remaining arguments, env and globals. For example,
                // with (m232 (m30 a b) p q) the frame ends up with m26=a, z127=b, m2118=p and
                // z12119=q.
                return z14671(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable z14669(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two remaining arguments are required. Any other count yields the empty
            // stream, which empties the flatmap result and fails the whole match.
            if (exp.Length() == 2)
            {
                // Bindings are added in positional order: the first remaining argument goes to
                // m2118, the second to z12119.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable z14671(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Like z14673, but the first argument must have functor m30. Its argument list is
            // handed to m4670.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                return m4670(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable m4670(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The (m30 …) element must carry exactly two arguments, bound in order to m26 and
            // z127. Any other count gives the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable temp_obj = null;
            // The continuation dispatcher for GenericInternalFunction. Here arg is the frame
            // produced by z14671, and any label other than 0 returns null.
            switch (label)
            {
                case 0:
                    // The casts follow the order of the object[] built in m4672: remaining
                    // arguments, environment, globals.
                    temp_obj = z14669((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
            }
            return temp_obj;
        }
    }
}
