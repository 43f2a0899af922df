/*
 * Provides a closure that pattern-matches its arguments, looks at the head of the matched value,
 * and chooses between two clauses. apply does the match and calls z118237 with the resulting
 * environment. The first clause goes through z118239 to m18238 and needs a form accepted by the
 * functor check against xxxx.m18176 that is followed by exactly two elements. When that clause
 * matches, m18240 issues a forced call for its effects and returns a second call's stream. When it
 * does not, m18242's frame leads to Compound.nil or Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Holds nothing beyond the base ClosureAtom; bindings made during a call go into environments
    /// built for that call.
    /// </summary>
    public class com_ms_win32_MIXERLINE_cControls : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Passes env to the base class, which apply reads back as this.env.
        /// </summary>
        public com_ms_win32_MIXERLINE_cControls(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// The exp parameter plays no part; the value returned is exactly what z118237 computes.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv;
            // Binds args by the pattern stored in xxxx.z118155 over this.env. z118237 looks up
            // z118155 in the environment returned here.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return z118237(matchEnv, globals);
        }
        /// <summary>
        /// Tries the first clause, then the fallback. A clause matches when its result is not the
        /// KStream.theEmptyStream object, and the first clause that matches decides the outcome.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z118237(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the first element of the value bound to z118155 feeds either clause.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp q = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both matchers start from the empty PairFrame.nil. Failure is detected by object
            // identity with theEmptyStream, not by the frame's contents.
            if ((object)(frames = z118239(q, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The adjoined frame carries m18172 and z118173, which m18240 reads through
                // lookupVariable.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
                return m18240(env, globals);
            }
            else if ((object)(frames = m18242(q, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // No bindings are added for this clause, whose value is the empty list. The
                // conditional on the next line returns Compound.nil in either arm.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
                return (null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Returns the cframe it receives, untouched, ignoring its other parameters; z118237 passes
        /// PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m18242(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Runs once the first clause has bound m18172 and z118173. The forced first call exists
        /// only for what it does, since its result is discarded; the second call's stream is the
        /// return value and is not forced here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m18240(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Calls the function at m18160 with (u), a one-element list holding the value of
            // z118201, and forces every solution before moving on.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // First applies m18178 to (s), where s is the value of m18172. Each result r is then
            // consed onto (k), where k is the constant xxxxx.z118241, and m18162 is applied to the
            // resulting (r k). If m18178 maps s to r, m18162 sees (r k).
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118241).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Returns the empty stream when wfeFunctorCheckExpression rejects exp against xxxx.m18176
        /// by returning null. Otherwise it hands the form's cdr, without its leading element, to
        /// m18238.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z118239(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is replaced by the checked form and cast to Compound, so .cdr can be taken on
            // the following line.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null != Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 ? Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 : null))) != null)
                return m18238(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return (null != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : null);
        }
        /// <summary>
        /// Accepts only a two-element list and binds it positionally. For (m n), the frame holds
        /// m18172 = m and z118173 = n.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m18238(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A list of any other length, such as () or (m n o), yields the empty stream, so
            // nothing is bound and the fallback clause runs.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // Returning the frame marks the match; z118237 compares it against the empty
                // stream and adjoins its head to the environment.
                return cframe;
            }
            else
                return (null != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : null);
        }
    }
}
