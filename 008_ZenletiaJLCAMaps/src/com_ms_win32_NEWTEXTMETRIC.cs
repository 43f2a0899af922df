/*
 * Builds a closure that binds its call arguments to the pattern variable z118155 and then
 * dispatches on the head of that binding. In this file the main pattern and the fallback both hand
 * back the frame they receive without inspecting the expression, so control reaches Transform
 * whenever that frame is not the empty stream. Transform runs two calls through m18160 for their
 * evaluation alone, then returns m18162 applied to a value built from m18164 and z118163, together
 * with the constant z119217.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_NEWTEXTMETRIC : ClosureAtom
    {
        public com_ms_win32_NEWTEXTMETRIC(Environment env) : base(env)
        {
        }

        /// <summary>
        /// MUtils.mmpat combines z118155, args and the closure's captured env into the environment
        /// that Dispatch reads the argument expression from.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound;
            bound = MUtils.mmpat(xxxx.z118155, args, env);
            return Dispatch(bound, globals);
        }

        #region Methods

        public Flowable Dispatch(Environment env, Globals globals)
        {
            Sexp modifiers = env.lookupVariable(xxxx.z118155).getHead();
            Flowable b;
            Frame F = PairFrame.nil;
            // The first matcher whose result is not the empty stream wins, and the first frame of
            // that result is adjoined so Transform can look up its bindings; each match starts
            // from the empty PairFrame.nil.
            if ((b = MatchPattern(modifiers, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(b.getHead());
                return Transform(env, globals);
            }
            else if ((b = MatchFallback(modifiers, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(b.getHead());
                return Compound.nil;
            }
            else return Globals.FALSE;
        }

        /// <summary>
        /// Returns the incoming frame unchanged for any expression.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe,Environment env, Globals globals) => cframe;

        public Flowable Transform(Environment env, Globals globals)
        {
            // forceAllSolutions makes each m18160 call evaluate fully before the return value is
            // built, so both run in this order and their results are discarded.
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.z119215).cross(Compound.consFunc, Compound.nil),
                    null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.m19216).cross(Compound.consFunc, Compound.nil),
                    null, globals).forceAllSolutions();
            // Evaluated innermost first: m18164 is called with an empty argument list, and its
            // result becomes the single argument of z118163; that value and z119217 then form the
            // two-element list passed to m18162.
            return env.lookupVariable(xxxx.m18162).apply(
            env.lookupVariable(xxxx.z118163).apply(
            env.lookupVariable(xxxx.m18164).apply(
            Compound.nil,
                    null, globals).cross(Compound.consFunc, Compound.nil),
                    null, globals).cross(Compound.consFunc, xxxxx.z119217.cross(Compound.consFunc, Compound.nil)),
                    null, globals);
        }

        public Flowable MatchPattern(Sexp expr, Frame cframe,Environment env, Globals globals) => cframe;

        #endregion

    } // class com_ms_win32_NEWTEXTMETRIC
} // namespace Zenletia.JLCA.Maps
