/*
 * Builds a closure that binds its arguments to z118155 and transforms the expression found there
 * only when it is a call of the functor m18188 with exactly one argument. apply builds the
 * environment, and Dispatch tries MatchPattern first. On success, the binding of z118173 to that
 * argument is adjoined before Transform runs. Otherwise the fallback, which returns its incoming
 * frame unchanged, decides between returning Compound.nil and Globals.FALSE. Transform repeats two
 * preparatory m18160 calls and then nests several lookups to build its result.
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
    public class com_ms_win32_NEWTEXTMETRIC_NEWTEXTMETRIC : ClosureAtom
    {
        public com_ms_win32_NEWTEXTMETRIC_NEWTEXTMETRIC(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound;
            // The environment produced here is the only input Dispatch uses; the head of z118155
            // in it is the expression that gets matched.
            bound = MUtils.mmpat(xxxx.z118155, args, env);
            return Dispatch(bound, globals);
        }

        #region Methods

        public Flowable Dispatch(Environment env, Globals globals)
        {
            Sexp modifiers = env.lookupVariable(xxxx.z118155).getHead();
            Flowable b;
            Frame F = PairFrame.nil;
            // The head of the successful match's result is adjoined so that z118173 is visible to
            // Transform; with no match, the fallback branch returns Compound.nil, and if that also
            // yields the empty stream the result is FALSE.
            if ((b = MatchPattern(modifiers, F, env, globals)) != KStream.theEmptyStream)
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
        /// Accepts any expression by returning the frame it was given.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe,Environment env, Globals globals) => cframe;

        public Flowable Transform(Environment env, Globals globals)
        {
            // Both m18160 calls are forced to completion, one after the other, before the returned
            // expression is evaluated; their values are not used.
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.z119215).cross(Compound.consFunc, Compound.nil),
                    null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.m19216).cross(Compound.consFunc, Compound.nil),
                    null, globals).forceAllSolutions();
            // Evaluated inside out: m18164() feeds z118163, whose result with z119217 feeds
            // m18162; that result and the zero-argument result of m18192 form the two-element list
            // for z118191, and that result alone is the argument to m18190.
            return env.lookupVariable(xxxx.m18190).apply(
            env.lookupVariable(xxxx.z118191).apply(
            env.lookupVariable(xxxx.m18162).apply(
            env.lookupVariable(xxxx.z118163).apply(
            env.lookupVariable(xxxx.m18164).apply(
            Compound.nil,
                    null, globals).cross(Compound.consFunc, Compound.nil),
                    null, globals).cross(Compound.consFunc, xxxxx.z119217.cross(Compound.consFunc, Compound.nil)),
                    null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m18192).apply(
            Compound.nil,
                    null, globals).cross(Compound.consFunc, Compound.nil)),
                    null, globals).cross(Compound.consFunc, Compound.nil),
                    null, globals);
        }

        /// <summary>
        /// wfeFunctorCheckExpression yields null when exp is not headed by m18188; otherwise its
        /// cdr, the argument list, is matched, and a non-match yields the empty stream.
        /// </summary>
        public Flowable MatchPattern(Sexp exp, Frame cframe,Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18188)) != null)
                return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument: for (a) it binds z118173 to a, while an empty list or (a
        /// b) fails the nil and cdr tests and gives the empty stream.
        /// </summary>
        public Flowable MatchArguments(Compound exp,Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z118173, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        #endregion

    } // class com_ms_win32_NEWTEXTMETRIC_NEWTEXTMETRIC
} // namespace Zenletia.JLCA.Maps
