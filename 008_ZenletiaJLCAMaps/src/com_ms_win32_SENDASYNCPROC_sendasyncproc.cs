/*
 * Rewrites one expression by pattern matching. apply binds the call's arguments under m8, and
 * m4540 tries a structured match first and a catch-all second. The structured match passes through
 * z14545, m4544, z14543 and m4542, which accept a first argument of the form m30(a, b). It then
 * goes through flatmap and call label 0 into z14541, which takes exactly four more arguments, so
 * the whole expression must be m232 with five arguments. Each stage adds bindings to a Frame and
 * returns the empty stream on failure. A successful frame is adjoined to the environment, and
 * m4546 reads the bound parts back by symbol to build the result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    #region Structure types
    public class com_ms_win32_SENDASYNCPROC_sendasyncproc : ClosureAtom
    {
        #region Constructors
        #region general_constructor (1/1)
        public com_ms_win32_SENDASYNCPROC_sendasyncproc(Environment env)
            : base(env)
        {
        }
        #endregion //general_constructor
        #endregion //Constructors
        #region Procedures
        #region apply (1/2)
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
            // MUtils.mmpat binds the incoming args under m8 in an environment built from this
            // closure's env; every later step reads its input from that binding.
            callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return m4540(callEnv, globals);
        }
        #endregion //apply

        #region m4540 (1/9)
        public Flowable m4540(Environment env, Globals globals)
        {
            // Only the head of the m8 binding is matched, so for an argument list like (e) the
            // matched expression is e.
            Sexp expr2Eval = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable matching_alternative = null;
            Frame alternative_cframe = PairFrame.nil;
            // Alternatives run in order, each starting from an empty frame. The first one whose
            // matcher returns anything other than the empty stream wins, and only the first frame
            // of that stream is used.
            if ((matching_alternative = z14545(expr2Eval, alternative_cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame makes m26, z127, m2118, z12119, m2120 and z13511 visible to
                // the lookupVariable calls in m4546.
                env = env.adjoin((Frame)matching_alternative.getHead());
                return m4546(env, globals);
            }
            else
                if ((matching_alternative = m4548(expr2Eval, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // m4548 hands back the frame it was given, so this branch catches every expression
                // the structured match rejected and yields the empty list.
                env = env.adjoin((Frame)matching_alternative.getHead());
                return Compound.nil;
            }
            // Reached only when both matchers return the empty stream.
            return Globals.FALSE;
        }
        #endregion //m4540
        #region m4548 (2/9)
        public Flowable m4548(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Catch-all matcher: it ignores expr and adds no bindings.
            return cframe;
        }
        #endregion //m4548
        #region m4546 (3/9)
        public Flowable m4546(Environment env, Globals globals)
        {
            // z113 is applied to the one-element list (z14511) and all its solutions are forced.
            // This runs only for its effect, because the result is discarded, and it happens
            // before the result is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14511).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Builds z1235 of a two-element list. The first element is m16 applied to (m32(m26),
            // z14547), where z14547 is a constant read directly from xxxxx rather than from the
            // environment. The second is m236 applied to m32 of each of m2118, z12119, m2120 and
            // z13511, in that order. Each cross(consFunc, tail) prepends one element.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14547.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        #endregion //m4546
        #region z14545 (5/9)
        public Flowable z14545(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless exp has functor m232; on a match, only
            // its argument list, the cdr, is passed on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
                return m4544(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        #endregion //z14545
        #region z14543 (9/9)
        public Flowable z14543(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same check for functor m30; this is applied to the first argument of the m232
            // expression.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                return m4542(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        #endregion //z14543
        #region m4544 (6/9)
        public Flowable m4544(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails at once, because the first argument must be an m30
            // compound.
            if (exp != Compound.nil)
            {
                // The first argument is matched by z14543. flatmap then sends each frame it yields
                // to call with label 0, carrying the remaining arguments, env and globals in the
                // state array.
                return z14543(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }
        #endregion //m4544
        #region z14541 (7/9)
        public Flowable z14541(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly four remaining arguments; any other count yields the empty stream.
            // Together with the first argument this gives five arguments to m232.
            if (exp.Length() == 4)
            {
                // The four arguments are bound positionally in this order: m2118, z12119, m2120,
                // z13511. Each step advances exp to its cdr.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2118, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z12119, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2120, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z13511, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        #endregion //z14541
        #region m4542 (8/9)
        public Flowable m4542(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The m30 compound must have exactly two arguments, for example m30(a, b) binds m26 to
            // a and z127 to b.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        #endregion //m4542
        #region call (4/9)
        /// <summary>
        /// Continuation entry for flatmap. arg is a frame produced by matching the first argument,
        /// and state holds the remaining arguments, env and globals in that order.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable g = null;
            switch (label)
            {
                case 0:
                    g = z14541((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // Any label other than 0 returns null.
            return g;
        }
        #endregion //call

        #endregion //Procedures
    }
    #endregion //com_ms_win32_SENDASYNCPROC_sendasyncproc
}
