/*
 * Exposes a closure that matches its call arguments against a pattern, then picks one of two
 * clauses based on the first matched value. apply binds the arguments and hands the resulting
 * environment to z118227. z118227 first tries z118229 and m18228, which accept only a form that
 * passes the functor check against xxxx.m18176 and has exactly two further elements. On success,
 * m18230 makes one forced call for its effects and returns the result of a second call. Otherwise
 * m18232 supplies the fallback frame, and the result is Compound.nil or Globals.FALSE.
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
    /// Declares no fields of its own; every call works from the environment passed to the base
    /// ClosureAtom constructor plus whatever a given call adjoins to it.
    /// </summary>
    public class com_ms_win32_MIXERLINE_cConnections : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment given here is the scope apply later reads as this.env when matching
        /// arguments.
        /// </summary>
        public com_ms_win32_MIXERLINE_cConnections(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }
        /// <summary>
        /// Only args takes part; the exp parameter is not read. The whole result of a call is
        /// whatever z118227 produces from the matched environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv;
            // mmpat matches args against the pattern held in xxxx.z118155 on top of this.env;
            // z118227 then looks that same name up in the returned environment.
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env);
            return z118227(matchEnv, globals);
        }
        /// <summary>
        /// Works like a conditional with pattern guards: each clause counts as matched when its
        /// matcher returns anything other than the shared KStream.theEmptyStream object. The first
        /// match wins, and the later clause is not tried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z118227(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the value bound to z118155 is examined; later elements of that
            // value are not read anywhere in this class.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp q = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching starts from the empty PairFrame.nil. The success test is a reference
            // comparison, so a matcher must return the exact theEmptyStream instance to signal
            // failure.
            if ((object)(frames = z118229(q, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the head of the returned value puts the bindings for m18172 and
                // z118173 in scope for the lookups in m18230.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
                return m18230(env, globals);
            }
            else if ((object)(frames = m18232(q, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // m18232 adds no bindings, and this clause's value is the empty list Compound.nil.
                // The conditional around it yields Compound.nil whether or not that is null.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
                return (null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Fallback matcher: ignores expr, env and globals and returns the frame it was given,
        /// which from z118227 is PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m18232(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Runs only after the first clause has bound m18172 and z118173. It makes a forced call
        /// whose result is discarded, then returns the stream of a second call without forcing it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m18230(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118201).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Applies m18178 to the one-element list holding m18172's value, then conses each
            // result r onto the list (c), where c is the constant xxxxx.z118231. The resulting (r
            // c) is passed to m18162. For example, with m18172 bound to a and m18178 yielding r,
            // the final call is m18162 applied to (r c).
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118231).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : null))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// First-clause matcher: wfeFunctorCheckExpression returns null when exp fails the check
        /// against xxxx.m18176. That case yields the empty stream; otherwise the form, minus its
        /// leading element, goes to m18228.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z118229(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The checked form replaces exp and is cast to Compound so its cdr can be taken. The
            // conditional around m18176 yields m18176 itself either way.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null != Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 ? Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176 : null))) != null)
                return m18228(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else
                return (null != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : null);
        }
        /// <summary>
        /// Binds two positional elements, the first to m18172 and the second to z118173. For (x y),
        /// the returned frame holds m18172 = x and z118173 = y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m18228(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Any other length, such as () or (x y z), fails with the empty stream, so car is
            // never taken past the end of the list and no partial frame is returned.
            if (exp.Length() == 2)
            {
                // addBinding's result is kept by reassigning cframe, so both bindings end up in
                // the returned frame in this order.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The frame itself serves as the success value: z118227 compares it with the empty
                // stream and adjoins its head to the environment.
                return cframe;
            }
            else
                return (null != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : null);
        }
    }
}
