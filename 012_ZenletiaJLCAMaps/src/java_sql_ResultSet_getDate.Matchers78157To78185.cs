/*
 * Matches s-expression patterns against an expression and yields a stream of binding frames, or
 * theEmptyStream when a pattern fails. Entry methods check the head functor with WfeHelper, then
 * hand the argument list to helpers that bind pattern variables into the frame they were given.
 * Each matched frame then goes to a guard, which adjoins it to the environment and calls the
 * function bound to z177587 on the bound z177555 value and a computed second argument. The guard
 * keeps, drops or expands the frame depending on the shape of that call's result. Several chains
 * are repeated, differing only in the GenericInternalFunction index they use.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using static Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq;
namespace Zenletia.JLCA.Maps
{
	
public partial class java_sql_ResultSet_getDate:ClosureAtom {
            /// <summary>
            /// Guard step. A failed match stays empty. Otherwise the frame is adjoined to env so
            /// that m78182 can read the bindings. An empty result fails. A singleton other than
            /// Globals.FALSE keeps the original matchresult, while FALSE drops it. A longer stream
            /// is flatmapped through GenericInternalFunction index 33, which carries matchresult.
            /// </summary>
            public Flowable  z178185( Flowable  matchresult, Environment  env, Globals  globals) {
                if (matchresult == theEmptyStream) return theEmptyStream;
                Flowable sresult =  null;
                sresult = m78182( env.adjoin((Frame) matchresult), globals);
                // The unbraced inner if takes the first else, so the final else handles streams
                // that are not singletons rather than the FALSE case.
                if (sresult == theEmptyStream) sresult =  theEmptyStream;
                else if (sresult.isSingletonStream()) if (sresult != Globals.FALSE) sresult = matchresult;
                else sresult =  theEmptyStream;
                else sresult = sresult.flatmap(new GenericInternalFunction(this, 33, new object[]{ matchresult }));
                return sresult;
            }

            /// <summary>
            /// Looks up the function bound to z177587 and applies it to a two-element list. The
            /// first element is the z177555 value from the match. The second is the result of
            /// applying the m77588 function to a one-element list holding the m880 constant. The
            /// cross calls with Compound.consFunc build both lists by consing across streams.
            /// </summary>
            public Flowable  m78182( Environment  env, Globals  globals) {  return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.z177555).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m77588).apply(((Sexp) MapSymbols.xxxxx.m880).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }

            /// <summary>
            /// Binds the whole single argument to z177555 without inspecting it. The frame returned
            /// by addBinding becomes the match result, so the reassignment is needed.
            /// </summary>
            public Flowable  z178183( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
                cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z177555, exp));
                return cframe;
            }

            /// <summary>
            /// Accepts only compounds headed by functor z177419 and matches their argument list
            /// with m78180. A null from the check gives the empty stream.
            /// </summary>
            public Flowable  z178181( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z177419)) != null) return m78180( ((Compound) exp).cdr, cframe, env, globals);
                else return theEmptyStream;
            }

            public Flowable  m78180( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
                // The first argument must match the m77416 pattern through z178175. Each resulting
                // frame goes to GenericInternalFunction index 32 together with the remaining
                // arguments, env and globals, so the rest of the list is matched once per frame.
                // An empty argument list fails.
                if (exp != Compound.nil) return z178175( exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, new object[]{ exp.cdr, env, globals }));
                else return theEmptyStream;
            }

            public Flowable  z178173( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
                // Requires exactly one argument. For (a) it binds z177555 to a and runs the
                // z178179 guard; () or (a b) give the empty stream.
                if (exp != Compound.nil && exp.cdr == Compound.nil) return z178179( z178177( exp.car, cframe, env, globals), env, globals);
                else return theEmptyStream;
            }

            /// <summary>
            /// Works like z178185, but uses m78176 as the test and index 31 for results with more
            /// than one value.
            /// </summary>
            public Flowable  z178179( Flowable  matchresult, Environment  env, Globals  globals) {
                if (matchresult == theEmptyStream) return theEmptyStream;
                Flowable sresult =  null;
                sresult = m78176( env.adjoin((Frame) matchresult), globals);
                if (sresult == theEmptyStream) sresult =  theEmptyStream;
                else if (sresult.isSingletonStream()) if (sresult != Globals.FALSE) sresult = matchresult;
                else sresult =  theEmptyStream;
                else sresult = sresult.flatmap(new GenericInternalFunction(this, 31, new object[]{ matchresult }));
                return sresult;
            }

            /// <summary>
            /// Computes exactly what m78182 does.
            /// </summary>
            public Flowable  m78176( Environment  env, Globals  globals) {  return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.z177555).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m77588).apply(((Sexp) MapSymbols.xxxxx.m880).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }

            /// <summary>
            /// Performs the same single binding as z178183, here feeding the z178179 guard.
            /// </summary>
            public Flowable  z178177( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
                cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z177555, exp));
                return cframe;
            }

            /// <summary>
            /// Accepts only compounds headed by functor m77416; m78174 then checks that there are
            /// exactly two arguments.
            /// </summary>
            public Flowable  z178175( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m77416)) != null) return m78174( ((Compound) exp).cdr, cframe, env, globals);
                else return theEmptyStream;
            }

            public Flowable  m78174( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
                // The length must be exactly 2. For (x y) it binds m77412 to x and then z177413 to
                // y; shorter or longer lists give the empty stream.
                if (exp.Length() == 2) {
                    cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.m77412, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z177413, exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else return theEmptyStream;
            }

            /// <summary>
            /// Entry point for functor z177423 with a single argument, which is routed through the
            /// z178167 guard via z178171 and m78170.
            /// </summary>
            public Flowable  m78172( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z177423)) != null) return z178171( ((Compound) exp).cdr, cframe, env, globals);
                else return theEmptyStream;
            }

            public Flowable  z178171( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
                // Uses the same one-argument rule as z178173: the sole element is bound to z177555
                // before m78170 tests it.
                if (exp != Compound.nil && exp.cdr == Compound.nil) return m78170( m78168( exp.car, cframe, env, globals), env, globals);
                else return theEmptyStream;
            }

            /// <summary>
            /// Guard with the same keep, drop or flatmap cases as z178185, using z178167 as the
            /// test and index 30.
            /// </summary>
            public Flowable  m78170( Flowable  matchresult, Environment  env, Globals  globals) {
                if (matchresult == theEmptyStream) return theEmptyStream;
                Flowable sresult =  null;
                sresult = z178167( env.adjoin((Frame) matchresult), globals);
                if (sresult == theEmptyStream) sresult =  theEmptyStream;
                else if (sresult.isSingletonStream()) if (sresult != Globals.FALSE) sresult = matchresult;
                else sresult =  theEmptyStream;
                else sresult = sresult.flatmap(new GenericInternalFunction(this, 30, new object[]{ matchresult }));
                return sresult;
            }

            /// <summary>
            /// Differs from m78182 only in the second argument, where m77604 is applied to
            /// Compound.nil, an empty argument list, instead of to a list holding m880.
            /// </summary>
            public Flowable  z178167( Environment  env, Globals  globals) {  return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.z177555).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m77604).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }

            public Flowable  m78168( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
                cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z177555, exp));
                return cframe;
            }

            /// <summary>
            /// Duplicates the z178181 chain for functor z177419, matching the first argument with
            /// m78160 and continuing through index 29.
            /// </summary>
            public Flowable  m78166( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z177419)) != null) return z178165( ((Compound) exp).cdr, cframe, env, globals);
                else return theEmptyStream;
            }

            public Flowable  z178165( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
                // Like m78180, the empty argument list fails, and each frame from the first
                // argument's match carries the rest of the list into index 29.
                if (exp != Compound.nil) return m78160( exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 29, new object[]{ exp.cdr, env, globals }));
                else return theEmptyStream;
            }

            /// <summary>
            /// One-argument match that feeds guard m78164, shaped like z178171.
            /// </summary>
            public Flowable  m78158( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
                if (exp != Compound.nil && exp.cdr == Compound.nil) return m78164( m78162( exp.car, cframe, env, globals), env, globals);
                else return theEmptyStream;
            }

            /// <summary>
            /// Guard with the same cases as m78170, using z178161 as the test and index 28 for
            /// results with more than one value.
            /// </summary>
            public Flowable  m78164( Flowable  matchresult, Environment  env, Globals  globals) {
                if (matchresult == theEmptyStream) return theEmptyStream;
                Flowable sresult =  null;
                sresult = z178161( env.adjoin((Frame) matchresult), globals);
                if (sresult == theEmptyStream) sresult =  theEmptyStream;
                else if (sresult.isSingletonStream()) if (sresult != Globals.FALSE) sresult = matchresult;
                else sresult =  theEmptyStream;
                else sresult = sresult.flatmap(new GenericInternalFunction(this, 28, new object[]{ matchresult }));
                return sresult;
            }

            /// <summary>
            /// Computes exactly what z178167 does: the z177587 function is applied to the z177555
            /// value and the result of calling m77604 with no arguments.
            /// </summary>
            public Flowable  z178161( Environment  env, Globals  globals) {  return env.lookupVariable(MapSymbols.xxxx.z177587).apply(env.lookupVariable(MapSymbols.xxxx.z177555).cross(Compound.consFunc, env.lookupVariable(MapSymbols.xxxx.m77604).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); }

            public Flowable  m78162( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
                cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z177555, exp));
                return cframe;
            }

            /// <summary>
            /// Same functor check as z178175, handing the arguments to z178159.
            /// </summary>
            public Flowable  m78160( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.m77416)) != null) return z178159( ((Compound) exp).cdr, cframe, env, globals);
                else return theEmptyStream;
            }

            public Flowable  z178159( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
                // Same two-argument rule as m78174: the first element is bound to m77412 and the
                // second to z177413, and any other length fails.
                if (exp.Length() == 2) {
                    cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.m77412, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z177413, exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else return theEmptyStream;
            }

            /// <summary>
            /// Checks functor z177423 as m78172 does, but passes the argument list to m78156
            /// instead of z178171.
            /// </summary>
            public Flowable  z178157( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.xxxx.z177423)) != null) return m78156( ((Compound) exp).cdr, cframe, env, globals);
                else return theEmptyStream;
            }

}
}
