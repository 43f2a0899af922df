/*
 * Implements two pattern-matching closures, a plain one and an after variant. Each closure binds
 * its call arguments through MUtils.mmpat and reads the head of the value bound to xxxx.z158819.
 * It then tries its clauses in order, and the first whose matcher returns something other than
 * KStream.theEmptyStream has its frame adjoined to the environment. The after variant matches
 * nested functor expressions by chaining matcher methods, and it continues through a flatmap that
 * re-enters the closure via call with label 0.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq;
using System;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq
{
    public partial class xxxxx
    {
    }
}

namespace Zenletia.JLCA.Maps
{
#pragma warning disable
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

    public class java_util_Date : ClosureAtom
    {
        public java_util_Date(Environment env) : base(env) { }
        /// <summary>
        /// Binds the arguments against the pattern named by xxxx.z158819 in the closure's captured
        /// env, then evaluates the clauses in the resulting environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment aux = null;
            aux = MUtils.mmpat(xxxx.z158819, args, env);
            return z158821(aux, globals);
        }
        public Flowable z158821(Environment env, Globals globals)
        {
            // Clauses match against the head of the bound argument value, not the whole argument
            // list.
            Sexp expr = env.lookupVariable(xxxx.z158819).getHead();
            Flowable solution = null;
            Frame cframe = PairFrame.nil;

            // m58822 returns the frame it is given, so it adds no bindings and accepts any
            // expression.
            if ((solution = m58822(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The head of a successful solution is the frame of new bindings; adjoining it
                // lets later lookups see them.
                env = env.adjoin((Frame)solution.getHead());

                // Looks up xxxx.z158823 and applies it to xxxxx.z122835 crossed with Compound.nil
                // through Compound.consFunc.
                return env.lookupVariable(xxxx.z158823).apply(xxxxx.z122835.cross
             (Compound.consFunc, Compound.nil), null, globals)
             ;
            }

            else if ((solution = m58824(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution.getHead());

                // Second clause result: the empty list.
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression by returning the incoming frame unchanged.
        /// </summary>
        public Flowable m58824(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m58822(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }

    public class java_util_Date_after : ClosureAtom
    {
        public java_util_Date_after(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment aux = null;
            aux = MUtils.mmpat(xxxx.z158819, args, env);
            return z158829(aux, globals);
        }
        /// <summary>
        /// Tries three clauses in order, and the first matching one produces the result.
        /// </summary>
        public Flowable z158829(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(xxxx.z158819).getHead();
            Flowable solution = null;
            Frame cframe = PairFrame.nil;

            // First clause matches the shape (z158839 (z158835 a b) c), binding z158831 to a,
            // m58832 to b and m58836 to c.
            if ((solution = m58838(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution.getHead());
                return m58840(env, globals);
            }

            else if ((solution = m58846(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution.getHead());

                // Second clause applies the value of xxxx.m58848 to an empty argument list.
                return env.lookupVariable(xxxx.m58848).apply(Compound.nil, null, globals)
             ;
            }
            else if ((solution = z158849(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The third clause's matcher accepts anything, so it handles whatever the first
                // two reject and returns the empty list.
                env = env.adjoin((Frame)solution.getHead());

                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        public Flowable z158849(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable m58846(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the expression's functor is xxxx.z158847, then matches its
            // argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z158847)) != null)
                return z158845(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable z158845(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument, bound to xxxx.m58836; zero or several arguments fail.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m58836, (Flowable)exp.car));

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable m58840(Environment env, Globals globals)
        {
            // Runs xxxx.z158841 with no arguments and forces every solution for its effects before
            // the result is built; the solutions themselves are discarded.
            env.lookupVariable(xxxx.z158841).apply(Compound.nil, null, globals).forceAllSolutions();

            // Applies m58844 separately to the values bound to z158831 and m58836, passes both
            // results as a two-element list to z158843, and hands that result as a single argument
            // to m58842.
            return env.lookupVariable(xxxx.m58842).apply(env.lookupVariable(xxxx.z158843).apply(env.lookupVariable(xxxx.m58844).apply(env.lookupVariable(xxxx.z158831).cross
             (Compound.consFunc, Compound.nil), null, globals).cross
             (Compound.consFunc, env.lookupVariable(xxxx.m58844).apply(env.lookupVariable(xxxx.m58836).cross
             (Compound.consFunc, Compound.nil), null, globals).cross
             (Compound.consFunc, Compound.nil)), null, globals).cross
             (Compound.consFunc, Compound.nil), null, globals)
                 ;
        }
        public Flowable m58838(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the outer functor is xxxx.z158839.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z158839)) != null)
                return z158837(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable z158837(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Matches the first argument as a nested expression, then, for each frame it
                // yields, checks the remaining arguments through call label 0; an empty list
                // fails.
                return m58834(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }))
                ;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable m58830(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one remaining argument is allowed, and it becomes xxxx.m58836.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m58836, (Flowable)exp.car));

                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
        public Flowable m58834(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the inner functor is xxxx.z158835.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z158835)) != null)
                return z158833(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable z158833(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs exactly two arguments, bound in order to z158831 and m58832.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z158831, (Flowable)exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(xxxx.m58832, (Flowable)exp.car));
                exp = exp.cdr;

                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction; labels other than 0 return null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    // The state array holds the remaining arguments, the environment and the
                    // globals in that order, and arg is the frame produced by m58834.
                    result = m58830((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
    }
    #pragma warning restore
}
