/*
 * Implements a callable closure that matches its arguments against a pattern, then either runs a
 * fixed sequence of environment-bound calls or yields a nil or false result. apply binds the
 * arguments into a new environment through MUtils.mmpat and passes it to m20464. m20464 reads the
 * matched expression back and tries two clause matchers in order. The first one that does not
 * return KStream.theEmptyStream has its frame adjoined to the environment before its clause body
 * runs. Every name is resolved at call time from the environment or from static members of the
 * pH__ holder classes.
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
    /// The environment given to the constructor is kept by the base class as this.env and is the
    /// parent for the argument match in apply.
    /// </summary>
    public class com_ms_win32_NMREBARCHILDSIZE : ClosureAtom
    {
        public com_ms_win32_NMREBARCHILDSIZE(Environment env) : 
                base(env)
        {
        }
        /// <summary>
        /// Entry point when the closure is called; exp is not read. The result is whatever m20464
        /// returns: the first clause body's flow, Compound.nil, or Globals.FALSE.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            // Matches args against the pattern held in xxxx.z118155 with this.env as parent;
            // m20464 relies on that variable being bound in the returned environment.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return m20464(env, globals);
        }
        /// <summary>
        /// Takes the head of the value bound to xxxx.z118155 as the expression to test, then tries
        /// z120465 and z120469 in that order, each from PairFrame.nil, so clause order decides the
        /// result.
        /// </summary>
        public Flowable m20464(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.
                        z118155).getHead();
            Flowable cflow = null;
            Frame cframe = PairFrame.nil;
            if ((cflow = this.z120465(expr, PairFrame.nil,
                    env, globals)) != KStream.theEmptyStream)
            {
                // The head of the match flow is the frame of bindings the clause made; it must be
                // adjoined before m20466 so the body can see them.
                env = env.adjoin((Frame) cflow.getHead());
                return m20466(env, globals);
            }
            else if ((cflow = this.z120469(expr, PairFrame.nil,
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
        /// Second-clause matcher: it does not inspect expr and returns the frame it receives,
        /// leaving the caller to compare it with KStream.theEmptyStream.
        /// </summary>
        public Flowable z120469(Sexp expr, Frame cframe, Environment env,
                Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// First clause body. Three times it calls the function bound to xxxx.m18160 with one
        /// argument, consed onto Compound.nil: the values of z120467, m19306 and m19156, in that
        /// order. forceAllSolutions makes each call's effects happen now, and their results are
        /// dropped.
        /// </summary>
        public Flowable m20466(Environment env, Globals globals)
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
            // Built from the inside out: the function bound to xxxx.m18164 is called with no
            // arguments, and its result goes to the one bound to xxxx.z118163. That result and the
            // constant xxxxx.m20468, taken directly rather than looked up, become the two
            // arguments of the function bound to xxxx.m18162.
            return
                    env.lookupVariable(
                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
                                            xxxx.m18162)
                            .apply(
                                    env.lookupVariable(
                                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
                                                            xxxx.z118163)
                                            .apply(
                                                    env.lookupVariable(
                                                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.
                                                                            xxxx.m18164)
                                                            .apply(
                                                                    (Compound)
                                                                            Compound.
                                                                                    nil,
                                                                    (Flowable) null,
                                                                    globals)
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
                                                                    xxxxx.m20468)
                                                            .cross(
                                                                    (InternalFunction)
                                                                            Compound.
                                                                                    consFunc,
                                                                    (Flowable)Compound.
                                                                            nil)),
                            (Flowable) null, globals);
        }
        /// <summary>
        /// First-clause matcher, tried before z120469: it also ignores expr and returns cframe as
        /// passed, so the branch taken rests on how PairFrame.nil compares with
        /// KStream.theEmptyStream.
        /// </summary>
        public Flowable z120465(Sexp expr, Frame cframe, Environment env,
                Globals globals)
        {
            return cframe;
        }
    }
}
