/*
 * Pattern-matches the arguments on m58844 and dispatches on the head of that binding in the same
 * way as the bPrecision closure; it differs only in the constant given to z158851. The first
 * clause, m58876, needs a head that passes the z158865 functor check and has exactly two
 * arguments, which z158875 binds to z158861 and m58862. A successful frame is adjoined to the
 * environment, and z158877 calls z158849 for its effects. It then returns z158851 applied to
 * z158867's result on z158861 and to xxxxx.m58878. A fallback match from z158879 answers
 * Compound.nil, and no match answers Globals.FALSE.
 */
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_pmf3200_nmtq;

namespace Zenletia.JLCA.Maps {
    #region Fwfcole32DBBINDING_bScale
    
    public class com_ms_wfc_ole32_DBBINDING_bScale: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public com_ms_wfc_ole32_DBBINDING_bScale(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.environments.Environment ret = null;
            // The environment that mmpat returns, not the captured env, is passed to m58874,
            // because that is where m58874 looks up m58844.
            ret = Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m58844,args, env);
            return m58874(ret, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m58874(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp obj = env.lookupVariable(xxxx.m58844).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream_ret = null;
            // Both attempts share this empty starting frame; m58874 never reassigns cframe between
            // them.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // theEmptyStream is the failure signal. Any other stream's head is the bindings frame,
            // which is cast and adjoined so z158877 can read z158861.
            if ((cstream_ret = m58876(obj, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)cstream_ret.getHead()));
                return z158877(env, globals);
            } else if ((cstream_ret = z158879(obj, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)cstream_ret.getHead()));
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else return Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z158879(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z158877(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // z158849 is called on the value of m58850 consed onto Compound.nil. forceAllSolutions
            // evaluates it fully before the returned expression is built, and its result is not
            // kept.
            env.lookupVariable(xxxx.z158849).apply(env.lookupVariable(xxxx.m58850).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // The value bound to z158861 is wrapped for z158867. Its result, consed ahead of
            // xxxxx.m58878, forms the two-element argument list that z158851 receives.
            return env.lookupVariable(xxxx.z158851).apply(env.lookupVariable(xxxx.z158867).apply(env.lookupVariable(xxxx.z158861).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
                cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m58878).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m58876(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null from wfeFunctorCheckExpression means exp failed the z158865 check, which
            // makes this clause fail. On success, only the cdr after the functor is passed to
            // z158875.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,xxxx.z158865)) != null)return z158875(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z158875(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only exactly two arguments match. For example, (F x y) binds z158861=x and m58862=y,
            // while (F x) or (F x y z) returns theEmptyStream.
            if (exp.Length() == 2) {
                // Each addBinding result replaces cframe, so the returned frame carries both
                // bindings.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.z158861,exp.car));
                exp = exp.cdr;
                // After the cdr step, exp.car is the second argument, which becomes m58862.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m58862,exp.car));
                exp = exp.cdr;
                return cframe;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    
    #endregion
}
