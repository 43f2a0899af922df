/*
 * Pattern-matching and predicate-test routines for a class that evaluates Kablok expressions as
 * lazy streams. The shared empty stream means failure, and a Frame of bindings means success.
 * Destructuring methods check an expression's functor with WfeHelper, then walk its argument list
 * with car and cdr, binding elements to variables in the Frame. Each new binding goes to a guard
 * that extends the environment with the frame, applies the function bound to xxxx.z15809 to a
 * two-element argument list, and keeps the frame unless the answer is Globals.FALSE. Leftover
 * arguments, env and globals are captured in GenericInternalFunction objects and passed on through
 * flatmap, so matching goes on for each frame that passes.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx;
    using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxxx;


    public partial class com_ms_util_Timer_Timer : ClosureAtom
    {
        /// <summary>
        /// Guard for the frame made by m8294: it evaluates z18293 in an environment extended by
        /// that frame and turns the answer into a match result. A single answer other than
        /// Globals.FALSE returns the incoming frame unchanged. A single FALSE, or an empty answer,
        /// fails. An answer with several values is handed, value by value, to internal function 34.
        /// </summary>
        public Flowable m8296(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable result = null;

            // Match generated from predicate
            if (matchresult == KStream.theEmptyStream)
            {
                // A failed earlier match is passed straight through without running the test.
                return KStream.theEmptyStream;
            }

            // adjoin makes the frame's bindings, including the one set by m8294, visible to the
            // variable lookups in z18293.
            result = z18293(env.adjoin((Frame)matchresult), globals);

            // MatchedPredicates are checked for matchfailure.
            if ((result == KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else if ((result.isSingletonStream()))
            {
                // Only the identical Globals.FALSE object counts as false; any other single value
                // lets the match stand.
                if ((result != Globals.FALSE))
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                // For several answers, internal function 34 of this object receives each one, with
                // the original frame as its captured argument.
                result = result.flatmap(new GenericInternalFunction(this, 34, new Object[] { matchresult }));
            }
            return result;
        }

        /// <summary>
        /// Calls the function bound to z15809 with two arguments: the value bound to z15637, and
        /// the result of calling the function bound to m8196 with no arguments. The argument list
        /// is built by crossing each value onto the following list with Compound.consFunc, ending
        /// in Compound.nil.
        /// </summary>
        public Flowable z18293(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.z15637).cross(Compound.consFunc, env.lookupVariable(xxxx.m8196).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m8294(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binding a pattern variable cannot fail here, so the frame returned by addBinding is
            // itself the match result handed to the guard.
            cframe = cframe.addBinding(new Binding(xxxx.z15637, exp));
            return cframe;
        }

        /// <summary>
        /// Same guard shape as m8296, but the test is m8288 and an answer with several values goes
        /// to internal function 33.
        /// </summary>
        public Flowable z18291(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable result = null;

            // Match generated from predicate
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }

            result = m8288(env.adjoin((Frame)matchresult), globals);

            // MatchedPredicates are checked for matchfailure.
            if ((result == KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else if ((result.isSingletonStream()))
            {
                if ((result != Globals.FALSE))
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 33, new Object[] { matchresult }));
            }
            return result;
        }

        /// <summary>
        /// Applies the z15809 function to the value of m5636 and to the result of calling the m5828
        /// function with the single argument xxxxx.m8190.
        /// </summary>
        public Flowable m8288(Environment env, Globals globals)
        {
            return env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(xxxx.m5828).apply(xxxxx.m8190.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z18289(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the candidate expression to m5636 so m8288 can read it back through the
            // adjoined environment.
            cframe = cframe.addBinding(new Binding(xxxx.m5636, exp));
            return cframe;
        }

        public Flowable m8286(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means exp failed the check for m5640. Otherwise the returned
            // expression is treated as a Compound, and its cdr, the argument list, is matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m5640)) != null)
            {
                return z18285(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches an argument list of at least two elements. For (a b c) it binds m5632 to a,
        /// binds m5636 to b and tests b with z18275, then gives the tail (c), with env and globals,
        /// to internal function 32 for each frame that passed. Both () and (a) fail with the empty
        /// stream.
        /// </summary>
        public Flowable z18285(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // The first argument is bound without any test, so any expression is accepted
                // there.
                cframe = cframe.addBinding(new Binding(xxxx.m5632, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The binding of m5632 travels inside cframe into z18273, so later steps see both
            // variables.
            if (exp != Compound.nil)

                return z18275(z18273(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 32, new Object[] { exp.cdr, env, globals }));
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the head of a non-empty list: binds it to z15637 and checks it with m8280. For
        /// each passing frame, it passes the tail, env and globals to internal function 31. The
        /// empty list fails.
        /// </summary>
        public Flowable z18271(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)

                return m8280(m8278(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 31, new Object[] { exp.cdr, env, globals }));
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable m8276(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a list of exactly one element: for (x) it binds z15655 to x and checks
            // it with m8284, while () or (x y) returns the empty stream.
            if (exp != Compound.nil
                && exp.cdr == Compound.nil)
                return m8284(m8282(exp.car, cframe, env, globals), env, globals);
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Guard for a z15655 binding; the test is z18281 and answers with several values go to
        /// internal function 30.
        /// </summary>
        public Flowable m8284(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable result = null;

            // Match generated from predicate
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }

            result = z18281(env.adjoin((Frame)matchresult), globals);

            // MatchedPredicates are checked for matchfailure.
            if ((result == KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else if ((result.isSingletonStream()))
            {
                if ((result != Globals.FALSE))
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 30, new Object[] { matchresult }));
            }
            return result;
        }

        public Flowable z18281(Environment env, Globals globals)
        {
            // Same call shape as z18293, but the first argument is the value of z15655 and the
            // second comes from calling the z18201 function with no arguments.
            return env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.z15655).cross(Compound.consFunc, env.lookupVariable(xxxx.z18201).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m8282(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.z15655, exp));
            return cframe;
        }

        /// <summary>
        /// Guard for the z15637 binding made by m8278, using z18277 as the test and internal
        /// function 29 for answers with several values.
        /// </summary>
        public Flowable m8280(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable result = null;

            // Match generated from predicate
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }

            result = z18277(env.adjoin((Frame)matchresult), globals);

            // MatchedPredicates are checked for matchfailure.
            if ((result == KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else if ((result.isSingletonStream()))
            {
                if ((result != Globals.FALSE))
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 29, new Object[] { matchresult }));
            }
            return result;
        }

        public Flowable z18277(Environment env, Globals globals)
        {
            // Builds the same call as z18293: the z15809 function applied to the z15637 value and
            // to the result of calling m8196 with no arguments.
            return env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.z15637).cross(Compound.consFunc, env.lookupVariable(xxxx.m8196).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable m8278(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.z15637, exp));
            return cframe;
        }

        /// <summary>
        /// Guard for the m5636 binding made by z18273, testing with m8272 and sending answers with
        /// several values to internal function 28.
        /// </summary>
        public Flowable z18275(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable result = null;

            // Match generated from predicate
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }

            result = m8272(env.adjoin((Frame)matchresult), globals);

            // MatchedPredicates are checked for matchfailure.
            if ((result == KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else if ((result.isSingletonStream()))
            {
                if ((result != Globals.FALSE))
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 28, new Object[] { matchresult }));
            }
            return result;
        }

        public Flowable m8272(Environment env, Globals globals)
        {
            // Same expression as m8288, read against the frame built by z18273.
            return env.lookupVariable(xxxx.z15809).apply(env.lookupVariable(xxxx.m5636).cross(Compound.consFunc, env.lookupVariable(xxxx.m5828).apply(xxxxx.m8190.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable z18273(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(xxxx.m5636, exp));
            return cframe;
        }

        public Flowable m8270(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same functor check against m5640 as m8286, but the argument list goes to z18269.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m5640)) != null)
            {
                return z18269(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Like z18285, this needs at least two arguments and binds the first to m5632. The second
        /// is matched by m8252 and m8254 instead, and the tail goes to internal function 27.
        /// </summary>
        public Flowable z18269(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m5632, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
                return m8254(m8252(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 27, new Object[] { exp.cdr, env, globals }));
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the head of a non-empty list with z18257 and z18259, then hands the tail, env
        /// and globals to internal function 26 for each surviving frame; an empty list fails.
        /// </summary>
        public Flowable m8250(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return z18259(z18257(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 26, new Object[] { exp.cdr, env, globals }));
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
