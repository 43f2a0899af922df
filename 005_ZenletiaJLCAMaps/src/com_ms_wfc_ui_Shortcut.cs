/*
 * Defines a closure with the same shape as the selection map: apply binds args under xxxx.m46942,
 * and the body then tries a primary and then a fallback frame binder. On a primary match it calls
 * the function bound to xxxx.m46954 with a one-element list holding StubHolder.m37296. A fallback
 * match returns Compound.nil, and no match returns Globals.FALSE.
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
    public class com_ms_wfc_ui_Shortcut : ClosureAtom
    {

        public com_ms_wfc_ui_Shortcut(Environment env)
            : base(env)
        { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment te = null;
            te = MUtils.mmpat(xxxx.m46942, args, env);
            return EvaluateShortcutBody(te, globals);

        }
        public Flowable EvaluateShortcutBody(Environment env, Globals globals)
        {
            Sexp e = env.lookupVariable(xxxx.m46942).getHead();
            Flowable Strip_5 = null;
            Frame cframe = PairFrame.nil;
            if ((Strip_5 = BindPrimaryShortcutFrame(e, PairFrame.nil, env, globals))
                != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)Strip_5.getHead());
                // Crossing with Compound.consFunc and Compound.nil builds the one-element argument
                // list, and null is passed for apply's exp argument.
                return env.lookupVariable(xxxx.m46954).apply
                (((Sexp)StubHolder.m37296).cross(Compound.consFunc, Compound.nil),
                    null, globals);
            }
            else if ((Strip_5 = BindFallbackShortcutFrame(e, PairFrame.nil, env, globals))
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
        /// Both binders return cframe unchanged; the body calls the primary one first even though
        /// the fallback is declared first.
        /// </summary>
        public Flowable BindFallbackShortcutFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable BindPrimaryShortcutFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
