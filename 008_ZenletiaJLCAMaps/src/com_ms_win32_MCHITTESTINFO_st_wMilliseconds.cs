/*
 * Runs the same two-branch dispatch as its siblings, but its result carries the constant z114711.
 * apply matches the arguments against m12756, and z114707 tests the head of that value. z114709
 * checks the head against the functor z112777. m14708 then requires two elements and binds them to
 * z112773 and m12774, after which m14710 builds the answer from the enlarged environment. Failing
 * that, m14712 lets the fallback return Compound.nil, and Globals.FALSE covers the case where both
 * branches give the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_MCHITTESTINFO_st_wMilliseconds : ClosureAtom {
        public com_ms_win32_MCHITTESTINFO_st_wMilliseconds(Environment env) : base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            // mmpat produces the environment that all later lookups in this call go through.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return z114707(matchEnv, globals);
        }
        public Flowable z114707(Environment env, Globals globals) {
            Sexp hd = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

            Flowable solution = null;
            Frame baseFrame = PairFrame.nil;

            // 1st try.
            if ((solution = z114709(hd, baseFrame, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the solution's head, cast to Frame, is what lets m14710 look up
                // z112773.
                env = env.adjoin((Frame)solution.getHead());
                return m14710(env, globals);
            }
            // 2nd try.
            else if ((solution = m14712(hd, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)solution.getHead());
                return Compound.nil;
            }
            // 3rd Fails.
            else {
                // Returned only if the fallback result also equals KStream.theEmptyStream.
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Ignores expr and hands back cframe as given.
        /// </summary>
        public Flowable m14712(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // % NIL.
            return cframe;
        }
        public Flowable m14710(Environment env, Globals globals) {
            // Run purely for its effects: every solution of z112761 applied to the value of m14634
            // is forced and then discarded before the return value is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            {
                // The result of z112779 on z112773 and the constant z114711 are combined through
                // cross with Compound.consFunc as the arguments of z112763.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114711.cross(Compound.consFunc, Compound.nil)), null, globals);
            }
        }

        // Smart expressions.
        public Flowable z114709(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // % OBLIGATORY.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) {
                // A null from the functor check means no match, which skips to the empty stream.
                return m14708(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable m14708(Compound exp, Frame cframe, Environment env, Globals globals) {
            // WFE.
            {
                // With the list (x y), x goes to z112773 and y to m12774, and each cdr step walks
                // one element forward; any other length binds nothing.
                if (exp.Length() == 2) {
                    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
                    exp = (Compound)(exp.cdr);
                    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                    exp = (Compound)(exp.cdr);
                    return cframe;
                }
            }
            // Signals failure to z114707 so the fallback branch is tried.
            return KStream.theEmptyStream;
        }
    }
}
