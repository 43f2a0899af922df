/*
 * A closure atom that rewrites its bound argument expression by trying three rules in a fixed
 * order. It takes the first rule whose matcher returns something other than
 * KStream.theEmptyStream. The first rule accepts an m13122 call whose single argument is a z113161
 * call with exactly two arguments. It binds those arguments to m13158 and m13108 and answers with
 * the value of m13272. The second rule accepts a z113167 call with no arguments and invokes the
 * function bound to z113205 with an empty argument list. The fallback yields Compound.nil, and
 * Globals.FALSE is returned when nothing matches.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_com_IEnumVariant_Clone : ClosureAtom
    {
        public com_ms_com_IEnumVariant_Clone(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment model_env = null;
            model_env = MUtils.mmpat(Symbols.m13096, args, env);
            return Rewrite(model_env, globals);
        }

        public Flowable Rewrite(Environment env, Globals globals)
        {
            Sexp args = env.lookupVariable(Symbols.m13096).getHead();
            Flowable r = null;
            Frame cframe = PairFrame.nil;
            // Order matters because an expression matching several rules is rewritten by the
            // earliest one. Each matcher is handed PairFrame.nil as its starting frame.
            if ((r = MatchFirstRule(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) r.getHead());
                return env.lookupVariable(Symbols.m13272);
            }
            else if ((r = MatchSecondRule(args, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) r.getHead());
                return env.lookupVariable(Symbols.z113205).apply(Compound.nil, null, globals);
            }
            else if ((r = MatchFallback(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) r.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchSecondRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp is not headed by the given functor.
            // Otherwise the cdr of its result is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z113167)) != null)
                return MatchSecondRuleArgs(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchSecondRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFirstRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m13122)) != null)
                return MatchFirstRuleArgs(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFirstRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The call must have exactly one argument: (m13122 x) passes x on, while (m13122) or
            // (m13122 x y) fail the rule.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchInnerCall(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchInnerCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z113161)) != null)
                return BindInnerCallArgs(((Compound) exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindInnerCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The two arguments are bound by position. For an inner call (z113161 a b), the frame
            // gains m13158=a and m13108=b, while one or three arguments fail the rule.
            if (exp.Length() == 2)
            {
                // The result of addBinding is reassigned each time, so the returned frame carries
                // both bindings.
                cframe = cframe.addBinding(new Binding(Symbols.m13158, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.m13108, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
