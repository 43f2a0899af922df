/*
 * Rewrites one matched expression into a new call. apply binds the incoming arguments to the
 * pattern variable z118155 through MUtils.mmpat. rewrite takes the head of that binding and tries
 * matchCall first, then matchAny. matchCall accepts only an expression whose functor passes the
 * m18176 check and that has exactly two arguments. bindArguments stores those arguments in a
 * frame, and rewriteCall reads them back through the environment that frame is adjoined to.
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
    public class com_ms_win32_OFNOTIFY_pszFile : ClosureAtom
    {
        public com_ms_win32_OFNOTIFY_pszFile(Environment env) : base(env) { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment environment = null;
            // mmpat builds the environment in which z118155 holds the arguments, and rewrite later
            // reads back only the head of that binding.
            environment = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return rewrite(environment, globals);
        }
        /// <summary>
        /// Returns the frame it is given (PairFrame.nil when called from rewrite) without looking
        /// at expr.
        /// </summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
        public Flowable rewriteCall(Environment env, Globals globals)
        {
            // Runs m18160 on a one-element list holding the value bound to m21376 and forces every
            // solution. The returned stream is dropped, so this step counts only for what running
            // m18160 does.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21376).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Builds the result: m18178 is applied to a one-element list of the first bound
            // argument (m18172). m18162 then gets a two-element list of that result followed by
            // the constant xxxxx.m21436.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m21436).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable rewrite(Environment env, Globals globals)
        {
            Sexp subexpr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable solution;
            Frame cframe = PairFrame.nil;
            // matchCall is tried before matchAny, so the two-argument call form wins. Its frame is
            // adjoined to env so that rewriteCall can look up m18172 and z118173 by name.
            if ((solution = matchCall(subexpr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)solution.getHead());
                return rewriteCall(env, globals);
            }
            else if ((solution = matchAny(subexpr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The fallback yields Compound.nil. Globals.FALSE comes back only when neither
                // matcher gives a result other than the empty stream.
                env = env.adjoin((Frame)solution.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;

        }
        public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp fails the m18176 check. matchCall
            // then returns the empty stream and rewrite falls through to matchAny.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return bindArguments((exp as Compound).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required, and one or three give the empty stream. For
            // arguments (a b), a is bound to m18172 and b to z118173; a non-Flowable argument
            // becomes null through the as cast.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car as Flowable));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car as Flowable));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
