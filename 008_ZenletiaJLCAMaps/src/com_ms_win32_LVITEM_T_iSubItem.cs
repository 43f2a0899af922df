/*
 * Rewrites one expression through a pattern-matching closure: apply binds the incoming arguments
 * to m12756 with MUtils.mmpat, and matchClauses tries two clauses in order on the head of that
 * binding. The first clause needs an expression that passes WfeHelper.wfeFunctorCheckExpression
 * against z112777 and has exactly two arguments, which it binds to z112773 and m12774. On a match,
 * rewriteFieldAccess builds a result that ends with the constant xxxxx.m13896. Otherwise the
 * fallback clause yields Compound.nil, and Globals.FALSE is returned only if neither clause gives
 * a result other than theEmptyStream.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_LVITEM_T_iSubItem : ClosureAtom {
        public com_ms_win32_LVITEM_T_iSubItem(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment menv = null;
            menv = MUtils.mmpat((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, (Flowable)args, env);
            return matchClauses(menv, globals);
        }
        public Flowable matchClauses(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable retStream;
            Frame cframe = PairFrame.nil;
            // A clause counts as matched when its result is anything other than theEmptyStream.
            // The head of that result is then adjoined as the frame of new bindings.
            if ((retStream = matchFirstPattern(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) retStream.getHead());
                return rewriteFieldAccess(env, globals);
            } else if ((retStream = matchFallback(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) retStream.getHead());
                // The fallback builds no rewrite and returns an empty compound instead.
                return Compound.nil;
            } else return Globals.FALSE;
        }
        public Flowable matchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) => (Flowable) cframe;
        public Flowable rewriteFieldAccess(Environment env, Globals globals) {
            // Side-effect step: the function bound to z112761 is applied to the value of z114277
            // and fully forced. Nothing from it reaches the returned value.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114277).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
            // The returned value comes from z112763 applied to two items: z112779 applied to the
            // z112773 binding, then the constant xxxxx.m13896.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply((Flowable)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13896).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
        }
        public Flowable matchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The check either returns null or an expression that is then cast to Compound. The
            // cdr of that compound skips the functor and keeps the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return matchFirstPatternArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable matchFirstPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Argument count must be exactly 2. For example, (a b) binds z112773 to a and m12774
            // to b in that order, and any other length gives theEmptyStream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }
    }
}
