/*
 * Matches the call's arguments against pattern variable z118155 and tests whether the head of its
 * value has functor m18176 with exactly two arguments. On a match those arguments are bound to
 * m18172 and z118173, the frame is adjoined to the environment, and three looked-up functions run
 * in order. The first two run only for their effects, and the third gives the result. Otherwise a
 * catch-all branch returns Compound.nil, and Globals.FALSE is returned only if neither branch
 * yields a frame.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    
    
    public class com_ms_win32_oleacc_DISPID_ACC_FOCUS : ClosureAtom {
        public com_ms_win32_oleacc_DISPID_ACC_FOCUS(Environment env) : 
                base(env) {
        }
        /// <summary>
        /// Matching happens inside the closure's captured env, so later lookups see both its
        /// bindings and z118155; the exp parameter is unused.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return z122395(matchEnv, globals);
        }
        /// <summary>
        /// The specific two-argument test must run first, because m22400 ignores its input and
        /// would otherwise always win.
        /// </summary>
        public Flowable z122395(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable solutions = null;
            Frame frame = PairFrame.nil;
            if ((solutions = z122397(head, frame, env, globals)) != KStream.theEmptyStream) {
                // The solution's head is cast to Frame and adjoined so that m22398 can look up
                // m18172 and z118173.
                env = env.adjoin(((Frame)(solutions.getHead())));
                return m22398(env, globals);
            } else if ((solutions = m22400(head, PairFrame.nil, env, globals)) != 
                KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(solutions.getHead())));
                return Compound.nil;
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Catch-all branch: returns the frame it receives, here PairFrame.nil, with no bindings
        /// added.
        /// </summary>
        public Flowable m22400(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        public Flowable m22398(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // forceAllSolutions runs the m18160 and then the m21538 call to completion before the
            // final call; both results are discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // m18164 is applied to an empty list, and its result becomes the single argument of
            // z118163. That result and the constant z122399 then form the two-element list passed
            // to m18162.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122399)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        public Flowable z122397(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null from the functor check means no match and gives the empty stream; otherwise
            // the cdr of the returned Compound goes to m22396.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) != null) return m22396(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m22396(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // For a cdr of (a b), a binds to m18172 and b to z118173; any other length yields the
            // empty stream.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
