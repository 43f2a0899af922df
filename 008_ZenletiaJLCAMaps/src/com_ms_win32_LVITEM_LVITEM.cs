/*
 * Rewrites an expression headed by the z112789 functor with exactly one argument into a nested
 * application of closures fetched from the environment. apply builds an environment from the call
 * arguments. Dispatch reads the expression from m12756 and tries MatchConstructor, which uses
 * BindConstructorArgument to bind the argument as m12774. A match adjoins that frame and runs
 * Translate; otherwise Dispatch falls back to MatchAny or returns Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
    public  class com_ms_win32_LVITEM_LVITEM : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_LVITEM_LVITEM(Environment env)
            : base(env)
        {
            
        }

        /// <summary>
        /// The exp parameter is not used: only args reach MUtils.mmpat, together with the captured
        /// env, and Dispatch then looks up m12756 in the environment that call returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp,
              Globals globals)
        {
            Environment tmp;

            tmp = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);

            return Dispatch(tmp, globals);
        }

        public Flowable Dispatch(Environment env, Globals globals)
        {
            Sexp nsexp;
            Flowable aflowable;
            Frame emptyFrame = PairFrame.nil;
            

            nsexp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            // Any result other than KStream.theEmptyStream counts as a match; its head is cast to
            // Frame and adjoined, so the environment Translate receives also carries the m12774
            // binding.
            if ((aflowable = MatchConstructor(nsexp, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)aflowable.getHead());
                return Translate(env, globals);
            }
            else if ((aflowable = MatchAny(nsexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // MatchAny returns the frame it was given, so this branch yields Compound.nil
                // rather than a translation whenever PairFrame.nil differs from the empty stream.
                env = env.adjoin((Frame)aflowable.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe,
            Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable Translate(Environment env, Globals globals)
        {
            // Evaluated first and only for effect: z112761 gets a one-element list holding the
            // value of z114165, all its solutions are forced, and the stream is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114165).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Built inside out: z112765 is applied to nothing, and its result goes alone to
            // m12764. That result plus xxxxx.m14166 are the two arguments to z112763, which with
            // z112793's result feed m12792, whose result alone goes to z112791.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14166.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        public Flowable MatchConstructor(Sexp exp, Frame cframe,
            Environment env, Globals globals)
        {
            // A null result from the functor check means no match; otherwise the returned
            // expression is treated as a Compound whose cdr holds the arguments.
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))) != null)
                return BindConstructorArgument(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        public Flowable BindConstructorArgument(Compound exp, Frame cframe,
            Environment env, Globals globals)
        {
            // Requires exactly one argument: for (a) m12774 is bound to a, while () or (a b) give
            // the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,
                    exp.car));

                return cframe;
            }

            return KStream.theEmptyStream;
        }
    }
}
