/*
 * Implements a one-argument relation as a closure. apply matches the arguments against pattern
 * m5224, and evaluateMain takes the head of that binding as the query expression. Unlike the
 * two-argument relations, matchRule checks no functor and binds nothing; it hands back the frame
 * it receives, so the body runs with only the environment built by apply. When the returned frame
 * is not the empty stream, it is adjoined and applyRule runs. Otherwise matchFact is tried, and
 * Globals.FALSE is returned if that fails too.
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
    /// com.ms.win32.HW_PROFILE_INFO(S0).
    /// </summary>
    public class com_ms_win32_HW_PROFILE_INFO : ClosureAtom
    {
        public com_ms_win32_HW_PROFILE_INFO(Environment env)
            : base(env)
        {
        }

        public override evaluator.streams.Flowable apply(Compound args, evaluator.streams.Flowable exp, Globals globals)
        {
            Environment newEnv = null;
            newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224, args, env);
            return evaluateMain(newEnv, globals);
        }

        /// <summary>Called when the relation is applied to its arguments.</summary>
        public evaluator.streams.Flowable evaluateMain(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            evaluator.streams.Flowable cframes;
            // The rule is tried before the fact, and PairFrame.nil passes straight through
            // matchRule, so this test compares that frame with the empty stream.
            if ((cframes = matchRule(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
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
            // Calls z15229 on a one-element list of m5914's value and forces every solution for
            // its effects before the result is computed.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5914).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Builds the answer from the inside out: z15233 is applied to an empty list, m5232 to
            // a list of that result, and z15231 to a two-element list of m5232's result followed
            // by the constant z15915.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5232).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15233).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15915).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>Called when the rule head is matched against the arguments.</summary>
        public evaluator.streams.Flowable matchRule(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
