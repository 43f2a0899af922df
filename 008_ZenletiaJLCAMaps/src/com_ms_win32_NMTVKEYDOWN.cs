/*
 * Implements a rule closure with an apply and Dispatch flow in which the rule pattern is tried
 * before the fallback, but its MatchRulePattern accepts the expression without inspecting it, so
 * no arguments are bound. After two calls to m18160 whose results are forced, TranslateRule
 * returns m18162 applied to the result of z118163 and the constant z120949.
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
using class_west_expression = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{

    public class com_ms_win32_NMTVKEYDOWN : ClosureAtom
    {

        public com_ms_win32_NMTVKEYDOWN(Environment env) : base(env)
        {
        }

        /// <summary>
        /// mmpat stores the arguments under z118155 in the environment it returns, and Dispatch
        /// reads the expression back from there.
        /// </summary>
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

            // The rule pattern is tried first and the fallback second; FALSE is returned only if
            // both give KStream.theEmptyStream.
            if ((stream = MatchRulePattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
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
#line 11 "src\\main\\resources\\com.ms.win32.NMTVKEYDOWN.KS"
        /// <summary>
        /// Like MatchRulePattern, this returns its frame argument unchanged.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            return cframe;
        }
#line 15 "src\\main\\resources\\com.ms.win32.NMTVKEYDOWN.KS"
#line 15 "src\\main\\resources\\com.ms.win32.NMTVKEYDOWN.KS"
        public Flowable TranslateRule(Environment env, Globals globals)
        {

            // m18160 is called for m20948 and then m19306, each wrapped in a one-element list, and
            // forceAllSolutions makes both complete before the return expression is evaluated.
            env.lookupVariable(class_identificacion.m18160).apply(env.lookupVariable(class_identificacion.m20948).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(class_identificacion.m18160).apply(env.lookupVariable(class_identificacion.m19306).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Inside out: A = m18164(), B = z118163((A)), and the result is m18162((B z120949)),
            // where z120949 comes from the class_west_expression alias.
            return env.lookupVariable(class_identificacion.m18162)
                      .apply(env.lookupVariable(class_identificacion.z118163)
                                .apply(env.lookupVariable(class_identificacion.m18164)
                                          .apply(Compound.nil, null, globals)
                                          .cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals)
                                .cross((InternalFunction)Compound.consFunc, ((Sexp)class_west_expression.z120949).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
        }
        /// <summary>
        /// Returns the frame it receives without looking at expr, so whether the rule branch is
        /// taken depends only on that frame differing from KStream.theEmptyStream.
        /// </summary>
        public Flowable MatchRulePattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            return cframe;
        }
#line 23 "src\\main\\resources\\com.ms.win32.NMTVKEYDOWN.KS"

    }


}
