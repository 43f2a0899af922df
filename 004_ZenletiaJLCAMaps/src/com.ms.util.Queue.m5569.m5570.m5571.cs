/*
 * Matches the head of the argument list bound by MUtils.mmpat against patterns tried in a fixed
 * order, and returns a different value for each match. apply binds the arguments into lenv and
 * hands it to pz_10_sexp. Each p8xx matcher returns a Frame of bindings on success or
 * KStream.theEmptyStream on failure. The winning frame is adjoined to the environment before the
 * result is read from it. The first pattern matches in two steps joined by flatmap, so its second
 * half resumes through call with label 0.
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
    public class com_ms_util_Queue_setCapacity : ClosureAtom
    {

        public com_ms_util_Queue_setCapacity(Environment envorg) : base(envorg) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment lenv = null;
            // mmpat builds lenv from args and this closure's env, and pz_10_sexp then reads the
            // m5618 entry of that environment, so the pattern key here and the lookup key there
            // must stay the same.
            lenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, env);
            return pz_10_sexp(lenv, globals);
        }
        public Flowable pz_10_sexp(Environment env, Globals globals)
        {
            // Only the head of the m5618 value is matched; anything after it is not looked at.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;

            // First pattern: an m5640 form with two arguments, the first a z15635 form of exactly
            // two items. On a match the value bound to z15641 is returned as it is, without being
            // called.
            if ((res = p847_def_w_1(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Here res comes from flatmap, so its head is the first frame that matched both
                // arguments.
                env = env.adjoin((Frame)res.getHead());
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15641);
            }
            else if ((res = p849_def_w_1(expr, cframe, env, globals)) != KStream.theEmptyStream)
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
        public Flowable p849_def_w_1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives non-null when exp carries the m5644 functor; its cdr
            // is then the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5644)) != null)
                return p849_ela1(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable p849_ela1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required: a list (x) binds x to z15771, while () or (x y)
            // fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15771, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable p847_def_w_1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)) != null)
                return p847_ela3(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable p847_ela3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // p847_def_w_2 matches the first argument. flatmap then passes each frame it
                // yields to call with label 0, along with the remaining arguments, env and
                // globals, saved in the state array in that order.
                return p847_def_w_2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        public Flowable p847_ela2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Continuation for the second argument: the rest must hold exactly one item, which is
            // bound to z15771 on top of the frame that already holds z15631 and m5632.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15771, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable p847_def_w_2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15635)) != null)
                return p847_ela_1(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable p847_ela_1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For a z15635 form with items (a b), the frame gets z15631 = a and then m5632 = b;
            // any other length fails.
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

        /// <summary>
        /// Dispatch target for the GenericInternalFunction callbacks created with this instance;
        /// the state indexes read here must match the array built in p847_ela3.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            int branch = label;
            switch (branch)
            {
                // Label 0 is the only one handled; any other label returns null.
                case 0:
                    retval = p847_ela2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return retval;
        }
    }
}
