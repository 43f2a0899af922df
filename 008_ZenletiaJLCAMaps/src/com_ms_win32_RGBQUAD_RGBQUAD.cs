/*
 * Maps a one-argument term to a nested call expression built from environment lookups. apply binds
 * the incoming arguments under xxxx.m8 through MUtils.mmpat, and selectClause takes the head of
 * that binding and tries matchFunctorClause first. On a match, the frame built by
 * bindFunctorArguments is adjoined to the environment before evaluateMappingClause runs. Any other
 * expression falls to the default clause and yields Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
    
    
    public class com_ms_win32_RGBQUAD_RGBQUAD : ClosureAtom
    {
        
        public com_ms_win32_RGBQUAD_RGBQUAD(Environment env) : 
                base(env)
        {
        }
        
        /// <summary>
        /// selectClause reads xxxx.m8 from the environment that MUtils.mmpat returns, so mmpat must
        /// run first.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment scrutinyEnv = null;
            scrutinyEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return selectClause(scrutinyEnv, globals);
        }
        
        public Flowable selectClause(Environment env, Globals globals)
        {
            Sexp scrutinyExpression = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // A failed match is detected by reference equality with KStream.theEmptyStream, so a
            // matcher must return that exact sentinel to fail.
            if (!object.ReferenceEquals(result = matchFunctorClause(scrutinyExpression, cframe, env, globals), KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(result.getHead())));
                return evaluateMappingClause(env, globals);
            }
            else if (!object.ReferenceEquals(result = matchDefaultClause(scrutinyExpression, PairFrame.nil, env, globals), KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame)(result.getHead())));
                // The default clause binds nothing, so an expression that does not fit the functor
                // clause maps to the empty list.
                return Compound.nil;
            }
            else return Globals.FALSE;
        }
        
        public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
        
        public Flowable evaluateMappingClause(Environment env, Globals globals)
        {
            // Applies xxxx.z113 to a one-element list holding xxxx.m4220 and forces all solutions
            // for their effect; the result is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4220).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Calls nest inside out: m18() gives r1, z117(r1) gives r2, m16(r2, xxxxx.z14221)
            // gives r3, m236() gives r4, z1235(r3, r4) gives r5, and the result is m234(r5).
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14221.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        
        public Flowable matchFunctorClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression for xxxx.m232 is cast to Compound,
            // and its cdr is passed on as the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null) return bindFunctorArguments(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        
        public Flowable bindFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one argument: for (a), xxxx.z127 is bound to a, while () or (a b)
            // yield the empty stream.
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
