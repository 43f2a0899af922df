/*
 * Part of a rule matcher on com_ms_dxmedia_Statics_add that tests an expression against patterns
 * and yields a stream of binding frames, where the empty stream means no match. Functor-check
 * methods such as m71372 and z171357 confirm the expression's functor and then walk its argument
 * list. Each head argument is bound to a variable in the current Frame and may be filtered by a
 * guard. The rest of the list is handed to a numbered continuation through flatmap on a
 * GenericInternalFunction that captures the tail, env and globals. Guards evaluate a test in env
 * adjoined with the candidate frame, then keep the frame, drop it, or fan it out depending on the
 * answer. Each binder, guard and test triple differs only in its variable symbol, the constant
 * passed to the test, and its continuation number.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_dxmedia_Statics_add : ClosureAtom
    {
        /// <summary>
        /// Returns the empty stream unless exp passes the functor check for m66754. On success, the
        /// checked result is cast to Compound and its argument list (cdr) is matched by z171371.
        /// </summary>
        public Flowable m71372(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment reuses exp for the checked value, so the cast below applies to what
            // wfeFunctorCheckExpression returned rather than the caller's original argument.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null))
                return z171371(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument of a non-empty argument list with m71360, then resumes each
        /// frame that yields with continuation 31 on the remaining arguments. An empty list (nil)
        /// gives no match at all.
        /// </summary>
        public Flowable z171371(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable _1 = m71360(exp.car, cframe, env, globals);
                var _2 = this;
                // The number 31 selects which continuation of this object GenericInternalFunction
                // runs for each frame. The three array slots hold the unconsumed tail, env and
                // globals, in that order.
                int _3 = 31;
                object[] _4 = new object[3];
                _4[(int) 0] = exp.cdr;
                _4[(int) 1] = env;
                _4[(int) 2] = globals;
                return _1.flatmap(new GenericInternalFunction(_2, _3, _4));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first argument to m67124 and keeps the frame only if the m71366 guard accepts
        /// it. Each surviving frame continues with number 30 on the rest of the list; nil yields no
        /// match.
        /// </summary>
        public Flowable m71358(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                // Binding runs before the guard because the guard's test reads m67124 from the
                // environment built from the new frame.
                Flowable _1 = m71366(m71364(exp.car, cframe, env, globals), env, globals);
                var _2 = this;
                int _3 = 30;
                object[] _4 = new object[3];
                _4[(int) 0] = exp.cdr;
                _4[(int) 1] = env;
                _4[(int) 2] = globals;
                return _1.flatmap(new GenericInternalFunction(_2, _3, _4));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a one-element argument list: (x) passes, while () and (x y) give the empty
        /// stream. The element is bound to z167125 and checked by the m71370 guard. No continuation
        /// follows, so this step ends the argument walk.
        /// </summary>
        public Flowable z171361(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
                return m71370(m71368(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard for frames from m71368. Runs the z171367 test in env extended with the frame's
        /// bindings and turns the answer into a stream of frames.
        /// </summary>
        public Flowable m71370(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty match leaves nothing to test, so the empty stream passes straight through.
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                // The cast requires a non-empty match result to be a Frame, which is what the
                // binding methods return.
                result = z171367(env.adjoin(((Frame) matchresult)), globals);
                // There are three outcomes. No answer drops the frame. A single answer keeps it
                // unless that answer is Globals.FALSE: a single FALSE yields the empty stream,
                // while any other single value returns matchresult itself. Several answers are
                // each handed, with the frame, to continuation 29.
                if ((result == KStream.theEmptyStream))
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if ((result != Globals.FALSE))
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    Flowable _1 = result;
                    var _2 = this;
                    int _3 = 29;
                    object[] _4 = new object[1];
                    _4[(int) 0] = matchresult;
                    result = _1.flatmap(new GenericInternalFunction(_2, _3, _4));
                }

                return result;
            }
        }

        /// <summary>
        /// Looks up m66744 and applies it to a two-element list. The first element is the current
        /// value of z167125; the second is the result of applying the function bound to z166745 to
        /// the one-element list holding the constant m71334.
        /// </summary>
        public Flowable z171367(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the whole expression to z167125 without inspecting its shape. There is no failing
        /// branch, so it returns the extended frame as a one-frame result.
        /// </summary>
        public Flowable m71368(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Same guard shape as m71370, but it tests with z171363 and hands multi-answer results to
        /// continuation 28.
        /// </summary>
        public Flowable m71366(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = z171363(env.adjoin(((Frame) matchresult)), globals);
                if ((result == KStream.theEmptyStream))
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if ((result != Globals.FALSE))
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    Flowable _1 = result;
                    var _2 = this;
                    int _3 = 28;
                    object[] _4 = new object[1];
                    _4[(int) 0] = matchresult;
                    result = _1.flatmap(new GenericInternalFunction(_2, _3, _4));
                }

                return result;
            }
        }

        /// <summary>
        /// Same call shape as z171367, but it passes the value of m67124 and the constant m71362.
        /// </summary>
        public Flowable z171363(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71362.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds exp to m67124 with no check on its shape; the result feeds the m71366 guard.
        /// </summary>
        public Flowable m71364(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }

        /// <summary>
        /// Functor check for m66778; on success, the remaining arguments go to z171359.
        /// </summary>
        public Flowable m71360(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null))
                return z171359(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments. (a b) binds z166775 to a and then z166751 to b, while
        /// one or three arguments give the empty stream. The frame is returned without any guard.
        /// </summary>
        public Flowable z171359(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry check for functor z166783; on success, its argument list passes to m71356.
        /// </summary>
        public Flowable z171357(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null))
                return m71356(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first argument to m67124, filters the frame through the z171351 guard, then
        /// continues with number 27 on the tail. A nil list yields no match.
        /// </summary>
        public Flowable m71356(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable _1 = z171351(z171349(exp.car, cframe, env, globals), env, globals);
                var _2 = this;
                int _3 = 27;
                object[] _4 = new object[3];
                _4[(int) 0] = exp.cdr;
                _4[(int) 1] = env;
                _4[(int) 2] = globals;
                return _1.flatmap(new GenericInternalFunction(_2, _3, _4));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Single-argument terminal step: binds the only element to z167125 and guards it with
        /// z171355. Lists of any other length fail.
        /// </summary>
        public Flowable z171347(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
                return z171355(z171353(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard using the m71352 test. A single non-FALSE answer keeps the frame, and multiple
        /// answers go to continuation 26 together with the frame.
        /// </summary>
        public Flowable z171355(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = m71352(env.adjoin(((Frame) matchresult)), globals);
                if ((result == KStream.theEmptyStream))
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if ((result != Globals.FALSE))
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    Flowable _1 = result;
                    var _2 = this;
                    int _3 = 26;
                    object[] _4 = new object[1];
                    _4[(int) 0] = matchresult;
                    result = _1.flatmap(new GenericInternalFunction(_2, _3, _4));
                }

                return result;
            }
        }

        /// <summary>
        /// Same test as z171367: the value of z167125, together with z166745 applied to m71334, is
        /// passed to the function bound to m66744.
        /// </summary>
        public Flowable m71352(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Unchecked binding of exp to z167125; the result feeds z171355.
        /// </summary>
        public Flowable z171353(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
            return cframe;
        }

        /// <summary>
        /// Guard using the m71348 test; multiple answers go to continuation 25 together with the
        /// frame.
        /// </summary>
        public Flowable z171351(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = m71348(env.adjoin(((Frame) matchresult)), globals);
                if ((result == KStream.theEmptyStream))
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if ((result != Globals.FALSE))
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    Flowable _1 = result;
                    var _2 = this;
                    int _3 = 25;
                    object[] _4 = new object[1];
                    _4[(int) 0] = matchresult;
                    result = _1.flatmap(new GenericInternalFunction(_2, _3, _4));
                }

                return result;
            }
        }

        /// <summary>
        /// Differs from z171363 only in passing the constant m71334 instead of m71362.
        /// </summary>
        public Flowable m71348(Environment env, Globals globals)
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m71334.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Unchecked binding of exp to m67124; the result feeds z171351.
        /// </summary>
        public Flowable z171349(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
            return cframe;
        }
    }
}
