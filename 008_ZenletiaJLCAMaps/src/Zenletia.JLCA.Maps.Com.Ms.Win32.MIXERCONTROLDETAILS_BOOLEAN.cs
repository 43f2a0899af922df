/*
 * Runs as a callable closure. apply matches its argument list against the pattern m12756, and
 * z118047 then picks a clause by testing the head of that binding. The two clause matchers, m18048
 * and m18052, accept any expression and return the frame they are handed without adding bindings.
 * The first success extends the environment and chooses the body. The first body, z118049, calls
 * z112761 for its effect and then returns z112763 applied to a list built from other looked-up
 * closures and the constant z118051; the second body returns the empty compound.
 */
using System;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MIXERCONTROLDETAILS_BOOLEAN :
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public com_ms_win32_MIXERCONTROLDETAILS_BOOLEAN(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
        {
        }
        /// <summary>
        /// Binds the incoming arguments by matching them against the pattern m12756, which yields a
        /// new environment. The clause dispatcher reads m12756 back from that environment, so
        /// matching must happen before z118047 runs.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment en;
            en = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
            return z118047(en, globals);
        }
        /// <summary>
        /// Tries the clauses in order against the first element bound to m12756, starting each from
        /// the empty PairFrame. A matcher signals failure by returning KStream.theEmptyStream. On
        /// success, the head of its result is adjoined to the environment before the chosen body
        /// runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z118047(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp __temp_expr__11379793 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result__11379792 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe11379794 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((__result__11379792 = m18048((__temp_expr__11379793), cframe11379794, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The matcher's result is treated as a stream whose head is the frame of new
                // bindings. Adjoining it makes those bindings part of the environment z118049
                // receives.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__result__11379792.getHead());
                return z118049(env, globals);
            }
            else if ((__result__11379792 = m18052((__temp_expr__11379793), cframe11379794, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__result__11379792.getHead());
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                // Failure of clauses
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Fallback matcher: it ignores the expression and returns the frame it was given, so this
        /// clause adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m18052(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        /// <summary>
        /// Body of the first clause. Argument lists are built by crossing a value with
        /// Compound.consFunc onto Compound.nil, which conses it onto an empty list. Here z112761
        /// gets a one-element list holding the value of m18050.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z118049(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The result of this call is forced with forceAllSolutions and then dropped, so only
            // its effect counts. That effect happens before the return value below is computed.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m18050).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Innermost first: z112765 is called with no arguments, and m12764 is called with a
            // one-element list holding that result. z112763 then receives the two-element list
            // (m12764 result, z118051), and its result is what the whole closure call returns.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z118051).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// First-clause matcher: it accepts any expression and returns cframe unchanged, so the
        /// environment adjoined in z118047 gains no bindings from it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m18048(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
    }
}
