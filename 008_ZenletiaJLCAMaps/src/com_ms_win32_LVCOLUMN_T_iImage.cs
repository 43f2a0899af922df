/*
 * Rewrites the first argument it receives when that value is a z112777 form with exactly two
 * arguments, building a new form from functions looked up in the environment. apply binds the
 * argument list to m12756 and Evaluate tries MatchFieldAccess, then MatchAny. A successful match
 * frame is adjoined to the environment so that RewriteFieldAccess can read z112773 back out. The
 * rewritten form ends with the constant xxxxx.z13847.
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
    public class com_ms_win32_LVCOLUMN_T_iImage : ClosureAtom
    {
        public com_ms_win32_LVCOLUMN_T_iImage(Environment env) : base(env)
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
            Sexp newval_0 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable all = null;
            Frame cframe = PairFrame.nil;
            // Both tests compare by reference with the single empty-stream object, because the
            // object casts rule out any overloaded ==. Any other result counts as a match, and its
            // head is taken as the frame to adjoin.
            if ((object) (all = MatchFieldAccess(newval_0, cframe, env, globals)) != (object) KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) all.getHead());
                return RewriteFieldAccess(env, globals);
            }
            else
            if ((object) (all = MatchAny(newval_0, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) all.getHead());
                // Any head that is not a two-argument z112777 form ends here, because MatchAny
                // returns the frame it is given. Globals.FALSE is reached only if both matchers
                // return the empty-stream object.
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
            // Applies z112761 to a list holding m13932's value and forces all of its solutions
            // before the result is built; the stream this returns is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13932).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Applies z112763 to two items: z112779 applied to the bound first argument, then
            // xxxxx.z13847. So a head z112777 with arguments a and b yields z112763 applied to
            // (z112779 of a, xxxxx.z13847).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z13847).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeFunctorCheckExpression means the functor is not z112777. Otherwise
            // the cdr, the argument list, is passed on to be bound.
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return BindFieldAccess(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any other argument count, such as one or three, makes no bindings and fails with the
            // empty stream.
            if (exp.Length() == 2)
            {
                // The first argument binds to z112773 and the second to m12774, both added on top
                // of the frame passed in, which is PairFrame.nil.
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
