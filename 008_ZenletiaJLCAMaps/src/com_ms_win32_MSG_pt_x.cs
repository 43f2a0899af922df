/*
 * Implements a closure atom that accepts an expression with functor m18176 and exactly two
 * arguments, then rebuilds it. `apply` binds the arguments to z118155, and `EvaluateWhen` matches
 * the head of that binding. A match binds m18172 and z118173 and leads to `ApplyUpdate`. That
 * method calls m18160 for its effects, then returns m18162 applied to m18178's result and the
 * constant z114071. When the head does not match, the fallback returns an empty list.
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
    public class com_ms_win32_MSG_pt_x : ClosureAtom
    {
        public com_ms_win32_MSG_pt_x(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment mmenv;

            // `MUtils.mmpat` builds the working environment from `args` and the closure's captured
            // `env`.
            mmenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);

            return EvaluateWhen(mmenv, globals);
        }

        //when
        public Flowable EvaluateWhen(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;


            // Success adjoins the first frame of the match stream before `ApplyUpdate` runs, which
            // makes m18172 visible there.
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
            // Returned only when `MatchOtherwise` also yields `theEmptyStream`.
            return Globals.FALSE;
        }

        public Flowable MatchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable ApplyUpdate(Environment env, Globals globals)
        {
            // Effect-only step: m18160 gets [z118955]; its stream is forced and the value dropped,
            // ahead of building the result.
            env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118955).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            // Traced with m18172 bound to a: t = m18178([a]), then m18162([t, z114071]). Here
            // z114071 is a constant taken directly, not an environment lookup.
            return env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z114071).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }
        //evalglobalhead
        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Passes only when the functor is m18176; the `cdr` of the checked compound holds the
            // argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return MatchPair(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        //pairmatch
        public Flowable MatchPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a two-element list matches. For (a b), the first element is bound to m18172 and
            // the second to z118173; other lengths give the empty stream.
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
