/*
 * Matches the head of the argument list bound by MUtils.mmpat against two patterns plus a
 * catch-all, and computes the result of whichever case matches. apply binds the arguments into
 * lenv, and pz_11_sexp tries each matcher in order. A matcher returns a Frame of bindings or
 * KStream.theEmptyStream. A winning frame is adjoined to the environment so the result expression
 * can read its bindings. Unlike the setCapacity closure, every matcher here finishes in one pass,
 * so no call continuation is needed.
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
    public class com_ms_util_Queue_removeAllElements : ClosureAtom
    {
        public com_ms_util_Queue_removeAllElements(Environment envorg) : base(envorg) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment lenv = null;
            lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, env);
            return pz_11_sexp(lenv, globals);
        }
        public Flowable pz_11_sexp(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;

            // First pattern: an m5640 form whose single argument is a z15635 form of exactly two
            // items, bound to z15631 and m5632.
            if ((res = p852_def_w_1(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)res.getHead());
                // The expression is built inside out. z15667 is applied to (value of z15631), and
                // z15663 is applied to (that result, xxxxx.z1317). z15665 is applied to no
                // arguments, and m5662 then receives (z15663 result, z15665 result). Each argument
                // list is formed by cross with Compound.consFunc ending in Compound.nil, and C#
                // evaluates the z15663 call before the z15665 call.
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5662).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15663).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15667).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.z1317).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15665).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else if ((res = p855_def_w_1(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)res.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15645).apply(Compound.nil, null, globals);
            }
            else if ((res = w_any(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)res.getHead());
                return Compound.nil;
            }

            return Globals.FALSE;
        }
        public Flowable w_any(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable p855_def_w_1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644)) != null)
                return p855_ela(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable p855_ela(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only an empty argument list matches; (m5644 x) falls through to the catch-all.
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable p852_def_w_1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)) != null)
                return p852_ela1(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable p852_ela1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required, and it must itself be a z15635 form. Unlike the
            // m5640 case in the setCapacity closure, no second argument is bound to z15771.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return p852_ela(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable p852_ela(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635)) != null)
                return p852_ela_1(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable p852_ela_1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (a b), z15631 gets a and then m5632 gets b; a list of one or three items fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15631, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
