/*
 * Maps one argument shape onto a fixed call sequence in the Kablok evaluator. apply binds the
 * arguments to xxxx.z118155, and evaluateClauses reads them back and tries a single clause. That
 * clause needs the functor xxxx.m18176 followed by exactly two arguments. On a match,
 * evaluateFirstClause makes three calls for their effects and then one call whose result is
 * returned; otherwise the default branch returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_NMDATETIMEFORMAT_pszDisplay : ClosureAtom {
        public com_ms_win32_NMDATETIMEFORMAT_pszDisplay(Environment env) : base (env) {
        }
        /// <summary>
        /// MUtils.mmpat binds args to xxxx.z118155 before any clause runs, so evaluateClauses can
        /// look the value up in the returned environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment evaluationEnv = null;
            evaluationEnv = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return evaluateClauses(evaluationEnv, globals);
        }
        public Flowable evaluateClauses(Environment env, Globals globals) {
            // Only the head of the bound value is tested.
            Sexp constraint = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable result = null;
            Frame newFrame = PairFrame.nil;
            // A non-empty result is the Frame built by bindClauseArguments; adjoining it makes
            // both bound names visible to evaluateFirstClause.
            if ((result = matchFirstClause(constraint, newFrame, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) result.getHead());
                return evaluateFirstClause(env, globals);
            } else if ((result = matchDefaultClause(constraint, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) result.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Returns the given frame unchanged, without testing expr.
        /// </summary>
        public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable evaluateFirstClause(Environment env, Globals globals) {
            // Each of these three lines applies the function bound to xxxx.m18160 to a one-element
            // list built with consFunc onto nil. forceAllSolutions runs each stream to completion
            // and its value is dropped, so these calls act only through their effects and run in
            // this order before the returned call.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119441).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19394).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            // The return value is xxxx.m18162 applied to a two-element list: first the result of
            // xxxx.m18178 on the value bound to xxxx.m18172, then the constant xxxxx.m19470.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19470).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals);
        }
        public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null from the functor check against xxxx.m18176 yields the empty stream, which
            // means no match; otherwise the arguments after the head go on to be bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) return bindClauseArguments(((Compound) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
        }
        public Flowable bindClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // For (a b), a is bound to xxxx.m18172 and b to xxxx.z118173; a list of one or three
            // elements returns the empty stream.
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
