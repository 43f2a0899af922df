/*
 * Dispatches on the head of the value that apply's pattern match binds to m12756, and its answer
 * carries the constant z114721. z114719 and m14718 form the first branch: a functor check against
 * z112777 followed by a two-element test. That test binds z112773 and m12774, and the bindings are
 * adjoined before m14720 runs. If that branch yields the empty stream, m14722's fallback ends the
 * call with Compound.nil. Globals.FALSE is returned only when both branches fail.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_MCHITTESTINFO_st_wMinute : ClosureAtom {
        public com_ms_win32_MCHITTESTINFO_st_wMinute(Environment env) : base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            // The matched environment, not the closure's stored one, is passed to z114717.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return z114717(matchEnv, globals);
        }
        public Flowable z114717(Environment env, Globals globals) {
            // Both tries receive only this head value.
            Sexp hd = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

            Flowable solution = null;
            Frame baseFrame = PairFrame.nil;

            // 1st try.
            if ((solution = z114719(hd, baseFrame, env, globals)) != KStream.theEmptyStream) {
                // The frame from the first try must be adjoined before m14720 runs, since m14720
                // reads z112773 through env.
                env = env.adjoin((Frame)solution.getHead());
                return m14720(env, globals);
            }
            // 2nd try.
            else if ((solution = m14722(hd, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)solution.getHead());
                return Compound.nil;
            }
            // 3rd Fails.
            else {
                // Both the first try and the fallback compared equal to the empty stream.
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Returns its frame argument unchanged, whatever expr is.
        /// </summary>
        public Flowable m14722(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // % NIL.
            return cframe;
        }
        public Flowable m14720(Environment env, Globals globals) {
            // Its solutions are all forced and the result is discarded, so this call completes
            // before the value below is computed.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            {
                // The argument list for z112763 is the result of z112779 on the value of z112773,
                // followed by the constant z114721, joined through Compound.consFunc.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114721.cross(Compound.consFunc, Compound.nil)), null, globals);
            }
        }

        // Smart expressions.
        public Flowable z114719(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // % OBLIGATORY.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) {
                // Only the cdr of the expression returned by the check reaches the length test.
                return m14718(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable m14718(Compound exp, Frame cframe, Environment env, Globals globals) {
            // WFE.
            {
                // For (p q), p is bound to z112773 and q to m12774, while a list of any other
                // length skips the bindings.
                if (exp.Length() == 2) {
                    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
                    exp = (Compound)(exp.cdr);
                    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                    exp = (Compound)(exp.cdr);
                    return cframe;
                }
            }
            // The empty stream tells z114717 to move on to the fallback.
            return KStream.theEmptyStream;
        }
    }
}
