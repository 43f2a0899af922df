/*
 * Implements a closure atom that matches a two-argument expression with functor m18176 and
 * rebuilds it. `apply` binds the arguments to z118155. `EvaluateWhen` then tests the head of that
 * binding with `MatchHead` and `MatchPair`, which bind m18172 and z118173. On a match,
 * `ApplyUpdate` calls m18160 for its effects and returns m18162 applied to m18178's result and the
 * constant m18984. Otherwise the fallback branch returns an empty list.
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
    public class com_ms_win32_MSG_message : ClosureAtom
    {
        public com_ms_win32_MSG_message(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment mmenv;

            // The pattern z118155 is matched against `args` in the captured environment, producing
            // the environment that `EvaluateWhen` reads.
            mmenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);

            return EvaluateWhen(mmenv, globals);
        }

        //when
        public Flowable EvaluateWhen(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;


            // A match frame other than `theEmptyStream` is adjoined, so the lookups of m18172
            // inside `ApplyUpdate` resolve to the first argument.
            if ((result = MatchHead(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return ApplyUpdate(env, globals);
            }
            else if ((result = MatchOtherwise(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            // Only reached if the fallback itself produces `theEmptyStream`.
            return Globals.FALSE;
        }

        public Flowable MatchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable ApplyUpdate(Environment env, Globals globals)
        {
            // The m18160 call on [z118955] is forced and its value discarded, so only its effects
            // matter; it runs before the result is built.
            env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118955).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            // With m18172 bound to a: t = m18178([a]), and the result is m18162([t, m18984]). The
            // constant m18984 is used directly, not looked up in `env`.
            return env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18984).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }
        //evalglobalhead
        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null return means the functor is not m18176, which reports failure as the empty
            // stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return MatchPair(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        //pairmatch
        public Flowable MatchPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments. For (a b), m18172 binds to a and z118173 to b; any
            // other length fails without binding.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }


    }
}
