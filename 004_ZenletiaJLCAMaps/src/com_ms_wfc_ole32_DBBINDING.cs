/*
 * Matches the call's arguments against pattern m58844, takes the head of that binding, and tries
 * two clauses on it in order, each starting from the empty PairFrame.nil. If the first clause
 * yields a frame, the frame is adjoined to the environment and m58848 runs. m58848 first calls
 * z158849 for its effects, then returns the result of z158851. If only the second clause yields,
 * the call answers Compound.nil, and if neither does it answers Globals.FALSE. Both clause methods
 * here return the frame they are given without examining the expression.
 */
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_pmf3200_nmtq;

namespace Zenletia.JLCA.Maps {
    #region Fwfcole32DBBINDING
    
    /// <summary>
    /// A closure atom whose behaviour lives entirely in apply and the methods it reaches; the
    /// constructor only hands the captured environment to ClosureAtom.
    /// </summary>
    public class com_ms_wfc_ole32_DBBINDING: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public com_ms_wfc_ole32_DBBINDING(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Kablok.Runtime.evaluator.environments.Environment ret = null;
            // mmpat returns the environment produced by matching m58844 against args. m58846 looks
            // m58844 up in the environment it receives, so it is passed ret rather than the
            // captured env.
            ret = Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m58844,args, env);
            return m58846(ret, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m58846(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp obj = env.lookupVariable(xxxx.m58844).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cstream_ret = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A clause signals failure by returning KStream.theEmptyStream. Any other result is
            // read as a stream whose head is that clause's frame of bindings.
            if ((cstream_ret = z158847(obj, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Adjoining puts the clause's frame in front of the call environment, and the
                // reassigned env is the one m58848 looks its variables up in.
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)cstream_ret.getHead()));
                return m58848(env, globals);
            } else if ((cstream_ret = z158855(obj, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)cstream_ret.getHead()));
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else return Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m58848(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // z158849 is applied to the value of m58850 crossed with Compound.consFunc onto
            // Compound.nil. forceAllSolutions evaluates that call completely before the return
            // expression is built, and its result is discarded.
            env.lookupVariable(xxxx.z158849).apply(env.lookupVariable(xxxx.m58850).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // z158851 receives two arguments. The first is m58852 applied to the result of calling
            // z158853 with Compound.nil, and the second is the constant xxxxx.m58854, consed onto
            // Compound.nil.
            return env.lookupVariable(xxxx.z158851).apply(env.lookupVariable(xxxx.m58852).apply(env.lookupVariable(xxxx.z158853).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).
                cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), ((Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m58854).cross(((Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z158847(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Returns the incoming frame and ignores expr, so this clause's outcome depends only
            // on the frame passed in.
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z158855(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
    }
    
    #endregion
}
