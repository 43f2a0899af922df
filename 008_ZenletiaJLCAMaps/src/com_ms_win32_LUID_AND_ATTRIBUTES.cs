/*
 * Defines a closure atom that takes an argument list, binds it to the m12756 variable, and can
 * then run two calls that it looks up in its captured environment. apply hands the new environment
 * to solve. solve tries matchFirst and then matchSecond on the head of the bound value. In this
 * class neither matcher looks at the expression or binds any variables.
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
    
    
    public class com_ms_win32_LUID_AND_ATTRIBUTES
        : ClosureAtom
    {
        public com_ms_win32_LUID_AND_ATTRIBUTES(Environment env)
            : base(env)
        {;}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // mmpat binds the incoming arguments to m12756 on top of the captured environment, and
            // solve reads them back by that name.
            env = MUtils.mmpat(Symbols.xxxx.m12756, args, this.env);
            return this.solve(env, globals);
        }

        public Flowable solve(Environment env, Globals globals)
        {
            // Only the getHead of the bound value goes to the matchers.
            Sexp exp = env.lookupVariable(Symbols.xxxx.m12756).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // A matcher signals failure by returning KStream.theEmptyStream. For any other result,
            // its head is treated as a frame of new bindings and is adjoined to env before the
            // branch acts.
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
        /// Returns the incoming frame unchanged without inspecting expr, so nothing is bound.
        /// </summary>
        public Flowable matchSecond(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable assertEntry(Environment env, Globals globals)
        {
            // The value of this first call is thrown away. forceAllSolutions drives it to
            // completion, so its effects happen before the second call builds its arguments.
            env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.m13802).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z112763 applied to a two-element list. The first element is m12764
            // applied to a one-element list holding z112765's result on an empty argument list.
            // The second element is the constant z113803.
            return env.lookupVariable(Symbols.xxxx.z112763).apply(env.lookupVariable(Symbols.xxxx.m12764).apply(env.lookupVariable(Symbols.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Symbols.xxxxx.z113803.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Accepts any expression without binding anything, so solve takes the first branch from an
        /// empty frame.
        /// </summary>
        public Flowable matchFirst(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

    }
}
