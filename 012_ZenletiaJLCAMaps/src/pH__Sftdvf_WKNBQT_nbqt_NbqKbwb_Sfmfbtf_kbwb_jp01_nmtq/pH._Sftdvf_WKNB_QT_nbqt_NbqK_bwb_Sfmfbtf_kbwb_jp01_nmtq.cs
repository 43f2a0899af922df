/*
 * Defines closure atoms that work as ordered rule sets. apply binds the incoming argument list to
 * the variable xxxx.m28982 with MUtils.mmpat. local_0 takes the head of that binding and tries
 * each clause in a fixed order. Each clause matcher takes an expression and a starting Frame and
 * returns either a Frame of bindings or KStream.theEmptyStream. The first non-empty result is
 * adjoined to the environment, and that clause's body is evaluated and returned; if no clause
 * matches, the result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq
{
    public partial class xxxxx
    {
        #region Constructors and Destructors
        /// <summary>
        /// Empty constructor; any setup is left to the base constructor.
        /// </summary>
        public xxxxx() : base()
        {
        }
        #endregion
    }
}
namespace Zenletia.JLCA.Maps
{
    using System;
    using System.CodeDom.Compiler;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.JLCA.Maps.renvaVo;
    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    /// <summary>
    /// Rule set with two clauses. The first applies the closure bound to xxxx.m28986; the second
    /// yields Compound.nil.
    /// </summary>
    public class java_lang___array : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        #region Constructors and Destructors
        public java_lang___array(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        #endregion
        #region Methods
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment local_env = null;
            // mmpat receives the whole args list, but local_0 uses only getHead of the value bound
            // under xxxx.m28982, so clause selection depends on that one element.
            local_env = (MUtils.mmpat(xxxx.m28982, args, env));
            return local_0(local_env, globals);
        }
        public Flowable local_0(Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(xxxx.m28982).getHead();
            Flowable fl = null;
            Frame f = PairFrame.nil;
            // local_1 hands back the frame it is given without testing expr, so this clause
            // succeeds whenever PairFrame.nil differs from KStream.theEmptyStream.
            if ((fl = local_1(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                // Applies the closure bound to xxxx.m28986 to a one-element list holding
                // xxxxx.z128987, built by cross with Compound.consFunc onto Compound.nil. The exp
                // argument is passed as null.
                return env.lookupVariable(xxxx.m28986).apply(xxxxx.z128987.cross(Compound.consFunc, Compound.nil), null, globals);
            }
            if ((fl = local_2(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                return Compound.nil;
            }
            // Reached only when every clause returned the empty stream.
            return Globals.FALSE;
        }
        /// <summary>
        /// Matcher with no test: returns cframe unchanged and adds no bindings.
        /// </summary>
        public Flowable local_2(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Same no-test matcher as local_2; the clause order in local_0 decides which of the two is
        /// tried first.
        /// </summary>
        public Flowable local_1(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        #endregion
    }
    /// <summary>
    /// Rule set with three clauses tried in order: local_1, then local_2, then the no-test local_3.
    /// The first clause leaves xxxx.m28994 and xxxx.z128995 bound for its body.
    /// </summary>
    public class java_lang___array_clone : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        #region Constructors and Destructors
        public java_lang___array_clone(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        #endregion
        #region Methods
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment local_env = null;
            local_env = (MUtils.mmpat(xxxx.m28982, args, env));
            return local_0(local_env, globals);
        }
        public Flowable local_0(Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(xxxx.m28982).getHead();
            Flowable fl = null;
            Frame f = PairFrame.nil;
            if ((fl = local_1(expr, f, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                // Evaluated inside out. m29004 is applied to [value of m28994]. z129003 is applied
                // to [that result, xxxxx.z129005]. m29006 is applied to an empty list. Finally
                // m29002 is applied to the two-element list [z129003 result, m29006 result].
                return env.lookupVariable(xxxx.m29002).apply(env.lookupVariable(xxxx.z129003).apply(env.lookupVariable(xxxx.m29004).apply(env.lookupVariable(xxxx.m28994).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z129005.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m29006).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            if ((fl = local_2(expr, f, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                // m29010 receives a five-element list: Globals.FALSE, the result of z129011
                // applied to [m29012(), z129013()], xxxxx.z129005, m29014(), and m28986 applied to
                // [xxxxx.z1983]. Every call that is given Compound.nil runs with no arguments.
                return env.lookupVariable(xxxx.m29010).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(xxxx.z129011).apply(env.lookupVariable(xxxx.m29012).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z129013).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, xxxxx.z129005.cross(Compound.consFunc, env.lookupVariable(xxxx.m29014).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m28986).apply(xxxxx.z1983.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }
            // Last clause: local_3 makes no test, so input rejected by the first two clauses is
            // answered with Compound.nil here rather than with Globals.FALSE.
            if ((fl = local_3(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        public Flowable local_3(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Succeeds only for the Compound.nil instance itself. The (object) cast makes this a
        /// reference comparison, so any overloaded == on Compound is bypassed.
        /// </summary>
        public Flowable local_4(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// First of three nested checks. The functor check against xxxx.z129001 must yield
        /// non-null, its cdr must hold exactly one element (local_5), and that element must pass
        /// the xxxx.m28998 check with exactly two items (local_6, local_7). A failure at any level
        /// returns the empty stream.
        /// </summary>
        public Flowable local_1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z129001)) != null)
                return local_5(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable local_5(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one element. For (e), e is passed on to local_6; for nil or (e f),
            // the empty stream is returned.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return local_6(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable local_6(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m28998)) != null)
                return local_7(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable local_7(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Example: the list (a b) has Length 2, so a is bound to xxxx.m28994 and b to
            // xxxx.z128995, each addBinding result replacing cframe. For (a) or (a b c), the empty
            // stream is returned and nothing is bound.
            if ((exp.Length()) == 2)
            {
                cframe = (cframe.addBinding(new Binding(xxxx.m28994, exp.car)));
                exp = exp.cdr;
                cframe = (cframe.addBinding(new Binding(xxxx.z128995, exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches when the functor check against xxxx.z129009 succeeds and its cdr is exactly
        /// Compound.nil, as tested by local_4. The clause binds nothing.
        /// </summary>
        public Flowable local_2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z129009)) != null)
                return local_4(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        #endregion
    }
    /// <summary>
    /// Rule set with two clauses. The first binds xxxx.m28994 and xxxx.z128995 from a two-item
    /// xxxx.m28998 expression; the second makes no test and yields Compound.nil.
    /// </summary>
    public class java_lang___array_length : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        #region Constructors and Destructors
        public java_lang___array_length(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        #endregion
        #region Methods
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment local_env = null;
            local_env = (MUtils.mmpat(xxxx.m28982, args, env));
            return local_0(local_env, globals);
        }
        public Flowable local_0(Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(xxxx.m28982).getHead();
            Flowable fl = null;
            Frame f = PairFrame.nil;
            if ((fl = local_1(expr, f, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                // m29004 is applied to [value of m28994], then z129003 is applied to [that result,
                // xxxxx.z120491]. The same call shape appears in java_lang___array_clone, where
                // the second argument is xxxxx.z129005 instead.
                return env.lookupVariable(xxxx.z129003).apply(env.lookupVariable(xxxx.m29004).apply(env.lookupVariable(xxxx.m28994).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.z120491.cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            if ((fl = local_2(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Same test as local_6 and local_7 in java_lang___array_clone, applied directly to expr
        /// with no outer xxxx.z129001 layer.
        /// </summary>
        public Flowable local_1(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m28998)) != null)
                return local_3(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable local_3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length()) == 2)
            {
                cframe = (cframe.addBinding(new Binding(xxxx.m28994, exp.car)));
                exp = exp.cdr;
                cframe = (cframe.addBinding(new Binding(xxxx.z128995, exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// No test: returns cframe unchanged, so local_0 returns Compound.nil for any input that
        /// local_1 rejects.
        /// </summary>
        public Flowable local_2(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        #endregion
    }
}
