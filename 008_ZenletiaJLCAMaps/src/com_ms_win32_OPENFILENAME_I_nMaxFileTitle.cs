/*
 * Rewrites a two-argument field-access form for a rule-driven evaluator. apply binds the call
 * arguments to m8, and EvaluateRules tries the field rule first and then a fallback on the head of
 * m8's value. The field rule accepts only the functor m30 with exactly two arguments, binding them
 * to m26 and z127 in that order. On success RewriteFieldAccess forces two z113 calls for their
 * effects and then returns m16 applied to m32 of m26's value and the constant z1223. When the
 * field rule fails, the fallback returns Compound.nil; Globals.FALSE results only if it fails too.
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

    public class com_ms_win32_OPENFILENAME_I_nMaxFileTitle : ClosureAtom
    {
        public com_ms_win32_OPENFILENAME_I_nMaxFileTitle(Environment env) : base(env)
        {
        }


        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Environment envv19 = null;
            // The environment returned by mmpat is where EvaluateRules finds the value bound to
            // m8; the closure's own environment is left as the base.
            envv19 = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return EvaluateRules (envv19, globals);
        }

        public Flowable EvaluateRules(Environment env, Globals globals)
        {
            Sexp wfe = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead ();
            Flowable flow = null;
            Frame cframe = PairFrame.nil;
            // A failed rule returns the empty stream. A successful one returns a frame, and its
            // head is adjoined to the environment so RewriteFieldAccess can read m26.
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
        // The catch-all returns the frame it was passed, so it places no condition on the
        // expression.
        return cframe;
        }




        public Flowable RewriteFieldAccess (Environment env, Globals globals)
        {
        // Each z113 result is fully evaluated by forceAllSolutions and discarded; only the effects
        // of these calls matter, and they happen before the rewrite is returned.
        env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1245).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions ();
        env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z115).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).forceAllSolutions ();
        // m32 receives the one-element list holding m26's value, and its result plus the constant
        // z1223 form the two arguments to m16.
        return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), null, globals).cross ((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z1223).cross ((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), null, globals);
        }

        public Flowable MatchFieldRule (Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            // A null from wfeFunctorCheckExpression means the functor is not m30; on a match the
            // cdr is the argument list passed on for binding.
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                return BindFieldArguments (((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindFieldArguments (Compound exp, Frame cframe, Environment env, Globals globals)
        {

            // Only two arguments pass. For (m30 x y), m26 takes x and z127 takes y, while any
            // other count returns the empty stream and the fallback rule is tried.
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
