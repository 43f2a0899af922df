/*
 * Matches a call's arguments against the pattern held in xxxx.m8, then dispatches on the shape of
 * the matched subject through three clauses tried in order. The first accepts a compound with
 * functor z131 whose first argument is an m24 term of exactly two arguments and which has exactly
 * one more argument. It binds m20, z121 and m76 and applies the closure bound to m12. The second
 * accepts a compound with functor m34 and exactly one argument, binds m76 and applies the closure
 * bound to z135. The third returns the empty compound, and each clause's Frame is adjoined to the
 * environment before its action runs.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_fx_IFxLocaleFormatting_ensureNotDirty : ClosureAtom
    {
        public com_ms_fx_IFxLocaleFormatting_ensureNotDirty(Environment env) : base(env)
        {
        }
        override public Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            // mmpat binds the incoming arguments to the m8 pattern inside the closure's captured
            // environment; the clauses below read from the environment it returns, not the
            // captured one.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, env);
            return z13685(matchEnv, globals);
        }
        public Flowable z13685(Environment env, Globals globals)
        {
            // The subject is the head of the value bound to m8, and every clause matcher tests
            // this one expression.
            Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            // Each matcher returns either a frame of bindings or the empty stream. The first
            // non-empty result wins, so clause order decides which action runs when more than one
            // could match.
            if ((res = m3690(subject, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the first frame of the result makes m20, z121 and m76 visible to the
                // closure looked up next. That closure is called with no arguments, so it must
                // read its inputs from this environment.
                env = env.adjoin((Frame)(res.getHead()));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null, globals);
            }
            else if ((res = m3692(subject, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(res.getHead()));
                return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
            }
            else if ((res = z13693(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(res.getHead()));
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        public Flowable z13693(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m3692(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null unless exp carries the m34 functor; on success
            // its cdr, the argument list, is passed on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
                return z13691(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z13691(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required, and an empty list or a list with a second element
            // gives the empty stream. For arguments (a) the frame gains m76 = a.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        public Flowable m3690(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
                return z13689(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z13689(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument must be an m24 term. The remaining arguments travel in the
                // GenericInternalFunction state, and flatmap feeds each frame from m3688 to call
                // with label 0, which checks them in m3686. Example: arguments (m24(x, y), z) give
                // m20 = x and z121 = y, then m76 = z.
                return m3688(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        public Flowable m3686(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Applies the same single-argument rule as z13691 to what is left after the m24 term,
            // so leftovers (z w) or () fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        public Flowable m3688(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
                return z13687(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable z13687(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The length must be exactly 2. The two arguments are bound in order to m20 and z121
            // on top of the incoming frame.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        override public Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            // Label 0 is the continuation created in z13689. Here state holds the remaining
            // arguments, the environment and the globals in that order, and arg is the frame being
            // extended. Any other label yields null.
            switch (label)
            {
            case 0:
                result = m3686(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                break;
            }
            return result;
        }
    }
}
