/*
 * Rewrites one kind of expression for a rule-driven evaluator. apply binds the call arguments to
 * the pattern symbol m8 and hands the resulting environment to EvaluateRules, which takes the
 * first value bound to m8 and tries two rules in order. The constructor rule accepts only an
 * expression whose functor matches m232 and that carries exactly one argument, and it binds that
 * argument to z127 in a new frame. On success RewriteConstructor builds the replacement by calling
 * functions looked up from the environment. Otherwise a fallback that matches any expression
 * yields Compound.nil, and Globals.FALSE comes back only if both rules fail.
 */
using System;

namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public class com_ms_win32_OPENFILENAME_I_OPENFILENAME_I : ClosureAtom
    {
        public com_ms_win32_OPENFILENAME_I_OPENFILENAME_I(Environment env) : base(env)
        {
        }


        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment envv21 = null;
            envv21 = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return EvaluateRules (envv21, globals);
        }

        public Flowable EvaluateRules(Environment env, Globals globals)
        {
            Sexp wfe = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead ();
            Flowable flow = null;
            Frame cframe = PairFrame.nil;
            // Rules are tried in order, and the empty stream marks a failed match. The head of a
            // successful result is the frame of new bindings, which is adjoined to the environment
            // before rewriting.
            if ((flow = MatchConstructorRule(wfe, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin ((Frame)flow.getHead ());
 			return RewriteConstructor (env, globals);
            }
            else if ((flow = MatchFallback(wfe, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin ((Frame)flow.getHead ());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }


        public Flowable MatchFallback (Sexp expr, Frame cframe, Environment env, Globals globals)
        {
        // The fallback matches any expression by handing back the frame it was given.
        return cframe;
        }

        public Flowable RewriteConstructor (Environment env, Globals globals)
        {
        // Both z113 calls run only for their effects: forceAllSolutions drives each result to
        // completion and the values are dropped. They must therefore stay ahead of the call whose
        // result is returned.
        env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1245).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions ();
        env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions ();
        // This is evaluated innermost first. m18 is called with no arguments, and its result is
        // passed alone to z117. That result and the constant m246 go to m16, then m16's result and
        // the no-argument result of m236 go to z1235. That value is finally passed alone to m234,
        // whose result is returned.
        return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply ((Compound)Compound.nil, null, globals).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m246).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross ((InternalFunction)Compound.consFunc, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply ((Compound)Compound.nil, null, globals).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals);
        }

        public Flowable MatchConstructorRule (Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            // wfeFunctorCheckExpression yields null when the functor does not match m232;
            // otherwise the cdr of what it returns is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
                return BindConstructorArguments (((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindConstructorArguments (Compound exp, Frame cframe, Environment env, Globals globals)
        {

            // Exactly one argument is accepted. For (m232 a) the frame gains z127 = a, while
            // (m232) or (m232 a b) yields the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
 			return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

    }
}
