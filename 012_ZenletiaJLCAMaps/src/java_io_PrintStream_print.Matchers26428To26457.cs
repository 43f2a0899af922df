/*
 * Pattern matchers for s-expressions: most routines return either a Frame holding new bindings or
 * KStream.theEmptyStream for no match. A matcher first checks the expression's functor against a
 * symbol constant with WfeHelper.wfeFunctorCheckExpression, then takes apart the argument list
 * (the cdr). Forms headed by m20474 need exactly two arguments, bound to m20470 and z120471. Forms
 * headed by z120497 take one argument, bound to z120529, which must then pass a guard. Forms
 * headed by z120477 match their first argument as an m20474 form and pass the remaining arguments
 * to a GenericInternalFunction continuation; bindings build up in the cframe passed down, failure
 * at any step returns the empty stream, and several results fan out through flatmap.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.JLCA.Maps
{
    public partial class java_io_PrintStream_print: ClosureAtom 
    {
        #region Code
        /// <summary>
        /// Calls the procedure bound to m20966 with a two-element argument list: the current value
        /// of z120529 and the result of calling the procedure bound to z126449 with no arguments.
        /// The body is identical to m26450, which the guard z126453 runs.
        /// </summary>
        public Flowable m26456 (Environment env, Globals globals)
        {
            // Each cross with Compound.consFunc pairs an element with the list after it, so the
            // nested calls build the two-element list ending in Compound.nil; the inner
            // zero-argument apply runs before the outer call.
            return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z126449).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds z120529 to the whole subexpression without any test, so any expression matches;
        /// the extended frame itself is the single match result.
        /// </summary>
        public Flowable z126457 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp));
            return /* returnTree */ cframe;
        } // z126457
        /// <summary>
        /// Matches only expressions whose functor is z120477; any other expression yields the empty
        /// stream, which callers treat as no match.
        /// </summary>
        public Flowable z126455 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the helper means the functor did not match; otherwise exp is
            // reassigned to the checked expression, and its cdr is the argument list without the
            // functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
                return m26454 (((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        } // z126455
        /// <summary>
        /// Needs at least one argument: the first must match an m20474 form through m26448, and for
        /// each frame that match yields, flatmap calls the continuation with index 10, handing it
        /// the remaining arguments, env and globals.
        /// </summary>
        public Flowable m26454 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails here rather than matching trivially.
            if (exp != Compound.nil)
                return m26448(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction
                            (this, 10, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        } // m26454
        /// <summary>
        /// Accepts exactly one argument: a list (x) passes, while () or (x y) return the empty
        /// stream. The argument is bound by z126451, and the resulting frame then goes through the
        /// guard z126453.
        /// </summary>
        public Flowable m26446(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return /* matchresult => */  z126453 (/* z126451 */ z126451 (exp.car,cframe , env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filters a match through a guard that is evaluated in an environment extended with the
        /// match's bindings.
        /// </summary>
        public Flowable z126453 (Flowable matchresult, Environment env, Globals globals)
        {
            // This check must come before the cast below, because only a non-empty result is a
            // Frame.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable bodyresult = null;
                // env.adjoin makes the frame's bindings, such as z120529, visible to
                // lookupVariable inside m26450.
                bodyresult = m26450 (env.adjoin((Frame)matchresult), globals);
                if (bodyresult == KStream.theEmptyStream)
                    bodyresult = KStream.theEmptyStream;
                else if (bodyresult.isSingletonStream())
                    bodyresult = bodyresult == Globals.FALSE? KStream.theEmptyStream: matchresult;
                else
                    bodyresult = bodyresult.flatmap(new GenericInternalFunction(this, 
                                9 , new object[] { matchresult }));
                return bodyresult;
            }
        } // z126453
        /// <summary>
        /// Guard body for z126453; it reads z120529 from the adjoined frame and makes the same call
        /// as m26456.
        /// </summary>
        public Flowable m26450 (Environment env, Globals globals)
        {
            return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z126449).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Unconditionally binds the single argument to z120529 and returns the extended frame as
        /// the match.
        /// </summary>
        public Flowable z126451 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp));
            return /* returnTree */ cframe;
        } // z126451
        /// <summary>
        /// Matches an m20474-headed form and passes its argument list to z126447 for the
        /// two-argument binding.
        /// </summary>
        public Flowable m26448 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
                return z126447 (((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        } // m26448
        /// <summary>
        /// Requires exactly two arguments: for (a b), m20470 is bound to a and z120471 to b; lists
        /// of any other length yield the empty stream and add no bindings.
        /// </summary>
        public Flowable z126447 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length () == 2)
            {
                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
                // Advancing exp moves to the second element before it is bound.
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
                exp = exp.cdr;
                return /* returnTree */ cframe;
            }
            else
                return KStream.theEmptyStream;
        } // z126447
        /// <summary>
        /// Matches a z120497-headed form whose single argument must pass the guard in z126443.
        /// </summary>
        public Flowable z126445 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
                return m26444 (((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        } // z126445
        /// <summary>
        /// Uses the same one-argument shape test as m26446, feeding z126441 and then the guard
        /// z126443.
        /// </summary>
        public Flowable m26444 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return /* matchresult => */  z126443 (/* z126441 */ z126441 (exp.car,cframe , env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filters the same way as z126453, but the guard is m26440 and guards with several results
        /// go to continuation 8.
        /// </summary>
        public Flowable z126443 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable bodyresult = null;
                bodyresult = m26440 (env.adjoin((Frame)matchresult), globals);
                if (bodyresult == KStream.theEmptyStream)
                    bodyresult = KStream.theEmptyStream;
                else if (bodyresult.isSingletonStream())
                    bodyresult = bodyresult == Globals.FALSE? KStream.theEmptyStream: matchresult;
                else
                    bodyresult = bodyresult.flatmap(new GenericInternalFunction(this, 
                                8 , new object[] { matchresult }));
                return bodyresult;
            }
        } // z126443
        /// <summary>
        /// Differs from m26450 only in the zero-argument call, which uses the procedure bound to
        /// z120967 instead of z126449.
        /// </summary>
        public Flowable m26440 (Environment env, Globals globals)
        {
            return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds z120529 unconditionally, as in z126451.
        /// </summary>
        public Flowable z126441 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp));
            return /* returnTree */ cframe;
        } // z126441
        /// <summary>
        /// Uses the same z120477 functor test as z126455, but continues with m26438, whose
        /// first-argument matcher and continuation index differ.
        /// </summary>
        public Flowable z126439 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null)
                return m26438 (((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        } // z126439
        /// <summary>
        /// Matches the first argument with z126433 and flatmaps the frames into continuation 7 with
        /// the remaining arguments, env and globals; an empty list fails.
        /// </summary>
        public Flowable m26438 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return z126433(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction
                            (this, 7, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        } // m26438
        /// <summary>
        /// Uses the one-argument shape test of m26446, binding through z126435 and checking with
        /// the guard z126437.
        /// </summary>
        public Flowable z126431 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return /* matchresult => */  z126437 (/* z126435 */ z126435 (exp.car,cframe , env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filters through the guard m26434: a single FALSE result discards the frame, any other
        /// single value keeps it, and several results go to continuation 6.
        /// </summary>
        public Flowable z126437 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable bodyresult = null;
                bodyresult = m26434 (env.adjoin((Frame)matchresult), globals);
                if (bodyresult == KStream.theEmptyStream)
                    bodyresult = KStream.theEmptyStream;
                else if (bodyresult.isSingletonStream())
                    bodyresult = bodyresult == Globals.FALSE? KStream.theEmptyStream: matchresult;
                else
                    bodyresult = bodyresult.flatmap(new GenericInternalFunction(this, 
                                6 , new object[] { matchresult }));
                return bodyresult;
            }
        } // z126437
        /// <summary>
        /// Makes the same call as m26440, using the zero-argument procedure bound to z120967.
        /// </summary>
        public Flowable m26434 (Environment env, Globals globals)
        {
            return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20966).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120967).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binds z120529 to the argument unconditionally; the frame is the match.
        /// </summary>
        public Flowable z126435 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529, exp));
            return /* returnTree */ cframe;
        } // z126435
        /// <summary>
        /// Uses the same m20474 functor test as m26448, passing the arguments to m26432 for the
        /// two-argument binding.
        /// </summary>
        public Flowable z126433 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474)) != null)
                return m26432 (((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        } // z126433
        /// <summary>
        /// Binds exactly two arguments as z126447 does: m20470 takes the first element and z120471
        /// the second, and any other length fails.
        /// </summary>
        public Flowable m26432 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length () == 2)
            {
                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471, exp.car));
                exp = exp.cdr;
                return /* returnTree */ cframe;
            }
            else
                return KStream.theEmptyStream;
        } // m26432
        /// <summary>
        /// Matches a z120497-headed form and passes its arguments to z126429.
        /// </summary>
        public Flowable m26430 (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497)) != null)
                return z126429 (((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        } // m26430
        /// <summary>
        /// Needs exactly one argument, which m26426 binds and m26428 then filters.
        /// </summary>
        public Flowable z126429 (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return /* matchresult => */  m26428 (/* m26426 */ m26426 (exp.car,cframe , env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Filters through the guard z126425, evaluated with the match's bindings: FALSE rejects,
        /// any other single value keeps the frame, and several results go to continuation 5.
        /// </summary>
        public Flowable m26428 (Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            else
            {
                Flowable bodyresult = null;
                bodyresult = z126425 (env.adjoin((Frame)matchresult), globals);
                if (bodyresult == KStream.theEmptyStream)
                    bodyresult = KStream.theEmptyStream;
                else if (bodyresult.isSingletonStream())
                    bodyresult = bodyresult == Globals.FALSE? KStream.theEmptyStream: matchresult;
                else
                    bodyresult = bodyresult.flatmap(new GenericInternalFunction(this, 
                                5 , new object[] { matchresult }));
                return bodyresult;
            }
        } // m26428
        #endregion
    }
}
