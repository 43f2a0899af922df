/*
 * Matches the call's arguments against the pattern m12756 in apply, then z114697 takes the head of
 * the value bound there and tries two branches in order. If the head passes the functor check
 * against z112777 and holds exactly two elements, m14698 binds them to z112773 and m12774. Those
 * bindings are adjoined to the environment, and m14700 computes the result. Otherwise the fallback
 * m14702 is tried, which yields Compound.nil, and Globals.FALSE is returned only when both
 * branches report the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_MCHITTESTINFO_st_wHour : ClosureAtom {
        public com_ms_win32_MCHITTESTINFO_st_wHour(Environment env) : base(env) {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            // The environment from mmpat replaces the closure's own env for the rest of the call,
            // so z114697 reads m12756 from the match.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return z114697(matchEnv, globals);
        }
        public Flowable z114697(Environment env, Globals globals) {
            // Only the head of the matched value is inspected by the branches below.
            Sexp hd = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();

            Flowable solution = null;
            Frame baseFrame = PairFrame.nil;

            // 1st try.
            if ((solution = z114699(hd, baseFrame, env, globals)) != KStream.theEmptyStream) {
                // The head of the solution is cast to Frame and layered onto env, which makes
                // z112773 and m12774 resolvable by the lookups in m14700.
                env = env.adjoin((Frame)solution.getHead());
                return m14700(env, globals);
            }
            // 2nd try.
            else if ((solution = m14702(hd, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)solution.getHead());
                return Compound.nil;
            }
            // 3rd Fails.
            else {
                // Reached only when both tries compare equal to KStream.theEmptyStream.
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Accepts any expression by returning the frame it receives untouched, here PairFrame.nil.
        /// </summary>
        public Flowable m14702(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // % NIL.
            return cframe;
        }
        public Flowable m14700(Environment env, Globals globals) {
            // The first apply is forced in full and its result dropped, so only its effects count,
            // and they happen before the second call below.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14634).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            {
                // z112779 is applied to the value of z112773, and that result, followed by the
                // constant z114701, is joined through Compound.consFunc into the argument list for
                // z112763.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114701.cross(Compound.consFunc, Compound.nil)), null, globals);
            }
        }

        // Smart expressions.
        public Flowable z114699(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // % OBLIGATORY.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) {
                // The checked expression replaces exp, and only its cdr is handed on for the
                // length test.
                return m14698(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable m14698(Compound exp, Frame cframe, Environment env, Globals globals) {
            // WFE.
            {
                // Exactly two elements are required: for (a b), z112773 is bound to a and m12774
                // to b, while a list of one or three elements falls through to the empty stream.
                if (exp.Length() == 2) {
                    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
                    exp = (Compound)(exp.cdr);
                    cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                    exp = (Compound)(exp.cdr);
                    return cframe;
                }
            }
            // The empty stream is the failure signal that z114697 compares against.
            return KStream.theEmptyStream;
        }
    }
}
