/*
 * Rewrites the first argument it receives when that value is a z112777 form carrying exactly two
 * arguments, producing a new form from functions held in the environment. apply binds the argument
 * list to m12756, and Evaluate runs MatchFieldAccess and falls back to MatchAny. A successful
 * match adds its frame to the environment, so RewriteFieldAccess can look up z112773 as the form's
 * first argument. The rewritten form ends with the constant xxxxx.m13896.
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
    public class com_ms_win32_LVCOLUMN_T_iSubItem : ClosureAtom
    {
        public com_ms_win32_LVCOLUMN_T_iSubItem(Environment env) : base(env)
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
            Sexp newval_2 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable all = null;
            Frame cframe = PairFrame.nil;
            // Success is judged by reference inequality with the single empty-stream object, which
            // the object casts guarantee. The head of the returned value is the frame that gets
            // adjoined.
            if ((object) (all = MatchFieldAccess(newval_2, cframe, env, globals)) != (object) KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) all.getHead());
                return RewriteFieldAccess(env, globals);
            }
            else
            if ((object) (all = MatchAny(newval_2, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) all.getHead());
                // Every head rejected by MatchFieldAccess lands here, because MatchAny returns the
                // frame passed to it. Globals.FALSE is returned only if both matchers give back
                // the empty-stream object.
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
            // Applies z112761 to a one-item list of m13932's value, forcing all of its solutions
            // ahead of building the result; the stream it returns is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m13932).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z112763 applied to z112779 of the bound first argument, followed by
            // xxxxx.m13896. For example, z112777 with arguments a and b turns into z112763 applied
            // to (z112779 of a, xxxxx.m13896).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m13896).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the expression lacks the z112777 functor; otherwise its cdr, the
            // argument list, goes on to be bound.
            if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return BindFieldAccess(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindFieldAccess(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A count other than two, for example one or three, yields the empty stream and binds
            // nothing.
            if (exp.Length() == 2)
            {
                // The first argument becomes z112773 and the second m12774, each added to the
                // frame passed in, which starts as PairFrame.nil.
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
