/*
 * Rewrites one matched expression. apply binds the incoming arguments under m12756, and
 * EvaluateRule takes the head of that binding as the subject and tries MatchFieldAccess first.
 * That match needs the functor check against z112777 to succeed and exactly two arguments to
 * follow the functor; these become z112773 and m12774 in a fresh frame. The frame is adjoined to
 * the environment, and RewriteFieldAccess builds the result from it, placing the constant m16456
 * after the transformed first argument. A subject that fails the check falls through to
 * MatchAnything, whose branch returns Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;


namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MCI_WAVE_SET_PARMS_wReserved3 : ClosureAtom
    {
        /// <summary>
        /// The environment given to the base is the env that apply later passes to MUtils.mmpat
        /// together with the arguments.
        /// </summary>
        public com_ms_win32_MCI_WAVE_SET_PARMS_wReserved3(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bindings = default(Environment);
            bindings = MUtils.mmpat(MapSymbols.xxxx.m12756, args, env);
            return EvaluateRule(bindings, globals);
        }

        public Flowable EvaluateRule(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched, so anything after it in that value
            // plays no part in the rule.
            Sexp subject = env.lookupVariable(MapSymbols.xxxx.m12756).getHead();
            Flowable match = default(Flowable);
            Frame frame = PairFrame.nil;
            // A match is signalled by any stream other than KStream.theEmptyStream. The frame
            // starts empty, so the only bindings adjoined are the two added by
            // BindFieldAccessArguments.
            if ((match = MatchFieldAccess(subject, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return RewriteFieldAccess(env, globals);
            }
            else if ((match = MatchAnything(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Accepts any expression and adds no bindings, returning the frame it was given, so it
        /// acts as the fallback once the field access pattern has failed.
        /// </summary>
        public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable RewriteFieldAccess(Environment env, Globals globals)
        {
            // This call runs first, for its effects. z112761 is applied to a list holding the
            // value of z116319, and forceAllSolutions makes every result be computed before the
            // returned expression is built. The results themselves are dropped.
            env.lookupVariable(MapSymbols.xxxx.z112761).apply(env.lookupVariable(MapSymbols.xxxx.z116319).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The result is z112763 applied to a list made of z112779 applied to the first matched
            // argument (z112773), followed by the constant m16456.
            return env.lookupVariable(MapSymbols.xxxx.z112763).apply(env.lookupVariable(MapSymbols.xxxx.z112779).apply(env.lookupVariable(MapSymbols.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.xxxxx.m16456).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from the check is cast to Compound, and its cdr (the arguments
            // after the functor) is passed on. Null means the functor did not match, and the empty
            // stream reports failure.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.xxxx.z112777)) != null)
                return BindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For arguments (a b) the frame gains z112773 = a,
            // then m12774 = b. For (a) or (a b c) the empty stream comes back and EvaluateRule
            // tries the fallback.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MapSymbols.xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
