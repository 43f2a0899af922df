/*
 * Defines a closure atom that accepts an expression only when it has the z112777 functor and
 * exactly two arguments. It binds those two arguments, then runs two calls looked up in its
 * captured environment. apply binds the incoming arguments to m12756, and solve passes their head
 * to matchFirst, whose bindArguments fills a fresh frame. If that succeeds, the frame is adjoined
 * to env and assertEntry runs. Otherwise solve falls back to matchSecond, which binds nothing, and
 * returns Compound.nil or Globals.FALSE without calling assertEntry.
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
    
    
    public class com_ms_win32_LUID_AND_ATTRIBUTES_Attributes
        : ClosureAtom
    {
        public com_ms_win32_LUID_AND_ATTRIBUTES_Attributes(Environment env)
            : base(env)
        {;}

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // The arguments are stored under m12756 so that solve can fetch them from the
            // environment.
            env = MUtils.mmpat(Symbols.xxxx.m12756, args, this.env);
            return this.solve(env, globals);
        }

        public Flowable solve(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(Symbols.xxxx.m12756).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // This branch is the only path to assertEntry, so the z112773 binding that assertEntry
            // reads is always present when it runs.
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
        /// The fallback matcher ignores expr and adds no bindings.
        /// </summary>
        public Flowable matchSecond(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable assertEntry(Environment env, Globals globals)
        {
            // The result of this call is discarded. It is forced fully so its effects are complete
            // before the returned call is built.
            env.lookupVariable(Symbols.xxxx.z112761).apply(env.lookupVariable(Symbols.xxxx.m13802).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z112763 applied to a two-element list. The first element is z112779's result
            // on the value bound to z112773, which is the first matched argument. The second
            // element is the constant z13019. The Luid variant differs only in that constant.
            return env.lookupVariable(Symbols.xxxx.z112763).apply(env.lookupVariable(Symbols.xxxx.z112779).apply(env.lookupVariable(Symbols.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Symbols.xxxxx.z13019.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable matchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless exp has the z112777 functor. On a
            // match, the cdr after the functor becomes the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.z112777)) != null)
                return this.bindArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For arguments (a b), the frame gains z112773 = a
            // and then m12774 = b. One argument or three arguments give the empty stream, and
            // matchFirst fails.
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
