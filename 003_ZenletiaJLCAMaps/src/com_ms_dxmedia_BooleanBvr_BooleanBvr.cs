/*
 * Rewrites a call by matching the head of its argument z166705 against three rules, in order. A
 * form headed by the functor m66754 with exactly two arguments returns the value of z166709 from
 * the environment; the same functor with exactly one argument builds the nested call
 * z166765(m66766(z166767(), m66768())); anything else returns Compound.nil. Each matcher returns a
 * frame of new bindings or KStream.theEmptyStream, and m67336 adjoins the first frame to env
 * before the rule's body runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_dxmedia_BooleanBvr_BooleanBvr : ClosureAtom
    {
        public com_ms_dxmedia_BooleanBvr_BooleanBvr(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
            return this.m67336(env, globals);
        }

        public Flowable m67336(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
            Flowable flowable = null;
            Frame cframe = PairFrame.nil;

            // The two-argument rule is checked before the one-argument rule, and the catch-all
            // z167341 must stay last because it accepts every expression.
            if ((flowable = this.m67338(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                // The value is returned as looked up, without being applied; z166709 is not among
                // the names this rule binds, so its value comes from this.env or from the argument
                // bindings.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166709);
            }
            else if ((flowable = this.m67340(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                // z166767 and m66768 are each applied to an empty argument list; their results
                // form a two-element list passed to m66766, whose result becomes the single
                // argument of z166765.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166765).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166767).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((flowable = this.z167341(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)flowable.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable z167341(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }


        /// <summary>
        /// Accepts only forms whose functor is m66754, then matches their argument list (the cdr)
        /// in z167339.
        /// </summary>
        public Flowable m67340(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return this.z167339(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z167339(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument, meaning a non-empty list whose cdr is nil: (m66754 a) binds
            // z166751 to a, while (m66754) and (m66754 a b) fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable m67338(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
                return this.z167337(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable z167337(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments: z166751 takes the first and z166743 the second, so (m66754 a
            // b) gives z166751 = a and z166743 = b; any other count fails.
            if (exp.Length() == 2)
            { // length = 2
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
