/*
 * Matches an expression headed by the z112777 functor with exactly two arguments and turns it into
 * a call of z112763 on a transformed first argument and the constant xxxxx.m3946. The call
 * arguments go through MUtils.mmpat, and the expression under m12756 is matched by
 * MatchFieldAccess. BindFieldArguments then binds z112773 and m12774 in a fresh frame. Failing the
 * match, MatchAny yields Compound.nil or Dispatch returns Globals.FALSE.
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
    public  class com_ms_win32_LVITEM_lParam : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_LVITEM_lParam(Environment env)
            : base(env)
        {
            
        }

        public override Flowable apply(Compound args, Flowable exp,
              Globals globals)
        {
            Environment tmp;

            tmp = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);

            return Dispatch(tmp, globals);
        }

        public Flowable Dispatch(Environment env, Globals globals)
        {
            Sexp sexp2;
            Flowable aflowable;
            Frame emptyFrame = PairFrame.nil;

            sexp2 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            // The matched frame is adjoined to the environment, which is how Translate later finds
            // the value bound to z112773.
            if ((aflowable = MatchFieldAccess(sexp2, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)aflowable.getHead());
                return Translate(env, globals);
            }
            else if ((aflowable = MatchAny(sexp2, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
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
            // Run for effect before the result is built: z112761 receives a one-element list with
            // the value of z114165, and its solutions are forced, then discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114165).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // z112779 is applied to the first field argument, bound as z112773. Its result and
            // xxxxx.m3946 form the two-element argument list passed to z112763, whose result is
            // returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m3946.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe,
            Environment env, Globals globals)
        {
            // A null check result means the functor does not match; otherwise the expression's cdr
            // is taken as the argument list.
            if ((exp = (WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))) != null)
                return BindFieldArguments(((Compound)exp).cdr, cframe, env, globals);

            return KStream.theEmptyStream;
        }

        public Flowable BindFieldArguments(Compound exp, Frame cframe,
            Environment env, Globals globals)
        {
            // Length must be exactly 2: for (o f), z112773 is bound to o and m12774 to f, while
            // (o) or (o f g) give the empty stream.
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
