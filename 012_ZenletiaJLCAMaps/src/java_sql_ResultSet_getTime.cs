/*
 * Implements a compiled matching rule. m78630 accepts an expression only when its functor passes
 * the check against z177419, then walks its argument list and binds elements to m77694 or z177679
 * in a Frame. After each binding, a guard adjoins the frame to the environment and calls the
 * function bound to z177587. Depending on the stream that call returns, the guard keeps the frame,
 * drops it or fans it out. Continuations are GenericInternalFunction objects tagged 0 to 4 that
 * carry either the remaining arguments or the frame, and z178631 builds the rule's body from
 * environment lookups and quoted constants.
 */
namespace Zenletia.JLCA.Maps {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Quark = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq;

    public partial class java_sql_ResultSet_getTime: ClosureAtom {
        /// <summary>
        /// Calls the function bound to z177587 with two arguments: the current value of m77694, and
        /// the result of applying m77588 to the one-element list holding m78058. z178625 builds the
        /// same expression.
        /// </summary>
        public Flowable m78638(Environment env, Globals globals) => env.lookupVariable(Quark.xxxx.z177587).apply(env.lookupVariable(Quark.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(Quark.xxxx.m77588).apply(((Sexp)Quark.xxxxx.m78058).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Adds a binding of m77694 to exp and returns the resulting frame, which is the form the
        /// guard methods expect as matchresult.
        /// </summary>
        public Flowable z178639(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                {
                    cframe = cframe.addBinding(new Binding(Quark.xxxx.m77694, exp)); 
                    return cframe;
                }
            } 
        } 
        /// <summary>
        /// Guard that tests a frame with m78634 and decides whether the match survives.
        /// </summary>
        public Flowable z178637(Flowable matchresult, Environment env, Globals globals) {
            {
                // An empty stream means the earlier binding step already failed, so the test is
                // skipped.
                if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Flowable result = null;
                    // Adjoining the frame lets the test see the new binding; a non-empty
                    // matchresult must be a Frame or this cast throws.
                    result = m78634(env.adjoin((Frame)matchresult), globals);
                    // Three cases: an empty test result rejects the frame; a single result other
                    // than Globals.FALSE accepts it and returns the frame itself; a single
                    // Globals.FALSE rejects it.
                    if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if (result != Globals.FALSE)
                            result = matchresult;
                        else
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                        else
                            result = result.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult })); 
                    return result;
                }
            } 
        }
        /// <summary>
        /// Same call shape as m78638, but it passes the value of z177679 and applies m77588 to
        /// m880. z178621 builds the same expression.
        /// </summary>
        public Flowable m78634(Environment env, Globals globals) => env.lookupVariable(Quark.xxxx.z177587).apply(env.lookupVariable(Quark.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(Quark.xxxx.m77588).apply(((Sexp)Quark.xxxxx.m880).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Binds z177679 to exp and returns the frame.
        /// </summary>
        public Flowable z178635(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                {
                    cframe = cframe.addBinding(new Binding(Quark.xxxx.z177679, exp)); 
                    return cframe;
                }
            } 
        } 
        /// <summary>
        /// Evaluates the rule's body in two steps, and their order matters.
        /// </summary>
        public Flowable z178631(Environment env, Globals globals) {
            {
                // The first call is forced to all its solutions and then discarded, so all of its
                // evaluation is finished before the returned expression is built.
                env.lookupVariable(Quark.xxxx.z177397).apply(env.lookupVariable(Quark.xxxx.m77398).apply(env.lookupVariable(Quark.xxxx.z177399).cross(Compound.consFunc, ((Sexp)Quark.xxxxx.m150).cross(Compound.consFunc, ((Sexp)Quark.xxxxx.m78632).cross(Compound.consFunc, ((Sexp)Quark.xxxxx.z178093).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(Quark.xxxx.m77702).apply(env.lookupVariable(Quark.xxxx.m77694).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
                // The returned stream comes from z177483 applied to two sub-results. Both are
                // built by calling m77484 on a looked-up variable (m77412 or z177555) and then
                // combining that with a quoted constant.
                return env.lookupVariable(Quark.xxxx.z177483).apply(env.lookupVariable(Quark.xxxx.m77402).apply(env.lookupVariable(Quark.xxxx.m77484).apply(env.lookupVariable(Quark.xxxx.m77412).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Quark.xxxxx.m78094).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Quark.xxxx.z177485).apply(env.lookupVariable(Quark.xxxx.m77678).apply(env.lookupVariable(Quark.xxxx.m77484).apply(env.lookupVariable(Quark.xxxx.z177555).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Quark.xxxxx.m984).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } 
        }
        /// <summary>
        /// Entry point of the match: the functor check returns null on mismatch, and that yields
        /// the empty stream.
        /// </summary>
        public Flowable m78630(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                // The cdr of the checked compound is its argument list, which is matched from its
                // first element.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Quark.xxxx.z177419)) != null) return z178629(((Compound)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            } 
        }
        /// <summary>
        /// Matches the first argument with z178619, then continues over the remaining arguments
        /// through the function tagged 3. An empty list fails, so at least one argument is
        /// required.
        /// </summary>
        public Flowable z178629(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                if (exp != Compound.nil) {
                    {
                        return z178619(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals })); 
                    }
                } else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            } 
        }
        /// <summary>
        /// Binds the current argument to z177679 and runs the z178621 guard, then passes the rest
        /// of the list on to the function tagged 2. An empty list yields no match.
        /// </summary>
        public Flowable z178617(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                if (exp != Compound.nil) {
                    {
                        // Evaluation runs from the inside out: m78622 binds first, and m78624
                        // filters the result before flatmap continues.
                        return m78624(m78622(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals })); 
                    }
                } else
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            } 
        }
        /// <summary>
        /// Matches only a list with exactly one element. For example, (a) binds a to m77694 and is
        /// then tested, while () and (a b) both give the empty stream.
        /// </summary>
        public Flowable m78620(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil) return m78628(m78626(exp.car, cframe, env, globals), env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
            } 
        }
        /// <summary>
        /// Same guard scheme as z178637, but it tests with z178625 and sends multiple results to
        /// the function tagged 1.
        /// </summary>
        public Flowable m78628(Flowable matchresult, Environment env, Globals globals) {
            {
                if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Flowable result = null;
                    result = z178625(env.adjoin((Frame)matchresult), globals);
                    if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if (result != Globals.FALSE)
                            result = matchresult;
                        else
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                        else
                            result = result.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult })); 
                    return result;
                }
            } 
        }
        /// <summary>
        /// Same expression as m78638.
        /// </summary>
        public Flowable z178625(Environment env, Globals globals) => env.lookupVariable(Quark.xxxx.z177587).apply(env.lookupVariable(Quark.xxxx.m77694).cross(Compound.consFunc, env.lookupVariable(Quark.xxxx.m77588).apply(((Sexp)Quark.xxxxx.m78058).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Same binding as z178639: the argument goes into m77694.
        /// </summary>
        public Flowable m78626(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                {
                    cframe = cframe.addBinding(new Binding(Quark.xxxx.m77694, exp)); 
                    return cframe;
                }
            } 
        } 
        /// <summary>
        /// Same guard scheme, but it tests with z178621 and sends multiple results to the function
        /// tagged 0.
        /// </summary>
        public Flowable m78624(Flowable matchresult, Environment env, Globals globals) {
            {
                if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else {
                    Flowable result = null;
                    result = z178621(env.adjoin((Frame)matchresult), globals);
                    if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; else if (result.isSingletonStream()) if (result != Globals.FALSE)
                            result = matchresult;
                        else
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
                        else
                            result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult })); 
                    return result;
                }
            } 
        }
        /// <summary>
        /// Same expression as m78634.
        /// </summary>
        public Flowable z178621(Environment env, Globals globals) => env.lookupVariable(Quark.xxxx.z177587).apply(env.lookupVariable(Quark.xxxx.z177679).cross(Compound.consFunc, env.lookupVariable(Quark.xxxx.m77588).apply(((Sexp)Quark.xxxxx.m880).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        /// <summary>
        /// Same binding as z178635: the argument goes into z177679.
        /// </summary>
        public Flowable m78622(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                {
                    cframe = cframe.addBinding(new Binding(Quark.xxxx.z177679, exp)); 
                    return cframe;
                }
            } 
        } 
    }
}
