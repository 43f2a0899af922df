/*
 * Matching and evaluation routines for one part of a ClosureAtom class, working on s-expressions,
 * frames of variable bindings and streams of results. The list walkers (m78156, m78132, m78144)
 * match the head of an argument list to get a stream of frames, then use flatmap to pass each
 * frame, together with the rest of the list, the environment and the globals, to a
 * GenericInternalFunction picked by an integer tag. A match step either binds the element to a
 * variable in the frame, or binds it and then runs a test expression under the environment
 * extended by that frame. In every stage an empty stream means no match. z178145 checks the
 * functor of an expression first and only then walks its arguments.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx;
using SchemeVariable = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;

namespace Zenletia.JLCA.Maps
{
    public partial class java_sql_ResultSet_getDate : ClosureAtom
    {
        /// <summary>
        /// Returns the empty stream for a nil list. Otherwise it binds the head to xxxx.z177679,
        /// filters that frame with the test in m78148, and gives each surviving frame, plus the
        /// tail, env and globals, to the continuation tagged 27.
        /// </summary>
        public Flowable m78156(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (Compound.nil != exp)
            {
                // The inner call adds the binding; the outer call keeps or drops the new frame
                // depending on the test's result.
                Flowable matchresult = z178151(z178149(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, (int)27, new Object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        //Optimized match function
        public Flowable z178147(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a one-element list. For example (a) matches, while nil or (a b) returns
            // the empty stream.
            if ((Compound.nil != exp && Compound.nil == (exp.cdr)))
                return z178155(z178153(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        //Conjunction
        public Flowable z178155(Flowable matchresult, Environment env, Globals globals)
        {
            // A failed binding step short-circuits, so the test is never evaluated.
            if (KStream.theEmptyStream == matchresult)
                return KStream.theEmptyStream;
            Flowable qrv = null;
            // The match result is cast to a Frame and adjoined to env, so the test sees the new
            // binding through variable lookup.
            qrv = m78152(env.adjoin((Frame)(object)matchresult), globals);
            if (KStream.theEmptyStream == qrv)
                qrv = KStream.theEmptyStream;
            else
                if ((qrv.isSingletonStream()))
            {
                // A lone FALSE value means the test failed. Any other single value counts as
                // success and passes on the unchanged input frame, not the test's value.
                if (Globals.FALSE != qrv)
                    qrv = matchresult;
                else
                    qrv = KStream.theEmptyStream;
            }
            else
            {
                // A test that gives several results is not reduced here. Each result goes, along
                // with the original frame, to the continuation tagged 26.
                qrv = (qrv).flatmap(new GenericInternalFunction(this, (int)26, new Object[] { matchresult }));
            }
            return qrv;
        }
        //start-method
        public Flowable m78152(Environment env, Globals globals)
        {
            // Builds the argument list with Compound.consFunc: the value of xxxx.m77694, then the
            // result of applying xxxx.m77588 to the one-element list (xxxxx.m78058), ending in
            // nil. It then applies the function bound to xxxx.z177587 to that list.
            return (Flowable)(env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross((InternalFunction)(Object)(Compound.consFunc), env.lookupVariable(xxxx.m77588).apply(((Sexp)xxxxx.m78058).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Object)globals).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil))), (Flowable)null, (Object)globals));
        } //end-method

        //Optimized match function
        public Flowable z178153(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The element is bound as a Flowable to xxxx.m77694, and the returned frame is the
            // stream passed to the conjunction step.
            cframe = ((Frame)cframe.addBinding(new Binding(((SchemeVariable)xxxx.m77694), (((Flowable)exp))))) /*default-graph-pattern*/;
            return cframe;
        }

        //Conjunction
        public Flowable z178151(Flowable matchresult, Environment env, Globals globals)
        {
            if (KStream.theEmptyStream == matchresult)
                return KStream.theEmptyStream;
            Flowable qrv = null;
            // Same as z178155, except the test is m78148 and the binding it reads is xxxx.z177679.
            qrv = m78148(env.adjoin((Frame)(object)matchresult), globals);
            if (KStream.theEmptyStream == qrv)
                qrv = KStream.theEmptyStream;
            else
                if ((qrv.isSingletonStream()))
            {
                if (Globals.FALSE != qrv)
                    qrv = matchresult;
                else
                    qrv = KStream.theEmptyStream;
            }
            else
            {
                // Several test results go to the continuation tagged 25, which also captures the
                // original frame.
                qrv = (qrv).flatmap(new GenericInternalFunction(this, (int)25, new Object[] { matchresult }));
            }
            return qrv;
        }
        //start-method
        public Flowable m78148(Environment env, Globals globals)
        {
            // Applies xxxx.z177587 to a two-element list: the value of xxxx.z177679 and the result
            // of calling xxxx.m77604 with no arguments.
            return (Flowable)(env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.z177679).cross((InternalFunction)(Object)(Compound.consFunc), env.lookupVariable(xxxx.m77604).apply((Compound)(Compound.nil), (Flowable)null, (Object)globals).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil))), (Flowable)null, (Object)globals));
        } //end-method

        //Optimized match function
        public Flowable z178149(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This binding is the one m78148 reads after env.adjoin in z178151.
            cframe = ((Frame)cframe.addBinding(new Binding(((SchemeVariable)xxxx.z177679), (((Flowable)exp))))) /*default-graph-pattern*/;
            return cframe;
        }
        /// <summary>
        /// Evaluates two applications built from looked-up functions and constant s-expressions, in
        /// order. The first is run only for its effect, and only the second's stream is returned.
        /// </summary>
        public Flowable m78146(Environment env, Globals globals)
        {
            // forceAllSolutions runs this call through all of its solutions before the next
            // statement builds the returned expression. Its values are discarded.
            env.lookupVariable(xxxx.z177397).apply(env.lookupVariable(xxxx.m77398).apply(env.lookupVariable(xxxx.z177399).cross((InternalFunction)(Object)(Compound.consFunc), ((Sexp)xxxxx.m150).cross((InternalFunction)(Object)(Compound.consFunc), ((Sexp)xxxxx.m78066).cross((InternalFunction)(Object)(Compound.consFunc), ((Sexp)xxxxx.z178093).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil))))), (Flowable)null, (Object)globals).cross((InternalFunction)(Object)(Compound.consFunc), env.lookupVariable(xxxx.m77702).apply(env.lookupVariable(xxxx.m77694).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Object)globals).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil))), (Flowable)null, (Object)globals).forceAllSolutions();

            // The result is the function under xxxx.z177483 applied to two arguments. Each
            // argument nests further applications over xxxx.m77412, xxxx.z177555 and the constants
            // xxxxx.m78094 and xxxxx.m984.
            return (Flowable)(env.lookupVariable(xxxx.z177483).apply(env.lookupVariable(xxxx.m77402).apply(env.lookupVariable(xxxx.m77484).apply(env.lookupVariable(xxxx.m77412).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Object)globals).cross((InternalFunction)(Object)(Compound.consFunc), ((Sexp)xxxxx.m78094).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil))), (Flowable)null, (Object)globals).cross((InternalFunction)(Object)(Compound.consFunc), env.lookupVariable(xxxx.z177485).apply(env.lookupVariable(xxxx.m77678).apply(env.lookupVariable(xxxx.m77484).apply(env.lookupVariable(xxxx.z177555).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Object)globals).cross((InternalFunction)(Object)(Compound.consFunc), ((Sexp)xxxxx.m984).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil))), (Flowable)null, (Object)globals).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Object)globals).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil))), (Flowable)null, (Object)globals));
        }
        //start-method
        public Flowable z178145(Sexp exp, Frame cframe, Environment env, Globals globals)

        {
            // The helper returns null when the functor check against xxxx.z177419 fails. Otherwise
            // it returns the expression, whose cdr (the arguments without the functor) is then
            // walked.
            if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.z177419))))
                return m78144(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        } //end-method

        //Generalized Conjunction
        public Flowable m78144(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list gives no solutions rather than one empty match.
            if (Compound.nil != exp)
            {
                // The head is matched by m78134. Each frame it yields continues through the
                // continuation tagged 24 with the remaining arguments.
                Flowable matchresult = m78134(exp.car, cframe, env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, (int)24, new Object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        //Generalized Conjunction
        public Flowable m78132(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (Compound.nil != exp)
            {
                // Same shape as m78156, but binding uses z178137 and filtering uses z178139 with
                // m78136. Frames flow on through the continuation tagged 23.
                Flowable matchresult = z178139(z178137(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, (int)23, new Object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        //Optimized match function
        public Flowable z178135(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same single-element rule as z178147. It binds the element to xxxx.m77694 and tests
            // it with m78140.
            if ((Compound.nil != exp && Compound.nil == (exp.cdr)))
                return z178143(z178141(exp.car, cframe, env, globals), env, globals);
            else
                return KStream.theEmptyStream;
        }

        //Conjunction
        public Flowable z178143(Flowable matchresult, Environment env, Globals globals)
        {
            if (KStream.theEmptyStream == matchresult)
                return KStream.theEmptyStream;
            Flowable qrv = null;
            // Same keep-or-drop logic as z178155. Because m78140 builds the same expression as
            // m78152, the same element gives the same verdict.
            qrv = m78140(env.adjoin((Frame)(object)matchresult), globals);
            if (KStream.theEmptyStream == qrv)
                qrv = KStream.theEmptyStream;
            else
                if ((qrv.isSingletonStream()))
            {
                if (Globals.FALSE != qrv)
                    qrv = matchresult;
                else
                    qrv = KStream.theEmptyStream;
            }
            else
            {
                // Results from a multi-valued test are routed to the continuation tagged 22.
                qrv = (qrv).flatmap(new GenericInternalFunction(this, (int)22, new Object[] { matchresult }));
            }
            return qrv;
        }
        //start-method
        public Flowable m78140(Environment env, Globals globals)
        {
            // Same expression as m78152: xxxx.z177587 applied to the value of xxxx.m77694 and the
            // result of xxxx.m77588 on (xxxxx.m78058).
            return (Flowable)(env.lookupVariable(xxxx.z177587).apply(env.lookupVariable(xxxx.m77694).cross((InternalFunction)(Object)(Compound.consFunc), env.lookupVariable(xxxx.m77588).apply(((Sexp)xxxxx.m78058).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil)), (Flowable)null, (Object)globals).cross((InternalFunction)(Object)(Compound.consFunc), (Flowable)(Compound.nil))), (Flowable)null, (Object)globals));
        } //end-method

        //Optimized match function
        public Flowable z178141(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches z178153, so the binding that z178143's test reads is in place before the
            // test runs.
            cframe = ((Frame)cframe.addBinding(new Binding(((SchemeVariable)xxxx.m77694), (((Flowable)exp))))) /*default-graph-pattern*/;
            return cframe;
        }
        //Conjunction
        public Flowable z178139(Flowable matchresult, Environment env, Globals globals)
        {
            if (KStream.theEmptyStream == matchresult)
                return KStream.theEmptyStream;
            Flowable qrv = null;
            // The frame from z178137 is adjoined to env before the test m78136 runs, so the test
            // can see the new binding.
            qrv = m78136(env.adjoin((Frame)(object)matchresult), globals);
            if (KStream.theEmptyStream == qrv)
                qrv = KStream.theEmptyStream;
            else
                if ((qrv.isSingletonStream()))
            {
                // As in the other conjunctions, only a single FALSE rejects the frame.
                if (Globals.FALSE != qrv)
                    qrv = matchresult;
                else
                    qrv = KStream.theEmptyStream;
            }
            else
            {
                // Several test results are handed to the continuation tagged 21, which captures
                // the original frame.
                qrv = (qrv).flatmap(new GenericInternalFunction(this, (int)21, new Object[] { matchresult }));
            }
            return qrv;
        }
    }
}
