/*
 * Rewrites expressions headed by the m18176 functor that carry exactly two arguments, producing a
 * result that ends with the constant z124029. apply binds its arguments under z118155 through
 * MUtils.mmpat, and evaluate inspects the head of that binding. matchPattern and bindArguments
 * build a frame holding both arguments, which evaluate adjoins before calling rewrite. If the
 * pattern does not match, matchAny is tried, giving Compound.nil, and Globals.FALSE is returned
 * only if that also yields the empty stream.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_HOTTRACKED
    ///</summary>
    public class com_ms_win32_oleacc_STATE_SYSTEM_HOTTRACKED : ClosureAtom {
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_HOTTRACKED.com_ms_win32_oleacc_STATE_SYSTEM_HOTTRACKED
        ///</summary>
        public com_ms_win32_oleacc_STATE_SYSTEM_HOTTRACKED(Environment env) : 
                base(env) {
        }
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_HOTTRACKED.apply
        ///</summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            // The environment returned by mmpat is the one evaluate reads z118155 from.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return this.evaluate(matchEnv, globals);
        }
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_HOTTRACKED.evaluate
        ///</summary>
        public Flowable evaluate(Environment env, Globals globals) {
            // Further elements of the z118155 value are not examined, only its head.
            Sexp rc = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable m = null;
            // The empty-stream result is compared by reference with KStream.theEmptyStream to
            // detect a failed match.
            if ((m = this.matchPattern(rc, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // The frame is read from the head of the match result and layered over env, so
                // rewrite can look up m18172 and z118173.
                env = env.adjoin(((Frame)(m.getHead())));
                return this.rewrite(env, globals);
            }
            else {
                // matchAny accepts any expression and returns the frame passed in unchanged.
                if ((m = this.matchAny(rc, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin(((Frame)(m.getHead())));
                    return Compound.nil;
                }
                else {
                    return Globals.FALSE;
                }
            }
        }
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_HOTTRACKED.matchAny
        ///</summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_HOTTRACKED.rewrite
        ///</summary>
        public Flowable rewrite(Environment env, Globals globals) {
            // Both leading calls are forced with forceAllSolutions and their values discarded, so
            // they take effect before the returned expression is built. m18160 gets the value of
            // m22328 as its one argument.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m21538 gets the first argument captured by bindArguments.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Inside out: m18164 is called with no arguments, z118163 is called on that result,
            // and m18162 is called with two arguments, the z118163 result and the constant
            // z124029.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z124029.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_HOTTRACKED.matchPattern
        ///</summary>
        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null from wfeFunctorCheckExpression means the functor is not m18176; the non-null
            // result is cast to Compound and its cdr holds the arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) {
                return this.bindArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_HOTTRACKED.bindArguments
        ///</summary>
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Any argument count other than two fails the match. For example, (m18176 x y) binds
            // m18172 to x and z118173 to y.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
