/*
 * Defines a callable closure that binds its arguments to a pattern and then dispatches on the
 * value bound to m8. apply matches the arguments into a local environment and hands it to m3520.
 * m3520 first tries a matcher (m3522 with z13521) that accepts only a compound with functor m232
 * and exactly one argument, binding that argument to z127. On success z13523 runs a side-effecting
 * call and then evaluates a nested chain of looked-up functions. Otherwise a fallback clause
 * yields nil, and FALSE is returned only if that also fails.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;


    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    using Zenletia.Kablok.Runtime.matcher;

    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Instances capture the defining environment through the ClosureAtom base; all variable
    /// lookups in the clause methods go through the environment built in apply.
    /// </summary>
    public class com_ms_win32_PROPENUMPROCEX_PROPENUMPROCEX : ClosureAtom
    {
        public com_ms_win32_PROPENUMPROCEX_PROPENUMPROCEX(Environment env)
            : base(env)
        { }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment local = null;
            // mmpat binds the incoming argument list against the m8 pattern, producing the
            // environment that m3520 reads m8 back from.
            local = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
            return m3520(local, globals);
        }

        /// <summary>
        /// Clauses are tried in order: the first whose matcher returns something other than the
        /// empty stream wins, and its frame is adjoined to env before the body runs.
        /// </summary>
        public Flowable m3520(Environment env, Globals globals)
        {
            // Only the head of the bound value is inspected, so a multi-valued binding is
            // dispatched on its first value alone.
            Sexp m8 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // The first clause starts from an empty frame (PairFrame.nil); the adjoined frame
            // supplies the z127 binding that z13523 can rely on.
            if ((result = m3522(m8, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)result.getHead());
                return z13523(env, globals);
            }
            else if ((result = z13525(m8, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // The frame here is PairFrame.nil, so adjoining adds no bindings before nil is
                // returned.
                env = env.adjoin((Frame)result.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        /// <summary>
        /// Fallback matcher: it ignores expr and returns the frame it was given unchanged.
        /// </summary>
        public Flowable z13525(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Body of the first clause; it runs only after z127 has been bound by the matcher.
        /// </summary>
        public Flowable z13523(Environment env, Globals globals)
        {
            // Calls z113 with the one-element list holding m3500 and forces all its solutions for
            // their effects; the result is discarded, so this must stay before the return
            // expression.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply((Compound)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m3500).cross(Compound.consFunc, Compound.nil)), (Flowable)null, globals).forceAllSolutions();
            // Each cross(Compound.consFunc, tail) conses a value onto tail to form an argument
            // list. Read inside out: z117(m18()) paired with m3524 feeds m16, whose result is
            // paired with a second m236 chain built the same way around z13501 and z11917; that
            // pair goes through z1235 and then m234.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply((Compound)(Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil),
                            (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m3524).cross(Compound.consFunc, Compound.nil)),
                        (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply(
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m234).apply(
                                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z1235).apply(
                                        env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(
                                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z117).apply(
                                                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m18).apply((Compound)(Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil),
                                                (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z13501).cross(Compound.consFunc, Compound.nil)),
                                            (Flowable)null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m236).apply((Compound)(Compound.nil), (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)),
                                        (Flowable)null, globals).cross(Compound.consFunc, Compound.nil),
                                    (Flowable)null, globals).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z11917).cross(Compound.consFunc, Compound.nil)),
                                (Flowable)null, globals).cross(Compound.consFunc, Compound.nil),
                            (Flowable)null, globals).cross(Compound.consFunc, Compound.nil)),
                    (Flowable)null, globals).cross(Compound.consFunc, Compound.nil),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Rejects any expression whose functor is not m232 by returning the empty stream, which
        /// the caller treats as "clause does not apply".
        /// </summary>
        public Flowable m3522(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m232)) != null)
            {
                // The cdr skips the functor, so z13521 sees only the argument list.
                return z13521(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable z13521(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument: an empty list or a list with two or more elements
            // both fail the match.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, (Flowable)exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
