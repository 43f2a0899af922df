/*
 * Defines a closure atom that matches an expression with the z112777 functor and exactly two
 * arguments, then runs two calls looked up in its captured environment. apply stores the incoming
 * arguments under m12756, and solve hands their head to matchFirst. matchFirst checks the functor,
 * and bindArguments binds the two arguments. A successful frame is adjoined to env before
 * assertEntry runs. If the match fails, matchSecond binds nothing, and solve ends with
 * Compound.nil or Globals.FALSE without any call.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;
    
    
    public class com_ms_win32_LUID_AND_ATTRIBUTES_Luid
        : ClosureAtom
    {
        public com_ms_win32_LUID_AND_ATTRIBUTES_Luid(Environment env)
            : base(env)
        {;}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Binding the arguments to m12756 is the only link between apply and solve.
            env = MUtils.mmpat(Symbols.xxxx.m12756, args, this.env);
            return this.solve(env, globals);
        }

        public Flowable solve(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(Symbols.xxxx.m12756).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // A frame returned here carries the bindings that assertEntry needs, so it has to be
            // adjoined before that call.
            if ((result = this.matchFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return this.assertEntry(env, globals);
            }
            else if ((result = this.matchSecond(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Leaves the frame empty whatever expr is.
        /// </summary>
        public Flowable matchSecond(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable assertEntry(Environment env, Globals globals)
        {
            // This call is forced to completion only for its effects, since its value is dropped.
            env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.m13802).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z112763 applied to a list of z112779's result on the first matched
            // argument (z112773), followed by the constant m13822. This constant is the only point
            // where this class differs from the Attributes variant.
            return env.lookupVariable(Symbols.xxxx.z112763).apply(env.lookupVariable(Symbols.xxxx.z112779).apply(env.lookupVariable(Symbols.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Symbols.xxxxx.m13822.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable matchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // If the functor is not z112777, the check returns null and the match fails. Otherwise
            // the arguments after the functor are bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z112777)) != null)
                return this.bindArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For arguments (a b), z112773 is bound to a and m12774 to b. Any other argument count
            // returns the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.xxxx.z112773, exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.xxxx.m12774, exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

    }
}
