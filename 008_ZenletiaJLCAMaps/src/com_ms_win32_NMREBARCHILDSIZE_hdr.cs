/*
 * Implements a closure that recognises an expression with the functor xxxx.m18176 and exactly two
 * arguments, and transforms its first argument; otherwise it falls back to a nil or false result.
 * apply binds the call's arguments through MUtils.mmpat, and m20474 takes the head of the value
 * bound to xxxx.z118155 as the expression to test. m20476 checks the functor, and z120475 checks
 * the argument count and records both arguments in a frame. That frame is adjoined to the
 * environment so that z120477 can read the first argument by name. If that match fails, m20478 is
 * tried, and Globals.FALSE is returned when neither clause matches.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    /// <summary>
    /// The constructor's environment is kept by the base class as this.env and is the parent for
    /// the argument match in apply.
    /// </summary>
    public class com_ms_win32_NMREBARCHILDSIZE_hdr : 
            ClosureAtom
    {
        public com_ms_win32_NMREBARCHILDSIZE_hdr(Environment env) : 
                base(env)
        {
        }
        /// <summary>
        /// Called with the argument list; exp is not read, and the result comes from m20474 after
        /// the pattern match.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Binds args against the pattern in xxxx.z118155; m20474 reads that variable back, so
            // this step must come first.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return m20474(env, globals);
        }
        /// <summary>
        /// Tries the functor-and-arity matcher m20476 first, then m20478, each from an empty frame.
        /// For example, functor m18176 with arguments a and b matches the first clause. The same
        /// functor with three arguments gets KStream.theEmptyStream there and falls through to
        /// m20478.
        /// </summary>
        public Flowable m20474(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.
                        z118155).getHead();
            Flowable cflow = null;
            Frame cframe = PairFrame.nil;
            if ((cflow = this.m20476(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The adjoined frame holds the bindings for m18172 and z118173; it must be in env
                // before z120477 looks m18172 up.
                env = env.adjoin((Frame) cflow.getHead());
                return z120477(env, globals);
            }
            else if ((cflow = this.m20478(expr, PairFrame.nil,
                    env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) cflow.getHead());
                // The second clause has no body, so a match yields the empty list.
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }
        /// <summary>
        /// Fallback matcher: it ignores expr and returns the frame it receives for the caller to
        /// compare with KStream.theEmptyStream.
        /// </summary>
        public Flowable m20478(Sexp expr, Frame cframe, Environment env,
                Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// First clause body: the same three calls through the function bound to xxxx.m18160, with
        /// z120467, m19306 and m19156 in that order. Each is forced for its effects before the
        /// result is built.
        /// </summary>
        public Flowable z120477(Environment env, Globals globals)
        {
            env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.
                        m18160).apply(
                    env.lookupVariable(
                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
                                            xxxx.z120467)
                            .cross(
                                    (InternalFunction)
                                            Compound.consFunc, (Flowable)Compound.nil),
                    (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.
                        m18160).apply(
                    env.lookupVariable(
                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
                                            xxxx.m19306)
                            .cross(
                                    (InternalFunction)
                                            Compound.consFunc, (Flowable)Compound.nil),
                    (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.
                        m18160).apply(
                    env.lookupVariable(
                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
                                            xxxx.m19156)
                            .cross(
                                    (InternalFunction)
                                            Compound.consFunc, (Flowable)Compound.nil),
                    (Flowable) null, globals).forceAllSolutions();
            // The function bound to xxxx.m18178 gets a one-element list holding the first matched
            // argument, read from m18172. Its result and the constant xxxxx.m19346 become the two
            // arguments of the function bound to xxxx.m18162.
            return
                    env.lookupVariable(
                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
                                            xxxx.m18162)
                            .apply(
                                    env.lookupVariable(
                                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
                                                            xxxx.m18178)
                                            .apply(
                                                    env.lookupVariable(
                                                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
                                                                            xxxx.m18172)
                                                            .cross(
                                                                    (InternalFunction)
                                                                            Compound.
                                                                                    consFunc,
                                                                    (Flowable)Compound.
                                                                            nil),
                                                    (Flowable) null, globals)
                                            .cross(
                                                    (InternalFunction)
                                                            Compound.consFunc,
                                                    ((Sexp)
                                                            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
                                                                    xxxxx.m19346)
                                                            .cross(
                                                                    (InternalFunction)
                                                                            Compound.
                                                                                    consFunc,
                                                                    (Flowable)Compound.
                                                                            nil)),
                            (Flowable) null, globals);
        }
        /// <summary>
        /// A null from WfeHelper.wfeFunctorCheckExpression, checked against xxxx.m18176, means no
        /// match and gives KStream.theEmptyStream. Otherwise the cdr of the returned compound, its
        /// argument list, goes to z120475 with the caller's frame.
        /// </summary>
        public Flowable m20476(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
                return z120475(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Only an argument list of length exactly 2 matches; any other length, including empty,
        /// returns KStream.theEmptyStream and binds nothing. For (a b), cframe gains m18172 bound
        /// to a and then z118173 bound to b, and cframe is reassigned to the result of each
        /// addBinding.
        /// </summary>
        public Flowable z120475(Compound exp, Frame cframe, Environment env,
                Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
                // Moving exp to its cdr makes the next car the second argument.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
