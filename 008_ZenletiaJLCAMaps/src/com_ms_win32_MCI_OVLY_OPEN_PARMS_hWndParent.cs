/*
 * Evaluates one argument expression as a pattern-matching closure. apply binds the incoming
 * arguments under the m12756 pattern, and evaluate takes the head of that binding as the subject.
 * If the subject passes the z112777 functor check and carries exactly two arguments, they are
 * bound into a new frame, the frame is adjoined to the environment, and translateFieldAccess
 * builds the result. Otherwise matchAny is tried, and FALSE is returned when neither matcher
 * yields a frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    /// <summary>L&aacute;mbda avaliadora de ( com.ms.win32.MCI_OVLY_OPEN_PARMS hWndParent )</summary>
    public class com_ms_win32_MCI_OVLY_OPEN_PARMS_hWndParent : ClosureAtom
    {
        public com_ms_win32_MCI_OVLY_OPEN_PARMS_hWndParent(Environment env) : base(env) { }

        /// <summary>
        /// Binds args against the m12756 pattern, starting from the captured environment, and
        /// passes the resulting environment to evaluate.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, this.env);
            return this.evaluate(env, globals);
        }

        public Flowable evaluate(Environment env, Globals globals)
        {
            // getHead takes the first value bound to m12756, which is the expression to be
            // matched.
            Sexp subject = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // Each matcher returns either a frame of bindings or KStream.theEmptyStream, and
            // failure is detected by reference comparison with that object.
            if ((result = this.matchFieldAccess(subject, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // translateFieldAccess can see the z112773 and m12774 bindings only after they are
                // adjoined to the environment.
                env = env.adjoin((Frame)result.getHead());
                return this.translateFieldAccess(env, globals);
            }
            else if ((result = this.matchAny(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Fallback matcher that adds no bindings and returns the frame it was given, which is
        /// PairFrame.nil here.
        /// </summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable translateFieldAccess(Environment env, Globals globals)
        {
            // Applies the closure bound to z112761 to a one-element list holding the value of
            // z115417. forceAllSolutions runs it through, and its result is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z115417).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // The z112779 closure is applied to a one-element list holding the first matched
            // argument. Its result is consed onto a list holding the constant z114801, and the
            // closure bound to z112763 is applied to that two-element list.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z114801).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable matchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null return means the functor check failed. On success, the cdr of the returned
            // compound is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
                return this.bindFieldAccessArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable bindFieldAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two arguments. For example, a three-element list fails here, and
            // evaluate then falls through to matchAny.
            if (exp.Length() == 2)
            {
                // The first argument is bound to z112773, the name that translateFieldAccess
                // reads.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, exp.car));
                exp = exp.cdr;
                // The second argument is bound to m12774. The frame is returned as a Flowable, and
                // evaluate casts its head back to Frame.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
