/*
 * Pattern-matching and test code for the Kablok runtime, forming part of the partial class
 * java_io_PrintStream_print. Each matcher takes an expression and a binding frame and returns a
 * Flowable: KStream.theEmptyStream means no match, and a returned Frame is one successful match.
 * Entry methods check the expression's functor with WfeHelper.wfeFunctorCheckExpression, then pass
 * the argument list to a method that checks its length and adds bindings to the frame. For
 * one-argument patterns, the extended frame goes to a filter that adjoins it to the environment
 * and evaluates a guard built from looked-up variables. Guards that yield several results are
 * continued through flatmap with a GenericInternalFunction, keyed by a numeric lambda id on this
 * instance.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public partial class java_io_PrintStream_print : ClosureAtom
    {
        /// <summary>
        /// Pattern that always succeeds: it ignores the expression and hands the incoming frame
        /// back unchanged as a one-solution result.
        /// </summary>
        public Flowable z126541 (Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }


        /// <summary>
        /// Matches an expression whose functor is the symbol in z120497. wfeFunctorCheckExpression
        /// returns null on a mismatch and the expression otherwise, so the cast to Compound and cdr
        /// pass only the argument list to z126539. A mismatch yields the empty stream, which
        /// callers treat as no match.
        /// </summary>
        public Flowable m26540 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null) {
                return z126539 (((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Accepts exactly one argument: the list must be non-nil and its tail nil. So (x) passes,
        /// while () and (x y) give the empty stream. The argument is bound by m26536, and the
        /// resulting frame is filtered by m26538.
        /// </summary>
        public Flowable z126539 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!(exp == Compound.nil)) && (exp.cdr == Compound.nil)) {
                return m26538 (m26536 (exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }


        public Flowable m26538 (Flowable matchresult, Environment env, Globals globals)
        {
            // An empty stream from the binding step means no match, and it returns before the
            // guard is ever evaluated.
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                #region Support Ended Predicates
                Flowable hold26539 = null;
                #endregion
                // The guard runs in the environment adjoined with the match frame, so its variable
                // lookups see the binding just added. The cast relies on a non-empty matchresult
                // being a Frame, which is what m26536 returns.
                hold26539 = z126535 (env.adjoin (((Frame)matchresult)), globals);
                // The guard has three outcomes: no result rejects the match, a single result keeps
                // the original frame unless it is Globals.FALSE, and several results are handled
                // through flatmap below.
                if (hold26539 == KStream.theEmptyStream) {
                    hold26539 = KStream.theEmptyStream;
                } else if (hold26539.isSingletonStream ()) {
                    // Only the FALSE object rejects. Any other single value counts as true, and
                    // the match frame itself is returned, not the guard's value.
                    if (hold26539 != Globals.FALSE) {
                        hold26539 = matchresult;
                    } else {
                        hold26539 = KStream.theEmptyStream;
                    }
                } else {
                    // With more than one guard result, each is handed to the internal function
                    // with id 26 together with the captured match frame, and flatmap joins what
                    // those calls return into one stream.
                    Flowable lambdaResult26537 = hold26539;
                    java_io_PrintStream_print cls = this;
                    int lambdaId = 26;
                    object[] lambdaParams = new object[1];
                    lambdaParams [0] = matchresult;
                    GenericInternalFunction lambda = new GenericInternalFunction (cls, lambdaId, lambdaParams);
                    
                    hold26539 = lambdaResult26537.flatmap (lambda);
                    
                }
                #region Support Ended Predicates
                return hold26539;
                #endregion
            }
        }


        /// <summary>
        /// Guard for m26538. It applies the function bound to m20966 to a two-element list built
        /// with cross and consFunc. The first element is the value of z120529, which is the
        /// argument bound by m26536. The second is the result of applying m20996 to a one-element
        /// list holding the constant z13921. Each apply receives null as its middle argument.
        /// </summary>
        public Flowable z126535 (Environment env, Globals globals)
        {
            return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross (Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20996).apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z13921).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil)), null, globals);
        }


        /// <summary>
        /// Binds the whole argument under z120529 with no further checking, so this step never
        /// rejects; the frame returned by addBinding is the result.
        /// </summary>
        public Flowable m26536 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp));
            return cframe;
        }


        /// <summary>
        /// Evaluates two expressions built from environment variables and constants. The first
        /// applies z120479 to the result of m20480 on the value of m23300 and the constant m26534.
        /// That stream is driven by forceAllSolutions before anything else happens, and its value
        /// is not kept. The second is returned: m20526 applied to two results, m20490 on (m20488 of
        /// m20470's value, constant m13296) and m20528 on m20488 of z120529's value. It reads
        /// m20470, which z126525 binds, and z120529, which the one-argument patterns bind.
        /// </summary>
        public Flowable z126533 (Environment env, Globals globals)
        {
            env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120479).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20480).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m23300).cross (Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m26534).cross (Compound.consFunc, Compound.nil)), null, globals).cross (Compound.consFunc, Compound.nil), null, globals).forceAllSolutions ();
            return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20526).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20490).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m13296).cross (Compound.consFunc, Compound.nil)), null, globals).cross (Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20528).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20488).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil)), null, globals);
        }


        /// <summary>
        /// Entry for expressions with functor z120477. The argument list goes to z126531, and a
        /// mismatch gives the empty stream.
        /// </summary>
        public Flowable m26532 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null) {
                return z126531 (((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }


        public Flowable z126531 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs at least one argument; an empty argument list gives the empty stream. The
            // first argument is matched by m26526. For each frame that produces, flatmap applies
            // the internal function with id 25, capturing the rest of the arguments, the
            // environment and globals in that order.
            if (!(exp == Compound.nil)) {
                Flowable lambdaResult26529 = m26526 (exp.car, cframe, env, globals);
                java_io_PrintStream_print cls = this;
                int lambdaId = 25;
                object[] lambdaParams = new object[3];
                lambdaParams [0] = exp.cdr;
                lambdaParams [1] = env;
                lambdaParams [2] = globals;
                GenericInternalFunction lambda = new GenericInternalFunction (cls, lambdaId, lambdaParams);
                
                return lambdaResult26529.flatmap (lambda);
                
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Same one-argument shape as z126539: (x) passes and anything else gives the empty stream.
        /// It binds through m26528 and filters with m26530.
        /// </summary>
        public Flowable m26524 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!(exp == Compound.nil)) && (exp.cdr == Compound.nil)) {
                return m26530 (m26528 (exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Same filtering as m26538. A non-FALSE single guard value keeps the frame, and FALSE or
        /// no value drops it. Multiple values go through internal function id 24, with the match
        /// frame captured.
        /// </summary>
        public Flowable m26530 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                #region Support Ended Predicates
                Flowable hold26527 = null;
                #endregion
                hold26527 = z126527 (env.adjoin (((Frame)matchresult)), globals);
                if (hold26527 == KStream.theEmptyStream) {
                    hold26527 = KStream.theEmptyStream;
                } else if (hold26527.isSingletonStream ()) {
                    if (hold26527 != Globals.FALSE) {
                        hold26527 = matchresult;
                    } else {
                        hold26527 = KStream.theEmptyStream;
                    }
                } else {
                    Flowable lambdaResult26525 = hold26527;
                    java_io_PrintStream_print cls = this;
                    int lambdaId = 24;
                    object[] lambdaParams = new object[1];
                    lambdaParams [0] = matchresult;
                    GenericInternalFunction lambda = new GenericInternalFunction (cls, lambdaId, lambdaParams);
                    
                    hold26527 = lambdaResult26525.flatmap (lambda);
                    
                }
                #region Support Ended Predicates
                return hold26527;
                #endregion
            }
        }


        /// <summary>
        /// Builds the same call as z126535: the function in m20966 applied to z120529's value and
        /// to the result of m20996 on the constant z13921.
        /// </summary>
        public Flowable z126527 (Environment env, Globals globals)
        {
            return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross (Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20996).apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.z13921).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil)), null, globals);
        }


        /// <summary>
        /// Unconditionally binds the argument under z120529, as m26536 does, so the guard z126527
        /// can read it.
        /// </summary>
        public Flowable m26528 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp));
            return cframe;
        }


        /// <summary>
        /// Used by z126531 on the first argument. It checks for functor m20474 and passes that
        /// sub-expression's arguments to z126525, giving the empty stream on a mismatch.
        /// </summary>
        public Flowable m26526 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null) {
                return z126525 (((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }


        public Flowable z126525 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For (a b), m20470 is bound to a and z120471 to
            // b, with each addBinding result replacing cframe before the next. Both (a) and (a b
            // c) give the empty stream, and no bindings are added.
            if (exp.Length () == 2) {
                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Entry like m26540 for functor z120497, but it continues to m26522, whose guard uses a
        /// different constant.
        /// </summary>
        public Flowable z126523 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null) {
                return m26522 (((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }


        public Flowable m26522 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // One argument only; it is bound by z126519 and filtered by z126521, so (x) can match
            // while () and (x y) cannot.
            if ((!(exp == Compound.nil)) && (exp.cdr == Compound.nil)) {
                return z126521 (z126519 (exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Filter with the same three-way handling of guard results as m26538: empty rejects, a
        /// single non-FALSE value keeps the frame, and multiple results continue through internal
        /// function id 23.
        /// </summary>
        public Flowable z126521 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                #region Support Ended Predicates
                Flowable hold26523 = null;
                #endregion
                hold26523 = m26518 (env.adjoin (((Frame)matchresult)), globals);
                if (hold26523 == KStream.theEmptyStream) {
                    hold26523 = KStream.theEmptyStream;
                } else if (hold26523.isSingletonStream ()) {
                    if (hold26523 != Globals.FALSE) {
                        hold26523 = matchresult;
                    } else {
                        hold26523 = KStream.theEmptyStream;
                    }
                } else {
                    Flowable lambdaResult26521 = hold26523;
                    java_io_PrintStream_print cls = this;
                    int lambdaId = 23;
                    object[] lambdaParams = new object[1];
                    lambdaParams [0] = matchresult;
                    GenericInternalFunction lambda = new GenericInternalFunction (cls, lambdaId, lambdaParams);
                    
                    hold26523 = lambdaResult26521.flatmap (lambda);
                    
                }
                #region Support Ended Predicates
                return hold26523;
                #endregion
            }
        }


        /// <summary>
        /// Guard of z126521. It has the same call shape as z126535, except that m20996 is applied
        /// to the constant m880 instead of z13921.
        /// </summary>
        public Flowable m26518 (Environment env, Globals globals)
        {
            return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross (Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20996).apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxxx.m880).cross (Compound.consFunc, Compound.nil), null, globals).cross (Compound.consFunc, Compound.nil)), null, globals);
        }


        /// <summary>
        /// Binds the argument under z120529, the variable that the guard m26518 looks up after the
        /// frame is adjoined.
        /// </summary>
        public Flowable z126519 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp));
            return cframe;
        }


        /// <summary>
        /// Second entry for functor z120477. Unlike m26532, it passes the argument list to m26516,
        /// and a mismatch still gives the empty stream.
        /// </summary>
        public Flowable z126517 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null) {
                return m26516 (((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
    }
}
