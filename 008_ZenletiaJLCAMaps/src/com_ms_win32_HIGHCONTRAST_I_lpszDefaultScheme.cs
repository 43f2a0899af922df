/*
 * Implements a two-argument relation as a closure. apply matches the incoming arguments against
 * pattern m5224, and evaluateMain takes the head of that binding as the query expression.
 * matchRule checks the expression's functor against m5258 and, through bindArguments, binds its
 * two arguments to z15255 and z15241 in a fresh frame. When that succeeds, the frame is adjoined
 * to the environment and applyRule runs the body. Otherwise matchFact is tried, and if it also
 * yields the empty stream the result is Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using evaluator = Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{

    /// <summary>
    /// Evaluator class for the LDAPIKB relation :
    /// com.ms.win32.HIGHCONTRAST_I_lpszDefaultScheme(S0, S1).
    /// </summary>
    public class com_ms_win32_HIGHCONTRAST_I_lpszDefaultScheme : ClosureAtom
    {
        public com_ms_win32_HIGHCONTRAST_I_lpszDefaultScheme(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// Matches args against pattern m5224 in the environment captured by the constructor, so
        /// the body reaches the arguments through that name.
        /// </summary>
        public override evaluator.streams.Flowable apply(Compound args, evaluator.streams.Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return evaluateMain(newEnv, globals);
        }


        /// <summary>Called when the relation is applied to its arguments.</summary>
        public evaluator.streams.Flowable evaluateMain(Environment env, Globals globals)
        {
            // Only the head of the value bound to m5224 is treated as the call expression, so
            // evaluateMain depends on apply having bound that name first.
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            evaluator.streams.Flowable cframes;
            Frame cframe = PairFrame.nil;
            if ((cframes = matchRule(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the stream is used, so any further matches are not
                // explored.
                env = env.adjoin((Frame)cframes.getHead());
                return applyRule(env, globals);
            }
            else if ((cframes = matchFact(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)cframes.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>Called when a fact is matched against the arguments.</summary>
        public evaluator.streams.Flowable matchFact(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>Called when the rule body is applied.</summary>
        public evaluator.streams.Flowable applyRule(Environment env, Globals globals)
        {
            // Runs z15229 on a one-element list holding z15877's value, and forceAllSolutions
            // drains it for its effects before the returned call is built.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15877).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Calls z15231 with a two-element list: m5260 applied to the first bound argument
            // (z15255), then the constant m5868.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m5868).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>Called when the rule head is matched against the arguments.</summary>
        public evaluator.streams.Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Check for correct argument form.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) == null)
                return KStream.theEmptyStream;
            return bindArguments(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>Binds the two arguments of the rule head.</summary>
        public evaluator.streams.Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are accepted: for an argument list (a b), z15255 is bound to a
            // and z15241 to b. A list of one or three gives the empty stream, so the rule branch
            // is skipped.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }
    }
}
