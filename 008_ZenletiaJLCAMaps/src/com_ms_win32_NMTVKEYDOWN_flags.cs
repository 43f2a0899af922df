/*
 * Implements a rule closure that matches a two-argument call with functor m18176 and turns it into
 * a call on m18162. The first argument is bound to m18172 and the second to z118173. Dispatch
 * adjoins that frame to the environment before TranslateRule, which is what lets TranslateRule
 * look up m18172. If matching fails, a fallback match yields Compound.nil, otherwise the call
 * gives FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using static Zenletia.Kablok.Runtime.evaluator.Globals;
using class_identificacion = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using class_value = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{

    public class com_ms_win32_NMTVKEYDOWN_flags : ClosureAtom
    {

        public com_ms_win32_NMTVKEYDOWN_flags(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(class_identificacion.z118155, args, this.env);
            return Dispatch(env, globals);
        }

        public Flowable Dispatch(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(class_identificacion.z118155).getHead();
            Flowable stream;
            Frame cframe = PairFrame.nil;

            if ((stream = MatchRulePattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining must happen before TranslateRule, because TranslateRule reads the
                // matched m18172 through env.lookupVariable.
                env = env.adjoin(((Frame)stream.getHead()));
                return TranslateRule(env, globals);
            }
            else
                if ((stream = MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)stream.getHead()));
                return Compound.nil;
            }
            else
                return FALSE;

        }
#line 11 "src\\main\\resources\\com.ms.win32.NMTVKEYDOWN$flags.KS"
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            return cframe;
        }
#line 15 "src\\main\\resources\\com.ms.win32.NMTVKEYDOWN$flags.KS"
        public Flowable TranslateRule(Environment env, Globals globals)
        {

            // m18160 runs for m20948 and then m19306, each wrapped in a one-element list, and
            // forceAllSolutions completes each call before the next step.
            env.lookupVariable(class_identificacion.m18160).apply(env.lookupVariable(class_identificacion.m20948).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(class_identificacion.m18160).apply(env.lookupVariable(class_identificacion.m19306).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Inside out: A = m18178((v)), where v is the first matched argument bound to m18172,
            // and the result is m18162((A z13689)), with z13689 a constant from class_value.
            return env.lookupVariable(class_identificacion.m18162)
                      .apply(env.lookupVariable(class_identificacion.m18178)
                                .apply(env.lookupVariable(class_identificacion.m18172).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals)
                                .cross((InternalFunction)Compound.consFunc, ((Sexp)class_value.z13689).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable MatchRulePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null return from the functor check means the head is not m18176 and gives the
            // empty stream; otherwise the cdr of the checked compound is the argument list.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)class_identificacion.m18176);
            if (exp != null)
                return MatchRuleArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }
#line 35 "src\\main\\resources\\com.ms.win32.NMTVKEYDOWN$flags.KS"
#line 35 "src\\main\\resources\\com.ms.win32.NMTVKEYDOWN$flags.KS"
        public Flowable MatchRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments: for (a b) it binds m18172 to a and z118173 to b;
            // lists of length 0, 1 or 3 give KStream.theEmptyStream with nothing bound.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(class_identificacion.m18172, ((Flowable)exp.car)));
                // Moving exp to its cdr steps from the first argument to the second; the Length
                // check above ensures exp.car exists at each step.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(class_identificacion.z118173, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;

        }

    }


}
