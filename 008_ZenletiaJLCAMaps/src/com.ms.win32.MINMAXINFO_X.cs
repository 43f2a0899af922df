/*
 * Handles the one-argument call form (z112789 x). apply binds the incoming arguments to m12756
 * through MUtils.mmpat. m17844 then tries two clauses on the head of that binding. The first,
 * m17846 with z117845, binds x to m12774 and runs z117847, which chains functions looked up in
 * env. The second clause, m17848, accepts by returning its empty frame and gives Compound.nil.
 * Globals.FALSE comes back only if both clauses fail.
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
    public class com_ms_win32_MINMAXINFO_X_MINMAXINFO_X
        : ClosureAtom
    {
        public com_ms_win32_MINMAXINFO_X_MINMAXINFO_X( Environment env)
            :
            base(env)
        {
        }
        public override  Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment GEN47846 = null;
            GEN47846 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return m17844(GEN47846, globals);
        }
        /// <summary>
        /// A clause fails by returning KStream.theEmptyStream. On success, the head of its result
        /// is cast to Frame and adjoined to env, so the clause body can see the new bindings.
        /// </summary>
        public  Flowable m17844(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable GEN47847 = null;
            Frame cframe = PairFrame.nil;
            if( (GEN47847 = m17846(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)GEN47847.getHead());
                return z117847(env, globals);
            }
            else
                if( (GEN47847 = m17848(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)GEN47847.getHead());
                    return Compound.nil;
                }
                else
                    return Globals.FALSE;
        }
        /// <summary>
        /// Fallback clause: it matches whatever expression it gets by returning the frame it was
        /// passed, which here is the empty PairFrame.nil.
        /// </summary>
        public  Flowable m17848(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public  Flowable z117847(Environment env, Globals globals)
        {
            // Runs first and only for its effects: z112761 is applied to a one-element list
            // holding the value of z117837, every solution is forced, and the resulting stream is
            // discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z117837).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Read inside out: a = z112765 of no arguments, b = m12764 of (a), c = z112763 of (b,
            // constant m17838), d = m12792 of (c, z112793 of no arguments), and the result is
            // z112791 of (d). Each argument list is built with cross and Compound.consFunc onto
            // Compound.nil.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m17838).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals);
        }
        public  Flowable m17846(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null)
                return z117845(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public  Flowable z117845(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required: a non-empty list with an empty cdr. So (z112789)
            // and (z112789 a b) both fail with the empty stream.
            if( exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // The lone argument becomes m12774. The frame itself is the success value whose
                // head m17844 adjoins.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

    }

    


}
