/*
 * Matches the arguments against pattern m58844, then tests the head of that binding against two
 * clauses in order. The first clause, m58864, accepts only an expression that passes the z158865
 * functor check and carries exactly two arguments, binding them to z158861 and m58862 in a fresh
 * frame. On a match that frame is adjoined to the environment, and m58866 runs z158849 for its
 * effects. It then returns z158851 applied to z158867's result on the z158861 value, together with
 * the constant xxxxx.m58868. If only the fallback z158869 yields, the answer is Compound.nil, and
 * if neither clause does, it is Globals.FALSE.
 */
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_pmf3200_nmtq;

namespace Zenletia.JLCA.Maps {
    #region Fwfcole32DBBINDING_bPrecision
    
    public class com_ms_wfc_ole32_DBBINDING_bPrecision: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public com_ms_wfc_ole32_DBBINDING_bPrecision(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.environments.Environment ret = null;
            ret = Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m58844,args, env);
            // m58860 reads m58844 from the environment that mmpat returned, not from the captured
            // env.
            return m58860(ret, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m58860(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp obj = env.lookupVariable(xxxx.m58844).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream_ret = null;
            // Both clauses are handed this same empty frame, because m58860 does not reassign
            // cframe between the two attempts.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // theEmptyStream means the clause failed. Otherwise the stream's head is cast to a
            // Frame and adjoined, so that m58866 can look up z158861.
            if ((cstream_ret = m58864(obj, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)cstream_ret.getHead()));
                return m58866(env, globals);
            } else if ((cstream_ret = z158869(obj, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)cstream_ret.getHead()));
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else return Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z158869(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m58866(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Calls z158849 with the value of m58850 consed onto Compound.nil. Every solution is
            // forced here, before the returned call is built, and the result is dropped.
            env.lookupVariable(xxxx.z158849).apply(env.lookupVariable(xxxx.m58850).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // z158861 holds the first argument bound by z158863, and its value is consed onto
            // Compound.nil as the argument list for z158867. That result is then consed ahead of
            // xxxxx.m58868 to form z158851's two arguments.
            return env.lookupVariable(xxxx.z158851).apply(env.lookupVariable(xxxx.z158867).apply(env.lookupVariable(xxxx.z158861).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
                cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m58868).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m58864(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression yields null when exp fails the z158865 check. Otherwise
            // exp is treated as a compound, and only its cdr, the arguments after the functor,
            // goes on to z158863.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z158865)) != null)return z158863(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z158863(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Arity must be exactly two. For (F a b), with F passing the check, the cdr (a b) has
            // Length 2 and the frame becomes {z158861=a, m58862=b}. Both (F a) and (F a b c) give
            // theEmptyStream.
            if (exp.Length() == 2) {
                // addBinding's result is assigned back to cframe, so the second binding is added
                // to the frame the first call returned.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z158861,exp.car));
                // Stepping to the cdr moves exp to the second argument, which is bound to m58862.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m58862,exp.car));
                exp = exp.cdr;
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    #endregion
}
