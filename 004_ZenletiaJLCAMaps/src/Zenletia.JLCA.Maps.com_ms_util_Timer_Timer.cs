/*
 * Matching steps for a closure in the Kablok rule runtime. Binder methods add one matched
 * subexpression to a Frame under a fixed variable. Checker methods build a condition by applying
 * the value of variable z15809 to a two-element argument list, and guard methods turn that
 * condition into success or failure of the match. Entry m8228 checks an expression's functor and
 * then walks its argument list, binding and guarding elements in turn. KStream.theEmptyStream
 * means no match at every stage, and multi-valued results are deferred through
 * GenericInternalFunction continuations keyed by an integer selector on this object.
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
    public partial class com_ms_util_Timer_Timer : ClosureAtom
    {
        /// <summary>
        /// Guard for the binding made by z18241: it returns either the unchanged matchresult or the
        /// empty stream, depending on the condition in m8240.
        /// </summary>
        public Flowable z18243(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty stream here means the earlier binding step already failed, so the condition
            // is never evaluated.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                // The frame is adjoined to env so that m8240 can look up the variable that z18241
                // just bound.
                result = m8240(env.adjoin((Frame)matchresult), globals);
                // Three outcomes: no value fails the match, and a single value passes unless it is
                // Globals.FALSE. Several values are handled lazily, one by one.
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    // With more than one condition value, flatmap hands each value to the
                    // continuation with selector 16 on this object, which also captures
                    // matchresult.
                    result = result.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 16, new object[] { matchresult })));
                }
                return result;
            }
        }

        /// <summary>
        /// Condition: the value of z15809 applied to the list (z15655, z15821()), where z15821 is
        /// called with an empty argument list. cross with Compound.consFunc conses the pieces, so
        /// z15655 is combined with the call's result and then with nil.
        /// </summary>
        public Flowable m8240(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15821).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)), (Flowable)null, globals);

        /// <summary>
        /// Binds the whole expression exp to z15655 in cframe and returns the extended frame as the
        /// match result. It has no failure branch and does not use env.
        /// </summary>
        public Flowable z18241(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard for the z15637 binding from m8236, shaped like z18243 but testing z18235 and
        /// deferring multiple values to selector 15.
        /// </summary>
        public Flowable m8238(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                // z18235 reads z15637 from the adjoined environment, so the frame must be adjoined
                // before the call.
                result = z18235(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 15, new object[] { matchresult })));
                }
                return result;
            }
        }

        /// <summary>
        /// Same shape as m8240, but with z15637 as the first argument and the result of calling
        /// m8196 with no arguments as the second.
        /// </summary>
        public Flowable z18235(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m8196).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)), (Flowable)null, globals);

        /// <summary>
        /// Binder for z15637. Like z18241, it has no failure branch and returns the extended frame.
        /// </summary>
        public Flowable m8236(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15637, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard for the m5636 binding from z18231, evaluating m8230 and deferring multiple results
        /// to selector 14.
        /// </summary>
        public Flowable z18233(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = m8230(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 14, new object[] { matchresult })));
                }
                return result;
            }
        }

        /// <summary>
        /// Unlike the other checkers, the second argument comes from applying m5828 to a
        /// one-element list holding the constant m8184, so that call receives one argument instead
        /// of none.
        /// </summary>
        public Flowable m8230(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5828).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx.m8184).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)), (Flowable)null, globals);

        /// <summary>
        /// Binder for m5636, returning cframe extended with exp.
        /// </summary>
        public Flowable z18231(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5636, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Entry point: when the functor check on m5640 returns null the match fails with the empty
        /// stream. Otherwise the argument list, the cdr of the checked expression, is matched by
        /// z18227.
        /// </summary>
        public Flowable m8228(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment inside the condition replaces exp with the value returned by the
            // check, and that value is then cast to Compound to take its cdr.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5640)) != null)
                return z18227(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches arguments by position. The first is bound to m5632 with no test, and the second
        /// goes through binder m8210 and guard m8212. The remaining arguments are handed to
        /// continuation 13 together with env and globals. For the list (a), the first step binds a
        /// but the second finds nil, so the result is empty.
        /// </summary>
        public Flowable z18227(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // This binding has no guard, so any first argument is accepted.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5632, (Flowable)exp.car));
                // Advance to the second argument; the frame holding the m5632 binding is the one
                // passed on to m8210.
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                // flatmap runs the continuation once per frame that survives the guard, so several
                // frames give several continued matches.
                return m8212(m8210(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 13, new object[] { exp.cdr, env, globals })));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first element of exp through z18215 and guard z18217, then continues with
        /// the rest via selector 12. An empty list fails instead of succeeding trivially.
        /// </summary>
        public Flowable m8208(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return z18217(z18215(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 12, new object[] { exp.cdr, env, globals })));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Like m8208, but the first element is bound to z15655 by m8220 and checked by m8222
        /// (z15809 applied to z15655 and m8196()), continuing with selector 11.
        /// </summary>
        public Flowable z18213(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return m8222(m8220(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 11, new object[] { exp.cdr, env, globals })));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches a list of exactly one element: the element is bound to m5656 and checked by
        /// m8226. For () or (a b) the length test fails and the empty stream is returned.
        /// </summary>
        public Flowable m8218(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return m8226(m8224(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard for the m5656 binding from m8224, testing z18223 and deferring multiple values to
        /// selector 10.
        /// </summary>
        public Flowable m8226(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                // The adjoined frame supplies m5656 to z18223.
                result = z18223(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 10, new object[] { matchresult })));
                }
                return result;
            }
        }

        /// <summary>
        /// Condition for m5656: z15809 applied to (m5656, z15821()), the same second argument that
        /// m8240 uses.
        /// </summary>
        public Flowable z18223(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15821).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)), (Flowable)null, globals);

        /// <summary>
        /// Binder for m5656 used by m8218; its only path returns the extended frame.
        /// </summary>
        public Flowable m8224(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5656, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard for the z15655 binding made by m8220 on the z18213 path, testing z18219 and
        /// deferring multiple values to selector 9.
        /// </summary>
        public Flowable m8222(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = z18219(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    result = result.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { matchresult })));
                }
                return result;
            }
        }

        /// <summary>
        /// Pairs z15655 with m8196(), whereas m8240 pairs the same variable with z15821(), so the
        /// two paths test that binding against different values.
        /// </summary>
        public Flowable z18219(Environment env, Globals globals) => env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15809).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655).cross((InternalFunction)(Compound.consFunc), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m8196).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)(Compound.consFunc), (Flowable)Compound.nil)), (Flowable)null, globals);

        /// <summary>
        /// Binds exp to z15655, the same variable z18241 uses, but for the z18213 path.
        /// </summary>
        public Flowable m8220(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.z15655, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard on the m8208 path: it tests m8214 after adjoining the frame and defers multiple
        /// values to selector 8.
        /// </summary>
        public Flowable z18217(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable result = null;
                result = m8214(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                    result = KStream.theEmptyStream;
                else if (result.isSingletonStream())
                    if (result != Globals.FALSE)
                        result = matchresult;
                    else
                        result = KStream.theEmptyStream;
                else
                {
                    // Selector 8 captures matchresult as its only argument, like the continuations
                    // of the other guards.
                    result = result.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { matchresult })));
                }
                return result;
            }
        }
    }
}
