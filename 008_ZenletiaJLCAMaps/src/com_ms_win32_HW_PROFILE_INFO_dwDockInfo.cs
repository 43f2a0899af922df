/*
 * Implements a two-argument relation as a closure with the same flow as the other two-argument
 * relation here. apply binds the arguments to pattern m5224, matchRule checks the call's functor
 * against m5258, and bindArguments binds its two arguments to z15255 and z15241. A successful
 * match is adjoined to the environment before applyRule runs the body, which reads z15255. A
 * failed match falls back to matchFact and then to Globals.FALSE. The body differs only in the
 * values it passes: m5914 to the first call and the constant z15925 to the last.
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
    /// com.ms.win32.HW_PROFILE_INFO_dwDockInfo(S0, S1).
    /// </summary>
    public class com_ms_win32_HW_PROFILE_INFO_dwDockInfo : ClosureAtom
    {
        public com_ms_win32_HW_PROFILE_INFO_dwDockInfo(Environment env)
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
            Frame cframe = PairFrame.nil;
            // Rule first, fact second: matchFact is consulted only when matchRule returns the
            // empty stream, which happens on a functor mismatch or a wrong argument count.
            if ((cframes = matchRule(expr, cframe, env, globals)) != KStream.theEmptyStream)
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
            // z15229 is applied to a one-element list of m5914's value, and forceAllSolutions runs
            // it to completion so its effects precede the returned call.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5914).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns z15231 applied to a two-element list: m5260 applied to the first argument
            // bound as z15255, then the constant z15925.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z15925).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>Called when the rule head is matched against the arguments.</summary>
        public evaluator.streams.Flowable matchRule(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Check for correct argument form.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) == null)
                return KStream.theEmptyStream;
            // The non-null result of the check is cast to Compound, and its cdr drops the functor,
            // leaving only the argument list for bindArguments.
            return bindArguments(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>Binds the two arguments of the rule head.</summary>
        public evaluator.streams.Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                // For a call (f x y), the argument list (x y) binds z15255 to x here and z15241 to
                // y below, with each extended frame reassigned to cframe.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241, exp.car));
                exp = exp.cdr;
                return cframe;
            }

            // Any count other than two, such as (f x), ends here with the empty stream.
            return KStream.theEmptyStream;
        }

    }
}
