/*
 * Implements a closure that recognises an expression whose functor is Terms.m232 with exactly one
 * argument and rebuilds it by calling functions looked up in the environment. apply binds the
 * incoming arguments to Terms.m8, and SolveGoals then dispatches. MatchCall checks the functor,
 * and MatchArguments checks the arity and binds the sole argument to Terms.z127. On a match,
 * BuildResult composes the result; otherwise MatchAny is tried, which yields Compound.nil, and
 * Globals.FALSE is returned when neither branch matches.
 */
using System;
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Terms = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
    using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
    public class com_ms_win32_SENDASYNCPROC_SENDASYNCPROC : ClosureAtom
    {
        public com_ms_win32_SENDASYNCPROC_SENDASYNCPROC(Environment env) : base(env)
        {
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Matches args against the pattern Terms.m8 in the captured environment; SolveGoals
            // reads Terms.m8 back from the returned environment.
            Environment bound = MUtils.mmpat(Terms.m8, args, env);
            return SolveGoals(bound, globals);
        }
        public Flowable SolveGoals(Environment env, Globals globals)
        {
            // Only the head of the value bound to Terms.m8 is examined; anything after it is
            // ignored.
            Sexp expr = env.lookupVariable(Terms.m8).getHead ();
            Flowable fl = null;
            Frame frame = PairFrame.nil;
            // A match is any stream other than KStream.theEmptyStream; its head is a frame of
            // bindings, adjoined so BuildResult can see Terms.z127.
            if ((fl = MatchCall(expr, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                return BuildResult (env, globals);
            }
            else if ((fl = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)fl.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Accepts any expression by returning the given frame unchanged, binding nothing.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable BuildResult(Environment env, Globals globals)
        {
            // Runs Terms.z113 on a one-element list holding Terms.z14511 and forces all solutions
            // for their effects only; the result is discarded.
            env.lookupVariable(Terms.z113).apply(env.lookupVariable(Terms.z14511).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // head and prefix differ only in the second argument to Terms.m16, Constants.m4534
            // versus Constants.m4512.
            Flowable head = env.lookupVariable(Terms.m16).apply(env.lookupVariable(Terms.z117).apply(env.lookupVariable(Terms.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Constants.m4534).cross(Compound.consFunc, Compound.nil)), null, globals);
            Flowable prefix = env.lookupVariable(Terms.m16).apply(env.lookupVariable(Terms.z117).apply(env.lookupVariable(Terms.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Constants.m4512).cross(Compound.consFunc, Compound.nil)), null, globals);
            // joined passes prefix and the result of calling Terms.m236 with no arguments to
            // Terms.z1235, then hands that to Terms.m234.
            Flowable joined = env.lookupVariable(Terms.m234).apply(env.lookupVariable(Terms.z1235).apply(prefix.cross(Compound.consFunc, env.lookupVariable(Terms.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            // tail passes joined and Constants.z11917 to Terms.m16, then applies Terms.m236 to the
            // outcome.
            Flowable tail = env.lookupVariable(Terms.m236).apply(env.lookupVariable(Terms.m16).apply(joined.cross(Compound.consFunc, ((Sexp)Constants.z11917).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            // Same shape as joined, pairing head with tail.
            return env.lookupVariable(Terms.m234).apply(env.lookupVariable(Terms.z1235).apply(head.cross(Compound.consFunc, tail.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        public Flowable MatchCall(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // A null return means expr lacks functor Terms.m232; otherwise its cdr, the argument
            // list, is checked.
            if ((expr = WfeHelper.wfeFunctorCheckExpression (expr, Terms.m232)) != null) return MatchArguments(((Compound)expr).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required; an empty list or two or more arguments gives the
            // empty stream, so SolveGoals falls through to MatchAny.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Terms.z127, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
