/*
 * Rewrites the first argument it receives when that value is a z112777 form with exactly two
 * arguments, building the new form from functions found in the environment. apply binds the
 * argument list to m12756, and Evaluate tries MatchFieldAccess first and MatchAny second. The
 * frame from a successful match is adjoined to the environment, so RewriteFieldAccess sees z112773
 * bound to the form's first argument. The rewritten form ends with the constant xxxxx.z15587.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_LVCOLUMN_T_iOrder : ClosureAtom
    {
        public com_ms_win32_LVCOLUMN_T_iOrder(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
            return Evaluate(env, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp newval_1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable all = null;
            Frame cframe = PairFrame.nil;
            // The object casts force a reference comparison with the one empty-stream object.
            // Anything else is a match, and its head is used as the frame to adjoin.
            if ((object) (all = MatchFieldAccess(newval_1, cframe, env, globals)) != (object) KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) all.getHead());
                return RewriteFieldAccess(env, globals);
            }
            else
            if ((object) (all = MatchAny(newval_1, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) all.getHead());
                // Reached for every head that fails MatchFieldAccess, since MatchAny hands back
                // its input frame. Globals.FALSE follows only if both matchers return the
                // empty-stream object.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable RewriteFieldAccess(Environment env, Globals globals)
        {
            // Calls z112761 with a list of m13932's value and forces every solution before the
            // returned form is built; the resulting stream itself is not kept.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13932).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z112763 applied to z112779 of the bound first argument followed by
            // xxxxx.z15587. For example, z112777 with arguments a and b becomes z112763 applied to
            // (z112779 of a, xxxxx.z15587).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z15587).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when the functor is not z112777; on success the
            // cdr, which holds the arguments, is bound.
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return BindFieldAccess(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only exactly two arguments match; one or three arguments, for instance, return the
            // empty stream without binding anything.
            if (exp.Length() == 2)
            {
                // The first argument is bound to z112773 and the second to m12774, stacked onto
                // the incoming PairFrame.nil frame.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable) ((Compound) exp).car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable) ((Compound) exp).car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
