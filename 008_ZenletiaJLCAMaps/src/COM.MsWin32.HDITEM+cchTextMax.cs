/*
 * Translates a field-access term by matching it against one rule. apply binds the arguments under
 * m5224, and matchRules takes the head of that binding and tries matchFieldAccess. That method
 * checks for the functor m5258 and binds the term's two operands to z15255 and z15241 in a fresh
 * frame. On success the frame is adjoined to the environment and translateFieldAccess builds the
 * result using the constant xxxxx.z15529.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_HDITEM_cchTextMax : ClosureAtom {
        public com_ms_win32_HDITEM_cchTextMax(Environment env):base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return matchRules(matchEnv, globals);
        }
        public Flowable matchRules(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable stream;
            Frame iframe = PairFrame.nil;
            // The frame has to be adjoined first, since translateFieldAccess reads z15255 from the
            // environment instead of receiving it as an argument.
            if ((stream = matchFieldAccess(expr, iframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return translateFieldAccess(env, globals);
            } else if ((stream = matchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return Compound.nil;
            } else return Globals.FALSE;
        }
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) { return cframe; }
        public Flowable translateFieldAccess(Environment env, Globals globals) {
            // Runs the z15229 closure on a list built from the m5518 value and forces all of its
            // solutions. The returned value is discarded, so this call matters only for what it
            // changes.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5518).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z15231 applied to a list whose first item is m5260's result on the
            // z15255 operand and whose rest holds xxxxx.z15529.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15529.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null result from wfeFunctorCheckExpression means the functor is not m5258 and
            // yields the empty stream. Otherwise the operand list after the functor goes on to be
            // bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null) return bindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable bindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two operands are accepted, and any other count returns the empty stream. For
            // operands A and B, z15255 gets A and z15241 gets B.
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
