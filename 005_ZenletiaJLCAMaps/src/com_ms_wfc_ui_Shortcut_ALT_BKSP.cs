/*
 * Defines a closure that recognizes an expression checked against the functor xxxx.z146965 with
 * exactly two arguments. It binds those arguments under xxxx.z146961 and xxxx.m46962, then runs a
 * fixed sequence of calls to functions looked up in the environment. EvaluateAltBackspaceBody
 * tries MatchAltBackspaceKey first and BindFallbackAltBackspaceFrame second. They yield
 * RunAltBackspaceActions' result and Compound.nil respectively, and no match yields Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.JLCA.Maps.ConstantAtoms;
    public class com_ms_wfc_ui_Shortcut_ALT_BKSP : ClosureAtom
    {

        public com_ms_wfc_ui_Shortcut_ALT_BKSP(Environment env)
            : base(env)
        { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment te = null;
            te = MUtils.mmpat(xxxx.m46942, args, env);
            return EvaluateAltBackspaceBody(te, globals);
        }
        public Flowable EvaluateAltBackspaceBody(Environment env, Globals globals)
        {
            Sexp e = env.lookupVariable(xxxx.m46942).getHead();
            Flowable Strip_5 = null;
            Frame cframe = PairFrame.nil;

            if ((Strip_5 = MatchAltBackspaceKey(e, PairFrame.nil, env, globals))
                != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)Strip_5.getHead());
                // env now holds the frame built by BindAltBackspaceArgs, which
                // RunAltBackspaceActions needs in order to read xxxx.z146961.
                return RunAltBackspaceActions(env, globals);
            }
            else if ((Strip_5 = BindFallbackAltBackspaceFrame(e, PairFrame.nil, env, globals))
                != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)Strip_5.getHead());
                return Compound.nil;
            }
            else
            {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Returns cframe unchanged.
        /// </summary>
        public Flowable BindFallbackAltBackspaceFrame(Sexp expr, Frame cframe,
        Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Expects env to hold the matched frame's bindings. The first two calls are made only for
        /// their effects, and forceAllSolutions drives each result stream to completion before the
        /// next step starts, keeping them in order.
        /// </summary>
        public Flowable RunAltBackspaceActions(Environment env, Globals globals)
        {
            env.lookupVariable(xxxx.z146967).apply(
                        env.lookupVariable(xxxx.z146961).
                            cross(Compound.consFunc, Compound.nil),
                    null, globals).forceAllSolutions();

           
            env.lookupVariable(xxxx.m46968).
                apply(Compound.nil, null, globals).forceAllSolutions();
            // The argument is built inside out: xxxx.m46954 is called on a list of
            // StubHolder.z14825, then xxxx.z146971 is applied four times, each to a two-element
            // list of the previous result and the next atom (m4826, z14827, z137293, m46972). The
            // resulting value becomes the second element after the result of calling xxxx.m46970
            // with no arguments. xxxx.z146969 gets that two-element list, and its result is
            // returned without being forced.
            return env.lookupVariable(xxxx.z146969).apply
                   (env.lookupVariable(xxxx.m46970).
                        apply(Compound.nil, null, globals).
                        cross(Compound.consFunc,
                    env.lookupVariable(xxxx.z146971).apply(
                    env.lookupVariable(xxxx.z146971).apply(
                    env.lookupVariable(xxxx.z146971).apply(
                    env.lookupVariable(xxxx.z146971).apply(
                    env.lookupVariable(xxxx.m46954).apply(
                       ((Sexp)StubHolder.z14825).cross(Compound.consFunc, Compound.nil),
                        null, globals).cross(Compound.consFunc,
                       ((Sexp)StubHolder.m4826).cross(Compound.consFunc,
                       Compound.nil)),
                        null, globals).cross(Compound.consFunc,
                       ((Sexp)StubHolder.z14827).cross(Compound.consFunc,
                       Compound.nil)),
                        null, globals).cross(Compound.consFunc,
                       ((Sexp)StubHolder.z137293).cross(Compound.consFunc,
                       Compound.nil)),
                        null, globals).cross(Compound.consFunc,
                       ((Sexp)StubHolder.m46972).cross(Compound.consFunc,
                       Compound.nil)),
                        null, globals).cross(Compound.consFunc,
                        Compound.nil)),
                        null, globals);


        }

        /// <summary>
        /// wfeFunctorCheckExpression returning null means no match; a non-null result is cast to
        /// Compound and its cdr holds the arguments.
        /// </summary>
        public Flowable MatchAltBackspaceKey(Sexp exp, Frame cframe,
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
            (Sexp)xxxx.z146965)) != null)
            {
                return BindAltBackspaceArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindAltBackspaceArgs(Compound exp, Frame cframe,
            Environment env, Globals globals)
        {
            // Exactly two arguments are required, and any other count returns the empty stream, so
            // a one- or three-argument expression goes on to the fallback binder.
            if (exp.Length() == 2)
            {
                // addBinding's result is reassigned each time, so the returned frame carries the
                // first argument under xxxx.z146961 and the second under xxxx.m46962.
                cframe = cframe.addBinding(new Binding(xxxx.z146961, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m46962, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
