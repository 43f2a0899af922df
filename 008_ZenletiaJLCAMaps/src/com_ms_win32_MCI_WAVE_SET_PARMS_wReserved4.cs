/*
 * Rewrites one matched expression. apply binds the arguments under m12756, and EvaluateRule
 * matches the head of that binding, first against the field access pattern and then against a
 * catch-all. The field access pattern passes only when the functor check against z112777 succeeds
 * and exactly two arguments follow; they are bound as z112773 and m12774. The resulting frame is
 * adjoined before RewriteFieldAccess reads z112773 from the environment, so the order of these
 * steps matters. The rewrite appends the constant m16466, and unmatched subjects give
 * Compound.nil.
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
    public class com_ms_win32_MCI_WAVE_SET_PARMS_wReserved4 : ClosureAtom
    {
        /// <summary>
        /// The base keeps this environment, and apply hands it to MUtils.mmpat when binding the
        /// arguments.
        /// </summary>
        public com_ms_win32_MCI_WAVE_SET_PARMS_wReserved4(Environment env)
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
            // The subject is the head of the value bound under m12756 by apply.
            Sexp subject = env.lookupVariable(MapSymbols.xxxx.m12756).getHead();
            Flowable match = default(Flowable);
            Frame frame = PairFrame.nil;
            // Failure is the stream KStream.theEmptyStream; any other result is a stream whose
            // head is the Frame of bindings to adjoin.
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
        /// Matches everything without binding anything, so subjects rejected by MatchFieldAccess
        /// reach the Compound.nil branch.
        /// </summary>
        public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable RewriteFieldAccess(Environment env, Globals globals)
        {
            // Evaluated before the returned expression so its effects happen first.
            // forceAllSolutions drives z112761, applied to a list with the value of z116319,
            // through all its results, which are then discarded.
            env.lookupVariable(MapSymbols.xxxx.z112761).apply(env.lookupVariable(MapSymbols.xxxx.z116319).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Applies z112763 to a list whose first element is z112779 applied to the first
            // matched argument and whose second is the constant m16466.
            return env.lookupVariable(MapSymbols.xxxx.z112763).apply(env.lookupVariable(MapSymbols.xxxx.z112779).apply(env.lookupVariable(MapSymbols.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.xxxxx.m16466).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // When the head passes the z112777 check, the arguments after it are bound; otherwise
            // the empty stream tells EvaluateRule to try the next pattern.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.xxxx.z112777)) != null)
                return BindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binding is positional: with arguments (x y), z112773 is x and m12774 is y. Any other
            // length gives the empty stream, and nothing is bound.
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
