/*
 * Implements a closure for the Kablok runtime that pattern-matches its argument and, on a match,
 * runs a fixed series of calls to procedures looked up in the environment. apply binds the
 * incoming args to xxxx.m8, then m4840 matches the head of that value with a hand-written,
 * stream-based matcher. z14845 checks for functor m232, z14843 and m4842 match a first element
 * with functor m30 and exactly two arguments, and z14841 requires exactly one further element. The
 * step between the two element matchers runs through GenericInternalFunction and call with label
 * 0. A match binds m26, z127 and z11913, and m4846 reads them back from the adjoined environment.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// Each matcher returns either a Frame of bindings or KStream.theEmptyStream, and callers test
    /// for failure by reference comparison with that empty stream.
    /// </summary>
    public class com_ms_win32_Shell32_ShellExecuteEx : ClosureAtom
    {
        public com_ms_win32_Shell32_ShellExecuteEx(Environment env) : base(env)
        {
        }


        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Binds the whole argument list to xxxx.m8 in a fresh environment built from the
            // captured env, so that m4840 can read it back by name.
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, (Environment) this.env);
            return this.m4840(env, globals);
        }

        /// <summary>
        /// Tries the full pattern first, and if that fails it tries the catch-all m4848 before
        /// falling back to Globals.FALSE.
        /// </summary>
        public Flowable m4840(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable flowable = null;
            // Matching starts from an empty frame, so the only bindings come from the pattern
            // itself.
            Frame frame = PairFrame.nil;
            if ((flowable = this.z14845(head, frame, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first solution frame is adjoined; any further matches in the stream are
                // ignored.
                env = (Environment) env.adjoin((Frame) flowable.getHead());
                return this.m4846(env, globals);
            }
            // m4848 returns the frame it is given, so this branch succeeds whenever PairFrame.nil
            // is not the empty stream, and the result is then Compound.nil.
            if ((flowable = this.m4848(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = (Environment) env.adjoin((Frame) flowable.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all clause: it accepts any expression unchanged and adds no bindings.
        /// </summary>
        public Flowable m4848(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Runs for its effects first, then builds and returns one result; the order of these calls
        /// is the order in which their effects happen.
        /// </summary>
        public Flowable m4846(Environment env, Globals globals)
        {
            // Each of these seven lines passes a one-element list holding a variable's value to
            // z113. forceAllSolutions drives the whole stream, so lazy effects run now, and the
            // results are discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14643).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4644).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14645).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m2524).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4646).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z14647).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4648).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            // Passes the matched first argument of the m30 element, bound as m26, to m4234.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m4234).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
            // Builds the call (z1235 (m16 (z117 (m18)) z14847) (m236 (m32 z11913))), where z14847
            // is a constant from xxxxx rather than an environment lookup, and z11913 is the
            // element matched after the m30 form.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z14847).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply((Flowable) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
        }

        /// <summary>
        /// For head (m232 (m30 a b) c), this strips m232 and hands ((m30 a b) c) on to m4844.
        /// </summary>
        public Flowable z14845(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
            {
                return this.m4844(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first list element against the m30 pattern, then continues each resulting
        /// frame on the rest of the list through flatmap.
        /// </summary>
        public Flowable m4844(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable flowable = this.z14843(exp.car, cframe, env, globals);
                com_ms_win32_Shell32_ShellExecuteEx sexs = this;
                // The state captured for the continuation: the remaining elements, the environment
                // and globals, in the order call label 0 unpacks them.
                object[] args = new object[3];
                args[ 0] = exp.cdr;
                args[ 1] = env;
                args[ 2] = globals;
                return flowable.flatmap(new GenericInternalFunction(sexs, 0, args));
            }
            // An empty list cannot hold the required m30 element, so it fails.
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one remaining element, so (c) binds z11913 to c, while () or (c d)
        /// fails.
        /// </summary>
        public Flowable z14841(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                // Extends the frame produced by the m30 match, so the result carries all three
                // bindings.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11913, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires the element to be an m30 form before checking its arguments.
        /// </summary>
        public Flowable z14843(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
            {
                return this.m4842(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable m4842(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required, so for (a b) m26 binds a and z127 binds b, while
            // (a) or (a b c) fails.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation entry used by flatmap in m4844: arg is each frame the m30 match produced.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable flowable = null;
            switch (label)
            {
                case 0:
                {
                    flowable = this.z14841((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                }
                // No other label is created in this class, and an unknown label returns null
                // rather than an empty stream.
                default:
                {
                    break;
                }
            }
            return flowable;
        }

    }
}
