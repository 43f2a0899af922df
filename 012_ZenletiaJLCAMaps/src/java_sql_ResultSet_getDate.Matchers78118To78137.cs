/*
 * Matches expressions against patterns and runs guard checks and an action for them. Functor
 * checks strip a head symbol from an expression and pass its argument list to list matchers. The
 * list matchers bind elements into a Frame, and guard checkers then evaluate a condition in the
 * environment extended with that frame. A Frame returned as a Flowable means a match, and
 * KStream.theEmptyStream means failure. Where a guard yields a stream that is not a single value,
 * the remaining work is deferred to a GenericInternalFunction that carries a numeric index and the
 * state needed to resume. Calls are built by looking functions up by symbol in env and applying
 * them to argument lists made with cross and Compound.consFunc.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Procedure = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;



namespace Zenletia.JLCA.Maps
{
    public  partial class java_sql_ResultSet_getDate : ClosureAtom
    {
        /// <summary>
        /// Builds the call z177587(z177679, m77604()), where m77604 gets an empty argument list.
        /// Each argument is consed onto the rest ending in nil, so the outer apply gets a
        /// two-element list. env must already bind z177679, such as the binding z178123 or z178137
        /// adds.
        /// </summary>
        public Flowable m78136( Environment env ,  Globals globals )
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross((Procedure)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil,null,globals).cross((Procedure)Compound.consFunc,Compound.nil)), null ,  globals);
        }
        /// <summary>
        /// Binds the whole expression, unexamined, to z177679 and succeeds with the frame; it never
        /// fails. It makes the same binding as z178123.
        /// </summary>
        public Flowable z178137( Sexp  exp ,  Frame  cframe ,  Environment  env ,  Globals globals )
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,exp));
            return cframe;
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp has the functor m77416, and null
        /// becomes the empty stream. On a match only the cdr, the argument list, goes to z178133.
        /// </summary>
        public Flowable m78134( Sexp  exp ,  Frame  cframe ,  Environment  env ,  Globals globals )
        {
            Flowable matchresult;
            if((matchresult = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
                return z178133(((Compound)matchresult).cdr,cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly two arguments; any other count fails. For arguments (a b), the frame
        /// gains m77412=a and then z177413=b.
        /// </summary>
        public Flowable z178133( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals globals )
        {
            if(exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412,exp.car));
                // Steps to the second cell, so exp.car is now the second argument.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413,exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks for the functor z177423 and passes the argument list to m78130, or fails with the
        /// empty stream.
        /// </summary>
        public Flowable z178131( Sexp  exp ,  Frame  cframe ,  Environment  env ,  Globals globals )
        {
            Flowable matchresult;
            if((matchresult = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null)
                return m78130(((Compound)matchresult).cdr,cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a non-empty argument list whose first element must pass a guard. z178123 binds
        /// that element to z177679, and z178125 checks the m78122 guard against the binding. The
        /// result is flatmapped into continuation 20, together with the remaining arguments
        /// exp.cdr.
        /// </summary>
        public Flowable m78130( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals globals )
        {
            switch(exp)
            {
                case Compound _ when (exp != Compound.nil):
                    return z178125(z178123(exp.car,cframe, env, globals), env, globals).flatmap((InternalFunction)( new GenericInternalFunction( this, 20, exp.cdr, env, globals ) ));
                // Reached for nil, and also for a null exp, since a type pattern never matches
                // null.
                default:
                    return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a list of exactly one element: exp is not nil and its cdr is nil. z178127 binds
        /// the element to m77694, and z178129 checks it with the m78126 guard. Lists of zero or of
        /// two or more elements fail.
        /// </summary>
        public Flowable z178121( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals globals )
        {
            switch(exp)
            {
                case Compound _ when (exp != Compound.nil) && (exp.cdr == Compound.nil):
                    return z178129(z178127(exp.car,cframe, env, globals), env, globals);
                default:
                    return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs the m78126 guard for a candidate frame. The frame is adjoined to env so the guard
        /// can read m77694. An empty guard stream fails, and a single value other than
        /// Globals.FALSE returns the original frame. A single FALSE fails, and a stream that is not
        /// a singleton is flatmapped through continuation 19, which gets the frame.
        /// </summary>
        public Flowable z178129( Flowable  matchresult ,  Environment  env ,  Globals globals )
        {
            switch(matchresult)
            {
                // A failed upstream match stops here, so the cast to Frame below only ever sees a
                // non-empty result.
                case Flowable _ when (matchresult == KStream.theEmptyStream):
                {
                    return KStream.theEmptyStream;
                }
                default:
                {
                    Flowable result = null;
                    result = m78126(env.adjoin((Frame)matchresult), globals);
                    switch(result)
                    {
                        case Flowable _ when (result == KStream.theEmptyStream):
                        {
                            result = KStream.theEmptyStream;
                            break;
                        }
                        case Flowable _ when (result.isSingletonStream()):
                        {
                            switch(result)
                            {
                                // The check compares by reference with Globals.FALSE, so only that
                                // object rejects the frame. Any other single value lets it
                                // through.
                                case Flowable _ when (result != Globals.FALSE):
                                {
                                    // Success returns the match frame, not the guard's value, so
                                    // the bindings carry on to the next step.
                                    result = matchresult;
                                    break;
                                }
                                default:
                                {
                                    result = KStream.theEmptyStream;
                                    break;
                                }
                            }

                            break;
                        }
                        default:
                        {
                            result = result.flatmap((InternalFunction)( new GenericInternalFunction( this, 19, matchresult ) ));
                            break;
                        }
                    }

                    return result;
                }
            }
        }
        /// <summary>
        /// Guard expression z177587(m77694, m77588(m78058)). The inner call takes the constant
        /// m78058 as its only argument, and its result becomes the second argument of the outer
        /// call. m77694 is the value that z178127 bound.
        /// </summary>
        public Flowable m78126( Environment env ,  Globals globals )
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross((Procedure)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m78058.cross((Procedure)Compound.consFunc,Compound.nil),null,globals).cross((Procedure)Compound.consFunc,Compound.nil)), null ,  globals);
        }
        /// <summary>
        /// Binds the whole list element to m77694 and never fails, so any rejection comes from the
        /// guard in z178129.
        /// </summary>
        public Flowable z178127( Sexp  exp ,  Frame  cframe ,  Environment  env ,  Globals globals )
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694,exp));
            return cframe;
        }
        /// <summary>
        /// Uses the same decision logic as z178129, but runs the m78122 guard and defers results
        /// that are not a single value to continuation 18.
        /// </summary>
        public Flowable z178125( Flowable  matchresult ,  Environment  env ,  Globals globals )
        {
            switch(matchresult)
            {
                case Flowable _ when (matchresult == KStream.theEmptyStream):
                {
                    return KStream.theEmptyStream;
                }
                default:
                {
                    Flowable result = null;
                    result = m78122(env.adjoin((Frame)matchresult), globals);
                    switch(result)
                    {
                        case Flowable _ when (result == KStream.theEmptyStream):
                        {
                            result = KStream.theEmptyStream;
                            break;
                        }
                        case Flowable _ when (result.isSingletonStream()):
                        {
                            switch(result)
                            {
                                case Flowable _ when (result != Globals.FALSE):
                                {
                                    result = matchresult;
                                    break;
                                }
                                default:
                                {
                                    result = KStream.theEmptyStream;
                                    break;
                                }
                            }

                            break;
                        }
                        default:
                        {
                            result = result.flatmap((InternalFunction)( new GenericInternalFunction( this, 18, matchresult ) ));
                            break;
                        }
                    }

                    return result;
                }
            }
        }
        /// <summary>
        /// Same shape as m78126, but the first argument is z177679, which z178123 binds, and the
        /// constant passed to m77588 is m880.
        /// </summary>
        public Flowable m78122( Environment env ,  Globals globals )
        {
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross((Procedure)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880.cross((Procedure)Compound.consFunc,Compound.nil),null,globals).cross((Procedure)Compound.consFunc,Compound.nil)), null ,  globals);
        }
        /// <summary>
        /// Binds the first list element to z177679, so the m78122 guard can see it after z178125
        /// adjoins the frame.
        /// </summary>
        public Flowable z178123( Sexp  exp ,  Frame  cframe ,  Environment  env ,  Globals globals )
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679,exp));
            return cframe;
        }
        /// <summary>
        /// Runs in an environment that must bind m77694, m77412 and every other symbol it looks up.
        /// It first applies z177397 to two arguments and drains the result with forceAllSolutions,
        /// discarding the values. That whole stream is therefore evaluated before the return
        /// expression is built.
        /// </summary>
        public Flowable m78120( Environment  env ,  Globals globals )
        {
            // The first argument is m77398 applied to z177399 followed by the constants m150,
            // m78066 and z177401. The second is m77702 applied to m77694.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177397).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77398).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177399).cross((Procedure)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m150.cross((Procedure)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m78066.cross((Procedure)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.z177401.cross((Procedure)Compound.consFunc,Compound.nil)))), null ,  globals).cross((Procedure)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77702).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross((Procedure)Compound.consFunc,Compound.nil),null,globals).cross((Procedure)Compound.consFunc,Compound.nil)), null ,  globals).forceAllSolutions();
            // Returns z177483 applied to two arguments. The first nests from the inside out:
            // z177403 on constant m132, then m77402 with m29468, then m77402 again with m42176.
            // The second is z177485 of m77664, which is applied to m77484(m77412) and
            // z177403(m33592).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77402).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m132.cross((Procedure)Compound.consFunc,Compound.nil), null ,  globals).cross((Procedure)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m29468.cross((Procedure)Compound.consFunc,Compound.nil)), null ,  globals).cross((Procedure)Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m42176.cross((Procedure)Compound.consFunc,Compound.nil)), null ,  globals).cross((Procedure)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177485).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77664).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77484).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412).cross((Procedure)Compound.consFunc,Compound.nil), null ,  globals).cross((Procedure)Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177403).apply(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m33592.cross((Procedure)Compound.consFunc,Compound.nil),null,globals).cross((Procedure)Compound.consFunc,Compound.nil)), null ,  globals).cross((Procedure)Compound.consFunc,Compound.nil), null ,  globals).cross((Procedure)Compound.consFunc,Compound.nil)), null ,  globals);
        }
        /// <summary>
        /// Checks for the functor z177419 and passes the argument list to m78118, or fails with the
        /// empty stream.
        /// </summary>
        public Flowable z178119( Sexp  exp ,  Frame  cframe ,  Environment  env ,  Globals globals )
        {
            Flowable matchresult;
            if((matchresult = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null)
                return m78118(((Compound)matchresult).cdr,cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches a non-empty argument list by running m78108 on its first element with the
        /// current frame. Each value it yields is flatmapped into continuation 17, along with the
        /// remaining elements, env and globals. A nil or null list fails.
        /// </summary>
        public Flowable m78118( Compound  exp ,  Frame  cframe ,  Environment  env ,  Globals globals )
        {
            switch(exp)
            {
                case Compound _ when (exp != Compound.nil):
                    return m78108(exp.car,cframe, env, globals).flatmap((InternalFunction)( new GenericInternalFunction( this, 17, exp.cdr, env, globals ) ));
                default:
                    return KStream.theEmptyStream;
            }
        }
    }
}
