/*
 * Handles the same two-argument z112777 expression shape as the lParam map, differing only in the
 * constant xxxxx.m5606 placed in the result. apply passes the call arguments to MUtils.mmpat, and
 * Dispatch reads the first element bound to m12756. MatchFieldAccess with BindFieldArguments
 * accepts it only with exactly two arguments, binding z112773 and m12774. The frame is then
 * adjoined and Translate runs; other input ends in Compound.nil via MatchAny or in Globals.FALSE.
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
    public  class com_ms_win32_LVITEM_mask : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_LVITEM_mask(Environment env)
            : base(env)
        {
            
        }

        /// <summary>
        /// Only args feeds the match; the exp parameter is ignored, and the captured env is the
        /// base for the new environment.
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
            // The match result is a frame, cast from the flowable's head and adjoined, so the
            // bindings for z112773 and m12774 are visible to Translate.
            if ((aflowable = MatchFieldAccess(nsexp, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)aflowable.getHead());
                return Translate(env, globals);
            }
            else if ((aflowable = MatchAny(nsexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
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
            // z112761 runs first on a one-element list of z114165's value, with every solution
            // forced; its result is not kept.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114165).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z112763 applied to two arguments: z112779 applied to the value bound
            // as z112773, and xxxxx.m5606.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m5606.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe,
            Environment env, Globals globals)
        {
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))) != null)
                return BindFieldArguments(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        public Flowable BindFieldArguments(Compound exp, Frame cframe,
            Environment env, Globals globals)
        {
            // Exactly two arguments are needed: with (x y) the frame gains z112773 = x and m12774
            // = y, and anything shorter or longer yields the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,
                    exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,
                    exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }
    }
}
