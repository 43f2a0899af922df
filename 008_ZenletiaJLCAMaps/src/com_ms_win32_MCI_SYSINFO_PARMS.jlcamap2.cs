/*
 * Implements a callable closure that accepts one functor form with exactly two arguments and, when
 * the form matches, computes its answer from functions stored in the closure's environment.
 * Control passes from apply to Dispatch, which asks MatchFunctor and then MatchArguments for a
 * frame of bindings. That frame is joined onto the environment so EvaluateBody can look the first
 * argument up by name. A non-matching form falls back to MatchDefault, giving nil, and
 * Globals.FALSE results only if that fallback fails too.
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
    /// A class representing the closure <code>(com.ms.win32.MCI_SYSINFO_PARMS.lpstrReturn)</code>.
    /// </summary>
    public class com_ms_win32_MCI_SYSINFO_PARMS_lpstrReturn : ClosureAtom
    {
        /// <summary>
        /// The environment given here is the one apply extends with the arguments and the body
        /// later searches for its functions.
        /// </summary>
        public com_ms_win32_MCI_SYSINFO_PARMS_lpstrReturn(Environment env) : base(env)
        {
            // Empty body
        }

        public override Flowable apply(Compound param_args, Flowable param_exp, Globals param_globals)
        {
            Environment rf = null;
            // Stores the whole argument list under m12756 in the environment that Dispatch then
            // receives.
            rf = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, param_args, env);

            return Dispatch(rf, param_globals);
        }

        public Flowable Dispatch(Environment env, Globals globals)
        {
            // Only the first element of the argument list is tried against the pattern.
            Sexp args = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable tSol;
            Frame initialFrame = PairFrame.nil;

            // A match is any result except the shared empty stream; its head is the frame, e.g. a
            // z112777 form with arguments x and y gives z112773 = x and m12774 = y.
            if ((tSol = MatchFunctor(args, initialFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tSol.getHead());
                return EvaluateBody(env, globals);
            }
            else if ((tSol = MatchDefault(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The default case carries no bindings and returns nil instead of evaluating the
                // body.
                env = env.adjoin((Frame)tSol.getHead());
                return Compound.nil;
            }

            // Returned only after both matching attempts produced the empty stream.
            return Globals.FALSE;
        }

        public Flowable MatchDefault(
  Sexp expr,
  Frame cframe,
  Environment env,
  Globals globals)
        {
            // Passes the frame through untouched, so the default accepts any expression and binds
            // nothing.
            return
            cframe;
        }

        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            // Calls z112761 on a one-element list containing the value of z116003 and forces all
            // its solutions, so that work is done before the answer is computed; the stream itself
            // is unused.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116003).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Answer is z112763 applied to two arguments: z112779 applied to the first matched
            // argument (z112773), followed by the constant z115251.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115251.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFunctor(
  Sexp exp,
  Frame cframe,
  Environment env,
  Globals globals)
        {
            // A null from the check means the head is not the z112777 form; otherwise its cdr is
            // the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null) return MatchArguments(((Compound)(exp)).cdr, cframe, env, globals);
            return
            KStream.theEmptyStream;
        }

        public Flowable MatchArguments(
  Compound exp,
  Frame cframe,
  Environment env,
  Globals globals)
        {
            // Exactly two arguments pass: (f x y) has cdr (x y) of length 2, while one or three
            // arguments give the empty stream.
            if (exp.Length() == 2)
            {
                // Arguments are bound in order, advancing one cdr per binding.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));
                exp = exp.cdr;
                return
                cframe;
            }
            else
                return
            KStream.theEmptyStream;

        }
    }
}
