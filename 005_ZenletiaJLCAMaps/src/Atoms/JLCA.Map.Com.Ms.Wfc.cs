/*
 * Defines three closure atoms that each take one argument expression and evaluate a
 * pattern-dispatched rule on it. Each apply binds the incoming argument list to keyword z117041
 * through MUtils.mmpat, and a resolve method then reads the head of that binding. The resolve
 * method tries a primary matcher and then a fallback matcher, each starting from the empty
 * PairFrame. A matcher reports failure by returning KStream.theEmptyStream; on success its frame
 * is adjoined to the environment, and the rule body calls functions looked up by keyword in that
 * environment. When neither matcher succeeds the result is Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps.Atoms
{

    public partial class AtomConstants
    {
    }
}
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// A rule with no structural pattern. MatchPrimary accepts any expression, so the body runs
    /// whenever the frame it returns is not the empty stream.
    /// </summary>
    public class com_ms_wfc_ui_ControlDock : ClosureAtom
    {
        public com_ms_wfc_ui_ControlDock(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment freshEnv = null;
            // mmpat binds z117041 to the argument list within the captured env, and the resolver
            // reads it back through that keyword.
            freshEnv = MUtils.mmpat(Zenletia.JLCA.Maps.Atoms2.Keywords.z117041, args, env);
            return ResolveBranch(freshEnv, globals);
        }
        public Flowable ResolveBranch(Environment env, Globals globals)
        {
            // getHead takes only the first value bound to z117041; any further values are not
            // examined.
            Sexp deconsVar_controlDock = env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.z117041).getHead();
            Flowable acceptableTargetControl_61 = null;
            Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test compares by reference against the shared empty-stream object, so any other
            // returned Flowable counts as a match.
            if ((acceptableTargetControl_61 = MatchPrimary(deconsVar_controlDock, initialFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head of the match result is the frame of pattern bindings, and adjoining it
                // makes those variables visible to lookupVariable in the body.
                env = env.adjoin((Frame)acceptableTargetControl_61.getHead());
                // Looks up z117045 and calls it on StringConstant116167, which cross with consFunc
                // and nil wraps as a one-element argument list.
                return env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.z117045).apply(((Sexp)Zenletia.JLCA.Maps.Atoms2.AtomTable.StringConstant116167).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((acceptableTargetControl_61 = MatchFallback(deconsVar_controlDock, initialFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)acceptableTargetControl_61.getHead());
                // The fallback yields the empty list rather than FALSE, so a caller can tell a
                // fallback match from a total failure.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Accepts unconditionally by returning the incoming frame unchanged, with no bindings
        /// added.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable MatchPrimary(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
    /// <summary>
    /// A rule for expressions headed by functor m17056 with exactly two arguments; a match runs the
    /// three-step sequence in ApplyDockLayout.
    /// </summary>
    public class com_ms_wfc_ui_ControlDock_BOTTOM : ClosureAtom
    {
        public com_ms_wfc_ui_ControlDock_BOTTOM(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment freshEnv = null;
            freshEnv = MUtils.mmpat(Zenletia.JLCA.Maps.Atoms2.Keywords.z117041, args, env);
            return EvaluateBottomDock(freshEnv, globals);
        }
        public Flowable EvaluateBottomDock(Environment env, Globals globals)
        {
            Sexp deconsVar_controlDock = env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.z117041).getHead();
            Flowable acceptableTargetControl_61 = null;
            Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((acceptableTargetControl_61 = MatchDockBottom(deconsVar_controlDock, initialFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)acceptableTargetControl_61.getHead());
                return ApplyDockLayout(env, globals);
            }
            else if ((acceptableTargetControl_61 = MatchAlternate(deconsVar_controlDock, initialFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)acceptableTargetControl_61.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        public Flowable MatchAlternate(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable ApplyDockLayout(Environment env, Globals globals)
        {
            // The first two calls run only for their effects: forceAllSolutions drives each result
            // to completion before the next step, and the values are discarded. m17058 receives
            // the first matched argument, which BindDockPair bound to m17052.
            env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.m17058).apply(env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.m17052).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.z117059).apply(Compound.nil, null, globals).forceAllSolutions();
            // Returns m17060 applied to two arguments: z117061() and a chain built inside out.
            // z117045 on StringConstant14825 gives A, then m17062 is applied four times, each time
            // to the previous result plus one constant: (A, StringConstant4826) gives B, (B,
            // StringConstant14827) gives C, (C, StringConstant117063) gives D, and (D,
            // StringConstant7784) gives E, the second argument.
            return env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.m17060).apply(env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.z117061).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.m17062).apply(env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.m17062).apply(env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.m17062).apply(env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.m17062).apply(env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.z117045).apply(((Sexp)Zenletia.JLCA.Maps.Atoms2.AtomTable.StringConstant14825).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.Atoms2.AtomTable.StringConstant4826).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.Atoms2.AtomTable.StringConstant14827).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.Atoms2.AtomTable.StringConstant117063).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Zenletia.JLCA.Maps.Atoms2.AtomTable.StringConstant7784).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchDockBottom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null unless exp has functor m17056. A non-null
            // result is cast to Compound, and its cdr, the argument list after the functor, is
            // matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.Atoms2.Keywords.m17056)) != null)
                return BindDockPair(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Flowable BindDockPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For example, (m17056 a b) binds m17052 to a and
            // z117053 to b, while one or three arguments return the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.Atoms2.Keywords.m17052, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.Atoms2.Keywords.z117053, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// A rule for expressions headed by functor m17072 with exactly one argument, which is bound to
    /// z117053.
    /// </summary>
    public class com_ms_wfc_ui_ControlDock_ControlDock : ClosureAtom
    {
        public com_ms_wfc_ui_ControlDock_ControlDock(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment freshEnv = null;
            freshEnv = MUtils.mmpat(Zenletia.JLCA.Maps.Atoms2.Keywords.z117041, args, env);
            return EvaluateDockForm(freshEnv, globals);
        }
        public Flowable EvaluateDockForm(Environment env, Globals globals)
        {
            Sexp deconsVar_controlDock = env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.z117041).getHead();
            Flowable acceptableTargetControl_61 = null;
            Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((acceptableTargetControl_61 = MatchDockForm(deconsVar_controlDock, initialFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)acceptableTargetControl_61.getHead());
                // Evaluates inside out: the results of z117075() and m17076() form a two-element
                // list passed to m17074, and its result is wrapped as the single argument to
                // z117073.
                return env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.z117073).apply(env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.m17074).apply(env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.z117075).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Zenletia.JLCA.Maps.Atoms2.Keywords.m17076).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((acceptableTargetControl_61 = MatchDockFormFallback(deconsVar_controlDock, initialFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)acceptableTargetControl_61.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Like the other fallbacks, it accepts by returning the frame it was given.
        /// </summary>
        public Flowable MatchDockFormFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable MatchDockForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The same functor check as MatchDockBottom but for m17072; the arguments after the
            // functor go to BindDockFormContent.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.Atoms2.Keywords.m17072)) != null)
                return BindDockFormContent(((Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Flowable BindDockFormContent(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Tests for a length of one without walking the list: the list must be non-nil and its
            // cdr nil. An empty list, or two or more arguments, fails with the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.Atoms2.Keywords.z117053, exp.car));
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
}
