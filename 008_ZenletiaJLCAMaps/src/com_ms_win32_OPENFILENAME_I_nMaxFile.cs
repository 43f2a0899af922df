/*
 * Rewrites a two-argument field-access form for a rule-driven evaluator. apply binds the call
 * arguments to m8, and EvaluateRules tries a field rule and then a catch-all fallback on the first
 * value bound to m8. The field rule needs the functor m30 and exactly two arguments, binding the
 * first to m26 and the second to z127. On a match, RewriteFieldAccess runs two z113 calls for
 * their effects and returns m16 applied to m32 of m26's value and the constant z1213. Otherwise
 * the fallback gives Compound.nil, and Globals.FALSE comes back only when neither rule matches.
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

    public class com_ms_win32_OPENFILENAME_I_nMaxFile : ClosureAtom
    {
        public com_ms_win32_OPENFILENAME_I_nMaxFile(Environment env) : base(env)
        {
        }


        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment envv11 = null;
            // mmpat matches args against the pattern m8 within the closure's environment; the
            // lookup in EvaluateRules depends on m8 being bound here.
            envv11 = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return EvaluateRules (envv11, globals);
        }

        public Flowable EvaluateRules(Environment env, Globals globals)
        {
            Sexp wfe = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead ();
            Flowable flow = null;
            Frame cframe = PairFrame.nil;
            // Any result other than the empty stream counts as a match. Its head is the frame that
            // is adjoined so the rewrite can look up m26.
            if ((flow = MatchFieldRule(wfe, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin ((Frame)flow.getHead ());
 			return RewriteFieldAccess (env, globals);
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
        // Matches any expression by returning the frame it was given unchanged.
        return cframe;
        }

        public Flowable RewriteFieldAccess (Environment env, Globals globals)
        {
        // The results of the two z113 calls are forced and then discarded; these calls run before
        // the returned call is built.
        env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1245).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions ();
        env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions ();
        // Returns m16 applied to two arguments: m32 of the value bound to m26, and the constant
        // z1213.
        return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z1213).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
        }

        public Flowable MatchFieldRule (Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                return BindFieldArguments (((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindFieldArguments (Compound exp, Frame cframe, Environment env, Globals globals)
        {

            // Length must be exactly 2. (m30 x y) binds m26 = x and z127 = y, while one or three
            // arguments give the empty stream.
            if (exp.Length () == 2)
            {
                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
 			return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

    }
}
