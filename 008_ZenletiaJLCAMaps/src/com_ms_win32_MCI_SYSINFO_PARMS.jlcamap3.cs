/*
 * Implements a callable closure that matches its first argument against a functor form with
 * exactly one argument and, on a match, builds a result through a chain of nested calls to
 * functions held in its environment. apply binds the arguments, Dispatch tries MatchFunctor and
 * MatchArguments, and the resulting frame is adjoined to the environment before EvaluateBody runs.
 * Unlike the two-argument forms, only m12774 is bound here. A non-matching form yields nil through
 * MatchDefault, and Globals.FALSE if that also fails.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// A class representing the closure <code>(com.ms.win32.MCI_SYSINFO_PARMS.MCI_SYSINFO_PARMS)</code>.
    /// </summary>
    public class com_ms_win32_MCI_SYSINFO_PARMS_MCI_SYSINFO_PARMS : ClosureAtom
    {
        /// <summary>
        /// The environment passed in is extended by apply and searched by the body for every
        /// function it calls.
        /// </summary>
        public com_ms_win32_MCI_SYSINFO_PARMS_MCI_SYSINFO_PARMS(Environment env) : base(env)
        {
            // Empty body
        }

        public override Flowable apply(Compound param_args, Flowable param_exp, Globals param_globals)
        {
            Environment rf = null;
            // Places the full argument list under m12756 in the environment Dispatch receives.
            rf = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, param_args, env);

            return Dispatch(rf, param_globals);
        }

        public Flowable Dispatch(Environment env, Globals globals)
        {
            // Only the head of the argument list is tested by the pattern.
            Sexp args = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable tSol;
            Frame initialFrame = PairFrame.nil;

            // Success is any result other than the empty stream; for a z112789 form with one
            // argument v, the head frame holds m12774 = v.
            if ((tSol = MatchFunctor(args, initialFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tSol.getHead());
                return EvaluateBody(env, globals);
            }
            else if ((tSol = MatchDefault(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The default case binds nothing and returns nil without evaluating the body.
                env = env.adjoin((Frame)tSol.getHead());
                return Compound.nil;
            }

            // Reached only when both matching attempts returned the empty stream.
            return Globals.FALSE;
        }

        public Flowable MatchDefault(
  Sexp expr,
  Frame cframe,
  Environment env,
  Globals globals)
        {
            // Returns the frame unchanged, so the default accepts any expression without bindings.
            return
            cframe;
        }

        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            // Calls z112761 on a one-element list of the value of z116003 and forces all solutions
            // for their effects before the result is built; the stream is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116003).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Inside out: z112765 is called with no arguments and its result passed to m12764;
            // z112763 takes that plus the constant m16004; m12792 takes that result plus z112793
            // called with no arguments; z112791 takes the m12792 result as its one argument and
            // gives the answer.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m16004.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        public Flowable MatchFunctor(
  Sexp exp,
  Frame cframe,
  Environment env,
  Globals globals)
        {
            // The check returns null unless the head is the z112789 form; the cdr past the functor
            // is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789)) != null) return MatchArguments(((Compound)(exp)).cdr, cframe, env, globals);
            return
            KStream.theEmptyStream;
        }

        public Flowable MatchArguments(
  Compound exp,
  Frame cframe,
  Environment env,
  Globals globals)
        {
            // Exactly one argument is required: (f v) has cdr (v), non-nil with a nil tail, while
            // (f) or (f v w) yield the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                return
                cframe;
            }
            else
                return
            KStream.theEmptyStream;

        }
    }
}
