/*
 * Checks whether the head of the value bound to z118155 by pattern matching has functor m18176 and
 * two arguments. When it does, the arguments are bound to m18172 and z118173, and that frame is
 * adjoined to the environment. Calls to m18160 and m21538 then run for their effects, and the
 * value of m18162 is returned. A catch-all branch that adds no bindings returns Compound.nil
 * instead, and Globals.FALSE is the last resort.
 */
namespace Zenletia.JLCA.Maps {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    
    
    public class com_ms_win32_oleacc_DISPID_ACC_HELP : ClosureAtom {
        public com_ms_win32_oleacc_DISPID_ACC_HELP(Environment env) : 
                base(env) {
        }
        /// <summary>
        /// The pattern is matched in the closure's captured env; exp is never read, and only the
        /// matched environment flows onward.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Environment matchEnv = null;
            matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
            return z122405(matchEnv, globals);
        }
        /// <summary>
        /// Order matters: z122407 must be tried before m22410, since m22410 accepts any expression.
        /// </summary>
        public Flowable z122405(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Flowable solutions = null;
            Frame frame = PairFrame.nil;
            if ((solutions = z122407(head, frame, env, globals)) != KStream.theEmptyStream) {
                // The frame built by m22406 is taken from the head of the solutions and adjoined,
                // so its two bindings are visible to m22408.
                env = env.adjoin(((Frame)(solutions.getHead())));
                return m22408(env, globals);
            } else if ((solutions = m22410(head, PairFrame.nil, env, globals)) != 
                KStream.theEmptyStream) {
                env = env.adjoin(((Frame)(solutions.getHead())));
                return Compound.nil;
            } else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Ignores expr and returns the frame it was given, so this branch adds no bindings.
        /// </summary>
        public Flowable m22410(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        public Flowable m22408(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Each callee is fetched with lookupVariable and applied with null as its exp;
            // forceAllSolutions makes these two calls finish, in order, before the return call.
            // Their results are not kept.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).forceAllSolutions();
            // Built inside out: m18164 is applied to an empty list, z118163 takes that result as a
            // one-element list, and m18162 gets that value followed by the constant z122409.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(((Compound)(Compound.nil)), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil))), null, globals).cross(((InternalFunction)(Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122409)).cross(((InternalFunction)(Compound.consFunc)), ((Flowable)(Compound.nil)))), null, globals);
        }
        public Flowable z122407(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The functor check returns null on a mismatch, which becomes the empty stream; on
            // success the expression is cast to Compound and its cdr is matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)))) != null) return m22406(((Compound)(exp)).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }
        public Flowable m22406(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An argument list of length 2 such as (a b) binds a to m18172 and b to z118173;
            // lengths 0, 1 or 3 fail.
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
