/*
 * Handles the two-argument form (z112777 x y). apply binds the incoming arguments to m12756 via
 * MUtils.mmpat. z117853 matches the head of that binding through z117855 and m17854, which bind x
 * to z112773 and y to m12774. On a match, m17856 applies z112779 to x and passes that, with a
 * constant, to z112763. Otherwise the fallback m17858 yields Compound.nil, and Globals.FALSE is
 * returned only if both clauses fail.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MINMAXINFO_X_ptMaxPosition_x
        : ClosureAtom
    {
        public com_ms_win32_MINMAXINFO_X_ptMaxPosition_x( Environment env)
            :
            base(env)
        {
        }
        public override  Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment GEN47851 = null;
            GEN47851 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return z117853(GEN47851, globals);
        }
        public  Flowable z117853(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable GEN47854 = null;
            Frame cframe = PairFrame.nil;
            // A clause fails by returning KStream.theEmptyStream. On success, the head of its
            // result is adjoined to env as a Frame so that m17856 sees the bindings.
            if( (GEN47854 = z117855(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)GEN47854.getHead());
                return m17856(env, globals);
            }
            else
                if( (GEN47854 = m17858(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)GEN47854.getHead());
                    return Compound.nil;
                }
                else
                    return Globals.FALSE;
        }
        /// <summary>
        /// Fallback clause: it accepts any expression by returning the frame passed in, which here
        /// is the empty PairFrame.nil.
        /// </summary>
        public  Flowable m17858(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public  Flowable m17856(Environment env, Globals globals)
        {
            // Evaluated first and only for its effects: z112761 is applied to (value of z117837),
            // all solutions are forced, and the stream is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117837).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z112763 of (z112779 of (value of z112773), constant z117857). For
            // (z112777 p q) that is z112763 of (z112779 of (p), z117857).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z117857).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Matches only expressions headed by the functor z112777 and hands their cdr, the
        /// arguments, to m17854. Anything else gives the empty stream.
        /// </summary>
        public  Flowable z117855(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return m17854(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public  Flowable m17854(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required, so (z112777 a) or (z112777 a b c) fails with the
            // empty stream.
            if( exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                // The second argument is bound after the first, once exp has advanced one cell.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

    }

    


}
