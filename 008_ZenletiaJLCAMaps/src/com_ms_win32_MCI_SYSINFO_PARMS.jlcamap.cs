/*
 * Implements a callable closure that matches its first argument against one functor form carrying
 * exactly two arguments and, on a match, evaluates a fixed body built from functions looked up in
 * its environment. A call runs apply, then Dispatch, MatchFunctor and MatchArguments. The frame
 * that matching produces is adjoined to the environment before EvaluateBody reads the first
 * matched argument back out. If the form does not match, Dispatch tries MatchDefault and yields
 * nil, or yields Globals.FALSE when that also fails.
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
    /// A class representing the closure <code>(com.ms.win32.MCI_SYSINFO_PARMS.dwRetSize)</code>.
    /// </summary>
    public class com_ms_win32_MCI_SYSINFO_PARMS_dwRetSize : ClosureAtom
    {
        /// <summary>
        /// The environment handed in is the scope apply extends with the incoming arguments and
        /// from which the body's functions are later looked up.
        /// </summary>
        public com_ms_win32_MCI_SYSINFO_PARMS_dwRetSize(Environment env) : base(env)
        {
            // Empty body
        }

        public override Flowable apply(Compound param_args, Flowable param_exp, Globals param_globals)
        {
            Environment rf = null;
            // Builds the environment Dispatch works in, with the whole argument list bound under
            // m12756, so Dispatch recovers it by lookup rather than as a parameter.
            rf = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, param_args, env);

            return Dispatch(rf, param_globals);
        }

        public Flowable Dispatch(Environment env, Globals globals)
        {
            // Only the head of the bound argument list is matched, so extra arguments to the
            // closure play no part in choosing a branch.
            Sexp args = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable tSol;
            Frame initialFrame = PairFrame.nil;

            // Any result other than the shared empty stream counts as a match, and its head is the
            // binding frame; for a form with functor z112777 and arguments a and b, the frame
            // holds z112773 = a and m12774 = b.
            if ((tSol = MatchFunctor(args, initialFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)tSol.getHead());
                return EvaluateBody(env, globals);
            }
            else if ((tSol = MatchDefault(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The default branch adds no bindings, so it answers nil without running the body.
                env = env.adjoin((Frame)tSol.getHead());
                return Compound.nil;
            }

            // Reached only when both the functor match and the default match returned the empty
            // stream.
            return Globals.FALSE;
        }

        public Flowable MatchDefault(
  Sexp expr,
  Frame cframe,
  Environment env,
  Globals globals)
        {
            // Hands back the incoming frame unchanged, so this case adds no bindings whatever the
            // expression is.
            return
            cframe;
        }

        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            // Applies z112761 to a one-element list holding the value of z116003 and forces every
            // solution, so its effects occur before the result is built; the returned stream
            // itself is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z116003).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

            // Result is z112763 applied to two arguments: z112779 applied to the first matched
            // argument (bound as z112773), then the constant z115241.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z115241.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchFunctor(
  Sexp exp,
  Frame cframe,
  Environment env,
  Globals globals)
        {
            // The check returns null when the head is not the z112777 form; otherwise the cdr past
            // the functor holds the arguments.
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
            // Exactly two arguments are required: for (f a b) the cdr (a b) has length 2, while (f
            // a) or (f a b c) yield the empty stream.
            if (exp.Length() == 2)
            {
                // Bindings follow argument order, each cdr step moving on to the next argument.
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
