/*
 * Maps a two-operand field-access term to a rewritten form through a single match rule, with the
 * constant xxxxx.z15539 as its distinguishing piece. apply binds the incoming arguments to m5224,
 * and matchRules inspects the head of that binding. matchFieldAccess accepts the term only under
 * the functor m5258, and bindFieldAccessArguments puts the operands in a new frame as z15255 and
 * z15241. That frame is adjoined to the environment before translateFieldAccess runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_HDITEM_cxy : ClosureAtom {
        public com_ms_win32_HDITEM_cxy(Environment env):base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return matchRules(matchEnv, globals);
        }
        public Flowable matchRules(Environment env, Globals globals) {
            // getHead means only the first value bound to m5224 is matched.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable stream;
            Frame iframe = PairFrame.nil;
            if ((stream = matchFieldAccess(expr, iframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return translateFieldAccess(env, globals);
            } else if ((stream = matchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        /// <summary>
        /// Matches anything: the incoming frame is returned as is, with nothing bound.
        /// </summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
        public Flowable translateFieldAccess(Environment env, Globals globals) {
            // The forced evaluation of z15229 over the m5518 value happens before the result is
            // built, and its return value is thrown away.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5518).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // For a term with operands A and B, this returns z15231 applied to a list of m5260's
            // result on A followed by xxxxx.z15539.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15539.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A failed functor check shows up as null and turns into the empty stream, which makes
            // matchRules try the fallback rule.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return bindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable bindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The length must be exactly 2. The first operand is bound before the cdr advances to
            // the second.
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
