/*
 * Binds z118155 by matching the incoming arguments, then tests the head of its value for functor
 * m18176 followed by exactly two arguments. A match binds those arguments to m18172 and z118173
 * and adjoins them to the environment. It then runs m18160 and m21538 for their effects before
 * returning what m18162 yields. Failing that, a catch-all branch returns Compound.nil, and
 * Globals.FALSE is returned when neither branch yields a frame.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    
    
    public class com_ms_win32_oleacc_DISPID_ACC_HELPTOPIC : ClosureAtom {
        public com_ms_win32_oleacc_DISPID_ACC_HELPTOPIC(Environment env) : 
                base(env) {
        }
        /// <summary>
        /// args is matched against z118155 in the closure's captured env; the exp parameter plays
        /// no part.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return z122415(matchEnv, globals);
        }
        /// <summary>
        /// The two-argument test z122417 comes before the catch-all m22420, which returns its frame
        /// whatever the expression is.
        /// </summary>
        public Flowable z122415(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable solutions = null;
            Frame frame = PairFrame.nil;
            if ((solutions = z122417(head, frame, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the head frame exposes m18172 and z118173 to the lookups in m22418.
                env = env.adjoin(((Frame)(solutions.getHead())));
                return m22418(env, globals);
            } else if ((solutions = m22420(head, PairFrame.nil, env, globals)) != 
                KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(solutions.getHead())));
                return Compound.nil;
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Catch-all: expr is unused and the incoming frame, PairFrame.nil at the call site, is
        /// returned as is.
        /// </summary>
        public Flowable m22420(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        public Flowable m22418(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // These two calls run first and in this order; forceAllSolutions evaluates each fully
            // and the results are thrown away.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // The innermost call applies m18164 to an empty list, and its result is the sole
            // argument to z118163. The outer m18162 then receives that result and constant z122419
            // as a two-element list built with cross and Compound.consFunc.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122419)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        public Flowable z122417(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Mismatched functors give null and so the empty stream; a match passes the cdr of the
            // returned Compound to m22416.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) != null) return m22416(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m22416(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Given (a b), a is bound to m18172 and b to z118173; a list of any other length
            // returns the empty stream.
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
