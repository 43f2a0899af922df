/*
 * Runs a closure that matches args against pattern m8, takes the head of the m8 value, and tries
 * to read it as an m30 term with exactly two items after the head. A successful read by m582 and
 * z1581 binds m26 and z127 in a new frame. z1583 then forces z113 over z1523 and returns m16
 * applied to m32's value for m26 together with the constant m584. A failed read leads to z1585,
 * which gives Compound.nil, or Globals.FALSE if that fallback yields KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Declares no fields, and the constructor only hands env to the ClosureAtom base.
    /// </summary>
    public class com_ms_win32_OUTLINETEXTMETRIC_otmFiller3 : ClosureAtom
    {
        public com_ms_win32_OUTLINETEXTMETRIC_otmFiller3(Environment env) : 
                base(env)
        {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchedEnv = null;
            // m580 looks m8 up in the environment built here, so that key has to match the pattern
            // given to MUtils.mmpat.
            matchedEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env)
                ;
            return m580(matchedEnv, globals);
        }

        public Flowable m580(Environment env, Globals globals)
        {
            // Only the head of the m8 value takes part in the match.
            Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead()
                ;
            Flowable result = null;
            Frame emptyFrame = PairFrame.nil;
            // The first alternative tries m582 on an empty PairFrame.nil and counts as a success
            // only if the result is not the KStream.theEmptyStream instance.
            if ((result = m582(head, emptyFrame, env, globals)) !=
                    KStream.theEmptyStream)
            {
                // The m26 binding from this frame must be in env before z1583 looks it up.
                env = env.adjoin((Frame) result.getHead());
                return z1583(env, globals);
            }
            else
                if ((result = z1585(head, PairFrame.nil, env, globals)) !=
                        KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame) result.getHead());
                    return Compound.nil;
                }
                else
                    return Globals.FALSE;
        }

        /// <summary>
        /// Ignores expr and returns cframe unchanged, adding no bindings.
        /// </summary>
        public Flowable z1585(Sexp expr, Frame cframe
                , Environment env, Globals globals) => 
                    cframe;

        public Flowable z1583(Environment env, Globals globals)
        {
            // z113 is applied to a list made from z1523, and every solution is forced and dropped
            // before the return value is computed.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq
                        .xxxx.z113)
                    .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq
                                .xxxx.z1523)
                            .cross(Compound.consFunc, Compound.nil), null, globals)
                    .forceAllSolutions();
            // Returns m16 applied to a list of m32's result on the m26 binding followed by the
            // constant m584.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq
                        .xxxx.m16)
                    .apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq
                                    .xxxx.m32)
                                .apply(
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq
                                                .xxxx.m26)
                                        .cross(
                                            Compound.consFunc,
                                            Compound.nil), null, globals)
                                .cross(
                                    Compound.consFunc,
                                    ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq
                                                .xxxxx.m584)
                                        .cross(
                                            Compound.consFunc,
                                            Compound.nil)), null, globals);
        }

        public Flowable m582(Sexp exp, Frame cframe, Environment env
                , Globals globals)
        {
            // A null from wfeFunctorCheckExpression, meaning the check against m30 failed, gives
            // the empty stream; otherwise the cdr past the head is handed to z1581.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                    (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq
                        .xxxx.m30)) != null)
                return z1581(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z1581(Compound exp, Frame cframe, Environment env
                , Globals globals)
        {
            // Only a two-item list binds: (p q) sets m26 to p and z127 to q, while lists of one or
            // three items return KStream.theEmptyStream.
            if (exp.Length() == 2)
            {
                // Items are cast to Flowable as they are bound, so any other item type throws
                // InvalidCastException.
                cframe = cframe.addBinding(new Binding(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq
                            .xxxx.m26, (Flowable) exp.car));
                exp = exp.cdr;
                // exp has moved one cell forward, so this binds z127 to the second item.
                cframe = cframe.addBinding(new Binding(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq
                            .xxxx.z127, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
