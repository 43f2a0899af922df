/*
 * Runs in the Kablok evaluator and turns one matched argument shape into a fixed sequence of
 * calls. apply binds the incoming arguments to xxxx.z118155, and evaluateClauses tries one clause:
 * the functor xxxx.m18176 with exactly two arguments. A match adjoins the bound frame and runs
 * evaluateFirstClause, which makes three calls for their effects and one call whose result is
 * returned, ending with the constant xxxxx.m19480. If there is no match, the default branch
 * returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_NMDATETIMEFORMAT_pszFormat : ClosureAtom {
        public com_ms_win32_NMDATETIMEFORMAT_pszFormat(Environment env) : base (env) {
        }
        /// <summary>
        /// The args pass through MUtils.mmpat against xxxx.z118155, so the matched value can be
        /// read back from evaluationEnv.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment evaluationEnv = null;
            evaluationEnv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return evaluateClauses(evaluationEnv, globals);
        }
        public Flowable evaluateClauses(Environment env, Globals globals) {
            // The clauses see only the head of the bound value.
            Sexp constraint = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable result = null;
            Frame newFrame = PairFrame.nil;
            // On success, result is the Frame from bindClauseArguments, and its two bindings
            // become lookups in the adjoined environment.
            if ((result = matchFirstClause(constraint, newFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) result.getHead());
                return evaluateFirstClause(env, globals);
            } else if ((result = matchDefaultClause(constraint, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) result.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Passes cframe back as is; expr is not inspected.
        /// </summary>
        public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable evaluateFirstClause(Environment env, Globals globals) {
            // The function at xxxx.m18160 is applied in turn to single-element lists holding the
            // values of xxxx.z119441, xxxx.m19306 and xxxx.m19394. Each stream is forced fully and
            // then discarded, so only the side effects and their order matter.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119441).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            // xxxx.m18178 is called on the first bound argument, and xxxx.m18162 then gets that
            // result paired with xxxxx.m19480 as a two-element list.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19480).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals);
        }
        public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // If the check against xxxx.m18176 returns null, the empty stream reports failure;
            // otherwise the cdr after the functor is bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return bindClauseArguments(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable bindClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Two elements are required: for (x y), x goes to xxxx.m18172 and y to xxxx.z118173,
            // and any other length fails the match.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }
    }
}
