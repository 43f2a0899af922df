/*
 * A closure atom that rewrites calls of the m18176 functor with exactly two arguments. apply
 * matches the incoming arguments against z118155. evaluate takes the head of that value and tries
 * matchPattern, which checks the functor and hands the argument list to bindArguments. On a match,
 * the bound frame is adjoined to the environment and rewrite builds the result, which ends with
 * the constant z124019. Otherwise evaluate falls back to matchAny.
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
    /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_FOCUSED
    ///</summary>
    public class com_ms_win32_oleacc_STATE_SYSTEM_FOCUSED : ClosureAtom {
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_FOCUSED.com_ms_win32_oleacc_STATE_SYSTEM_FOCUSED
        ///</summary>
        public com_ms_win32_oleacc_STATE_SYSTEM_FOCUSED(Environment env) : 
                base(env) {
        }
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_FOCUSED.apply
        ///</summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment matchEnv = null;
            // MUtils.mmpat matches args against z118155 in the closure's captured env, and
            // evaluate looks z118155 up in the environment it returns.
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return this.evaluate(matchEnv, globals);
        }
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_FOCUSED.evaluate
        ///</summary>
        public Flowable evaluate(Environment env, Globals globals) {
            // Only the head of the z118155 value is examined.
            Sexp rc = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable m = null;
            // Matching starts from the empty PairFrame.nil, so any new bindings come from
            // bindArguments. A failed match shows up as KStream.theEmptyStream.
            if ((m = this.matchPattern(rc, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the frame makes m18172 and z118173 visible to rewrite's lookups.
                env = env.adjoin(((Frame)(m.getHead())));
                return this.rewrite(env, globals);
            }
            else {
                // matchAny hands back the frame it was given, so this branch yields Compound.nil
                // unless PairFrame.nil is itself the empty stream.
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
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_FOCUSED.matchAny
        ///</summary>
        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_FOCUSED.rewrite
        ///</summary>
        public Flowable rewrite(Environment env, Globals globals) {
            // The first two applications are forced with forceAllSolutions and their results
            // dropped. They therefore run to completion, in this order, before the result is
            // built. m18160 receives a list holding the value of m22328.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // m21538 receives the first matched argument, bound as m18172 by bindArguments.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Built innermost first: m18164 is applied to an empty argument list, and its result
            // is the sole argument of z118163. That result and the constant z124019 are the two
            // arguments passed to m18162, whose result is returned.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z124019.cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_FOCUSED.matchPattern
        ///</summary>
        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression returns null when exp lacks the m18176 functor; otherwise
            // the returned expression's cdr is taken as the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null) {
                return this.bindArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Zenletia.JLCA.Maps.com_ms_win32_oleacc_STATE_SYSTEM_FOCUSED.bindArguments
        ///</summary>
        public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // For (m18176 a b) the argument list (a b) has length 2, so m18172 is bound to a and
            // z118173 to b. One or three arguments give the empty stream.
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
