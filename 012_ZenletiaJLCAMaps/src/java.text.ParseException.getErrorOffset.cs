/*
 * A callable closure that binds its arguments under z146341 and tries three clauses on the first
 * one, in order. The first clause matches functor z146367 wrapping exactly one expression with
 * functor m46364 of exactly two arguments, binds those two, and returns the value of z146345. The
 * second matches functor m46370 with no arguments and returns the result of calling z146371 with
 * none. The third binds nothing and returns nil, and Globals.FALSE follows if even that fails.
 */
using System;

namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Kablok_clix = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu00_nmtq;
    public class java_text_ParseException_getErrorOffset : ClosureAtom
    {
        public java_text_ParseException_getErrorOffset(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment first = null;
            first = MUtils.mmpat(Kablok_clix.xxxx.z146341, args, env);
            return z149837(first, globals);
        }
        public Flowable z149837(Environment env, Globals globals)
        {
            Sexp l12 = env.lookupVariable(Kablok_clix.xxxx.z146341).getHead();
            Flowable tempFlow = null;
            Frame l16 = PairFrame.nil;
            // Each clause starts from an empty frame, and the nested matchers add bindings to it
            // only when every level of the expression matches.
            if ((tempFlow = z149841(l12, l16, env, globals)) !=
                KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tempFlow.getHead());
                // z146345 is not bound by the matched frame, so its value is found through the
                // rest of the environment.
                return env.lookupVariable(Kablok_clix.xxxx.z146345);
            }
            else if ((tempFlow = z149843(l12, l16, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tempFlow.getHead());
                return env.lookupVariable(Kablok_clix.xxxx.z146371).apply((Compound)Compound.nil, null, globals);
            }
            else if ((tempFlow = m49844(l12, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tempFlow.getHead());
                return Compound.nil;
            }

            return Globals.FALSE;
        }
        /// <summary>
        /// The catch-all matcher returns the incoming frame untouched.
        /// </summary>
        public Flowable m49844(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable z149843(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Kablok_clix.xxxx.m46370)) !=
                null)
                return m49842(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable m49842(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list is the only accepted shape, so (m46370 x) fails this clause
            // and falls through to the catch-all.
            if (exp == Compound.nil) return cframe;
            return KStream.theEmptyStream;
        }
        public Flowable z149841(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Kablok_clix.xxxx.z146367)) !=
                null)
                return m49840(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable m49840(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The nested m46364 expression must be the only argument: the list must be non-empty
            // with an empty tail, so a second argument fails the clause.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return z149839(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable z149839(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This inner check requires the m46364 functor and passes that expression's argument
            // list to m49838.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Kablok_clix.xxxx.m46364)) !=
                null)
                return m49838(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable m49838(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds two arguments in order: for (p q) this gives m46360 = p and z146361 = q, and
            // any other length returns the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new
                    Binding(Kablok_clix.xxxx.m46360, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new
                    Binding(Kablok_clix.xxxx.z146361, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
