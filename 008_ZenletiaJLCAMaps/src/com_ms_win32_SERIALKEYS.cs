/*
 * Rewrites a call whose argument is bound under m8, with no shape check on that argument. m4554
 * returns the frame it is given, so the first alternative succeeds whenever that frame is not the
 * empty stream. In that case z14555 builds the result from fixed symbols.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    #region Structure types
    public class com_ms_win32_SERIALKEYS : ClosureAtom
    {
        #region Constructors
        #region general_constructor (1/1)
        public com_ms_win32_SERIALKEYS(Environment env)
            : base(env)
        {
        }
        #endregion //general_constructor
        #endregion //Constructors
        #region Procedures
        #region apply (1/2)
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment callEnv = null;
            // MUtils.mmpat binds the args under m8 in an environment built from this closure's
            // env, and z14553 reads it back.
            callEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return z14553(callEnv, globals);
        }
        #endregion //apply
        #region z14553 (1/4)
        public Flowable z14553(Environment env, Globals globals)
        {
            Sexp expr2Eval = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable matching_alternative = null;
            Frame alternative_cframe = PairFrame.nil;
            // Alternatives are tried in order from an empty frame. Because m4554 adds no bindings,
            // the adjoined frame is empty.
            if ((matching_alternative = m4554(expr2Eval, alternative_cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matching_alternative.getHead());
                return z14555(env, globals);
            }
            else
                    if ((matching_alternative = m4558(expr2Eval, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)matching_alternative.getHead());
                return Compound.nil;
            }
            // Reached only when both matchers return the empty stream.
            return Globals.FALSE;
        }
        #endregion //z14553
        #region m4558 (3/4)
        public Flowable m4558(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Catch-all matcher: it ignores expr and passes the frame through unchanged.
            return cframe;
        }
        #endregion //m4558
        #region z14555 (4/4)
        public Flowable z14555(Environment env, Globals globals)
        {
            // z113 is applied to the one-element list (m4556) and all its solutions are forced.
            // This runs for its effect before the result is built, and its value is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4556).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Returns m16 of a two-element list. The first element is z117 applied to the result
            // of calling m18 with no arguments. The second is the constant z14557, read directly
            // from xxxxx rather than from the environment.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14557.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        #endregion //z14555
        #region m4554 (2/4)
        public Flowable m4554(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Matcher for the first alternative: it ignores expr and returns the frame unchanged.
            return cframe;
        }
        #endregion //m4554
        #endregion //Procedures
    }
    #endregion //com_ms_win32_SERIALKEYS
}
