/*
 * Rewrites one matched expression. apply binds the arguments under m12756, and EvaluateRule tests
 * the head of that value against two patterns in order. MatchFieldAccess succeeds when the functor
 * check against z112777 passes and exactly two arguments follow, binding them as z112773 and
 * m12774 in a new frame. That frame is adjoined to the environment so RewriteFieldAccess can read
 * z112773; the rewrite ends with the constant m16476. If the field access pattern fails,
 * MatchAnything accepts the subject and the rule returns Compound.nil.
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
    public class com_ms_win32_MCI_WAVE_SET_PARMS_wReserved5 : ClosureAtom
    {
        /// <summary>
        /// The stored environment is the one apply passes to MUtils.mmpat with the incoming
        /// arguments.
        /// </summary>
        public com_ms_win32_MCI_WAVE_SET_PARMS_wReserved5(Environment env)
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
            // Matching works on the head of the value bound under m12756, not on the whole value.
            Sexp subject = env.lookupVariable(MapSymbols.xxxx.m12756).getHead();
            Flowable match = default(Flowable);
            Frame frame = PairFrame.nil;
            // The empty frame collects only the bindings made by BindFieldAccessArguments. A
            // result equal to KStream.theEmptyStream means no match, and the fallback is tried.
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
        /// The catch-all: it returns the frame it was given unchanged, so it adds no bindings.
        /// </summary>
        public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable RewriteFieldAccess(Environment env, Globals globals)
        {
            // Forced to completion first, for its effects. z112761 is applied to a list holding
            // the value of z116319, and forceAllSolutions computes every result before the
            // returned expression is built; the results are not kept.
            env.lookupVariable(MapSymbols.xxxx.z112761).apply(env.lookupVariable(MapSymbols.xxxx.z116319).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The returned value is z112763 applied to a list holding z112779's result on the
            // first matched argument, then the constant m16476.
            return env.lookupVariable(MapSymbols.xxxx.z112763).apply(env.lookupVariable(MapSymbols.xxxx.z112779).apply(env.lookupVariable(MapSymbols.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)MapSymbols.xxxxx.m16476).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from the check is treated as a Compound, and its cdr is the
            // argument list matched next. Null gives the empty stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MapSymbols.xxxx.z112777)) != null)
                return BindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The argument list must hold exactly two items. For (p q), z112773 is bound to p and
            // m12774 to q. A list of one or three items fails with the empty stream.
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
