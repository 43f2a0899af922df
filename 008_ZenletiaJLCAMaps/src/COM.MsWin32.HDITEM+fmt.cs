/*
 * Rewrites a field-access expression whose functor is m5258 into a call built around the constant
 * xxxxx.z15549. Control runs from apply, which binds the arguments to m5224, into matchRules,
 * which tries matchFieldAccess and then matchAny in that order. A successful field-access match
 * binds the two operands as z15255 and z15241, extends the environment with them and hands off to
 * translateFieldAccess. The fallback path returns Compound.nil or Globals.FALSE without
 * translating.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_HDITEM_fmt : ClosureAtom {
        public com_ms_win32_HDITEM_fmt(Environment env):base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return matchRules(matchEnv, globals);
        }
        public Flowable matchRules(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable stream;
            Frame iframe = PairFrame.nil;
            if ((stream = matchFieldAccess(expr, iframe, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the frame is what makes the matched z15255 visible to the lookup
                // inside translateFieldAccess.
                env = env.adjoin((Frame)stream.getHead());
                return translateFieldAccess(env, globals);
            } else if ((stream = matchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Returns cframe untouched, so this catch-all rule binds no variables.
        /// </summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
        public Flowable translateFieldAccess(Environment env, Globals globals) {
            // As a side step ahead of the result, z15229 is applied to a list made from the m5518
            // value. Every solution is forced, and the value is then dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5518).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m5260 runs on z15255, and that value together with xxxxx.z15549 forms the list
            // handed to z15231.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15549.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return bindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable bindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Operand lists of any length other than 2 fail with the empty stream. With (A B), A
            // is bound to z15255 and B to z15241.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else return KStream.theEmptyStream;
        }
    }
}
