/*
 * Implements a closure atom that rewrites a one-argument expression. `apply` binds the incoming
 * arguments to the pattern z118155 and hands the new environment to `EvaluateWhen`. `EvaluateWhen`
 * takes the head of that binding and tries `MatchHead`, which requires functor m18188 and exactly
 * one argument, bound as z118173. On a match, `ApplyUpdate` first calls m18160 for its effects,
 * then builds and returns a nested call. Otherwise the fallback branch yields an empty list.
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
    public class com_ms_win32_MSG_MSG : ClosureAtom
    {
        public com_ms_win32_MSG_MSG(Environment env) : base(env)
        {
        }
        /// <summary>
        /// `MUtils.mmpat` matches `args` against z118155 in the closure's captured `env`; the
        /// parameter `exp` is not consulted on this path.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment mmenv;

            mmenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);

            return EvaluateWhen(mmenv, globals);
        }

        //when
        public Flowable EvaluateWhen(Environment env, Globals globals)
        {
            // Only the first solution of the z118155 binding is examined, via `getHead`.
            Sexp expr = env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;


            // `KStream.theEmptyStream` is the failure signal. On success the first frame is
            // adjoined, so `ApplyUpdate` can see z118173.
            if ((result = MatchHead(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return ApplyUpdate(env, globals);
            }
            else if ((result = MatchOtherwise(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The fallback adjoins its frame but returns the empty list without running
                // `ApplyUpdate`.
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            // Reached only if `MatchOtherwise` gives back `theEmptyStream`, which with
            // `PairFrame.nil` as input depends on how those two values compare.
            return Globals.FALSE;
        }

        /// <summary>
        /// Returns the frame it is given unchanged, so it matches anything and adds no bindings.
        /// </summary>
        public Flowable MatchOtherwise(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable ApplyUpdate(Environment env, Globals globals)
        {
            // Calls m18160 with a one-element list holding z118955's value. The stream is forced
            // and the result dropped, so this runs only for effects and must come before the
            // return value is built.
            env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118955).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions();
            // Reading inside out: A = m18164(); B = z118163([A]); C = m18162([B, m18956]), where
            // m18956 is a constant, not looked up; D = m18192(); E = z118191([C, D]); the result
            // is m18190([E]). Each list is built by `cross` with `consFunc` onto a `nil` tail.
            return env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18190).apply(env.lookupVariable((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m18956).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) env.lookupVariable((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
        }
        //evalglobalhead
        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // `wfeFunctorCheckExpression` yields null unless the functor is m18188. A non-null
            // result is cast to `Compound`, and its `cdr` holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188)) != null)
                return MatchSingle(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable MatchSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument passes. For an argument list (a), `cdr` is `nil`, so z118173
            // binds to a; an empty list or (a b) returns the empty stream.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }


    }
}
