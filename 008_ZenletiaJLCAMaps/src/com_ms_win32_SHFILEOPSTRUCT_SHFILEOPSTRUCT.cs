/*
 * Rewrites a one-argument call form into a nested chain of closure calls. apply binds the incoming
 * arguments to xxxx.m8, and evaluateRule takes the head of that value and runs matchPattern.
 * matchPattern checks the functor against xxxx.m232, then binds the single argument to xxxx.z127.
 * On a match the frame is adjoined to the environment and evaluateBody builds the result;
 * otherwise the rule answers Compound.nil or Globals.FALSE.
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
    public class com_ms_win32_SHFILEOPSTRUCT_SHFILEOPSTRUCT : ClosureAtom
    {
        public com_ms_win32_SHFILEOPSTRUCT_SHFILEOPSTRUCT(Environment env)
          : base(env)
        {

        }

        /// <summary>
        /// evaluateRule reads the expression back through the same xxxx.m8 name, so this binding
        /// and that lookup must use one symbol.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env2 = null;


            env2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return evaluateRule(env2, globals);
        }

        public Flowable evaluateRule(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable match = null;
            Frame cframe = PairFrame.nil;
            if ((match = (matchPattern(exp, cframe, env, globals))) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return evaluateBody(env, globals);
            }
            else
                if ((match = (matchAny(exp, PairFrame.nil, env, globals))) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // Fallback when the functor or argument count does not fit: if matchAny's result
                // is not the empty stream, Compound.nil is returned without running the body;
                // otherwise the answer is Globals.FALSE.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        public Flowable evaluateBody(Environment env, Globals globals)
        {
            // Run only for its effects: the stream from applying xxxx.z113 to the one-element list
            // (z14647) is fully forced and its value discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Innermost first: m18 is called with no arguments; z117 gets that result; m16 gets
            // (z117 result, xxxxx.z15129); z1235 gets (m16 result, result of m236 called with no
            // arguments); m234 gets the z1235 result alone. Each list is built with cross and
            // Compound.consFunc onto a tail.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z15129).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the functor is not xxxx.m232; otherwise the cdr of the returned
            // compound is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
                return bindArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is accepted: for (a), z127 is bound to a, while () and (a b)
            // both give the empty stream.
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
