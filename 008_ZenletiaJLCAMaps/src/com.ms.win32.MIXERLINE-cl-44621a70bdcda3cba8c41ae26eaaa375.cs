/*
 * Defines a closure that binds its arguments by pattern, examines the first bound value, and runs
 * one of two clauses. apply matches the arguments and passes the new environment to z118247.
 * z118247 tries z118249, which requires a form passing the functor check against xxxx.m18176, and
 * then m18248, which requires exactly two remaining elements. On a match, m18250 performs a forced
 * side-effect call and then returns the stream of a second call. Otherwise the fallback from
 * m18252 decides between Compound.nil and Globals.FALSE.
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
    /// Keeps no state besides what the base ClosureAtom holds; each call builds its bindings from
    /// scratch through mmpat and adjoin.
    /// </summary>
    public class com_ms_win32_MIXERLINE_dwComponentType : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment passed here becomes this.env, the base scope for the argument match in
        /// apply.
        /// </summary>
        public com_ms_win32_MIXERLINE_dwComponentType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// The exp argument is never read; the call's outcome is whatever z118247 returns for the
        /// matched environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv;
            // mmpat binds args according to the pattern in xxxx.z118155, layered over this.env.
            // z118247 then reads that name back from the result.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return z118247(matchEnv, globals);
        }
        /// <summary>
        /// Evaluates two guarded clauses in order. A clause matches when its matcher's result is
        /// not the shared KStream.theEmptyStream instance; the first match decides the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z118247(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // q is only the head of the value bound to z118155; nothing else in that value is
            // inspected here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp q = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching begins from the empty PairFrame.nil. Because the test compares references,
            // failure must be signalled with the exact theEmptyStream object.
            if ((object)(frames = z118249(q, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // After this adjoin, m18250 can look up m18172 and z118173 as bound by m18248.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
                return m18250(env, globals);
            }
            else if ((object)(frames = m18252(q, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The fallback frame gets no bindings from this class; the clause yields the empty
                // list. The conditional on the next line evaluates to Compound.nil in both of its
                // arms.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
                return (null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Fallback matcher that returns its cframe argument unchanged and ignores the rest; when
        /// called from z118247 that argument is PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m18252(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// First-clause body, entered once m18172 and z118173 are in scope. One call is forced for
        /// its effects and its result dropped; a second call's stream is returned as the clause
        /// value without being forced here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m18250(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Applies the function found at m18160 to the single-element list (v), where v is the
            // value of z118201. forceAllSolutions exhausts that call before the returned call is
            // built.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Applies m18162 to a two-element list. Its first element is each result of applying
            // m18178 to (w), where w is the value bound to m18172; its second is the constant
            // xxxxx.z118251. For example, if m18178 turns w into r, m18162 receives (r k), where k
            // is that constant.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118251).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Matches when wfeFunctorCheckExpression accepts exp against xxxx.m18176 by returning
        /// non-null. A null result makes this clause fail with the empty stream; otherwise the tail
        /// of the form goes to m18248.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z118249(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The accepted form replaces exp and is cast to Compound so cdr can drop its leading
            // element.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null != Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 ? Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 : null))) != null)
                return m18248(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return (null != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : null);
        }
        /// <summary>
        /// Requires exactly two elements and binds them by position: first to m18172, second to
        /// z118173. Given (p q), it returns a frame with m18172 = p and z118173 = q.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m18248(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Shorter or longer lists, for example (p) or (p q r), give the empty stream, so the
            // clause fails instead of binding only some names.
            if (exp.Length() == 2)
            {
                // cframe is reassigned because addBinding returns the frame to keep; m18172 is
                // bound before z118173.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // Returning the frame signals success; z118247 only checks that it is not the
                // empty stream and adjoins its head.
                return cframe;
            }
            else
                return (null != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : null);
        }
    }
}
