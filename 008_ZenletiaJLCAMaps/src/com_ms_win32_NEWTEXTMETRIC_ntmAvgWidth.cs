/*
 * Builds a closure that accepts a call of the functor m18176 with exactly two arguments and
 * rewrites it. apply binds the call arguments to z118155, and Dispatch takes the head of that
 * binding and tries MatchPattern. A successful match binds m18172 and z118173 to the two arguments
 * and adjoins them to the environment, and Transform then reads m18172 back to build the result.
 * If the pattern fails, the fallback returns its incoming frame unchanged, and Dispatch returns
 * Compound.nil, or Globals.FALSE if that frame is the empty stream.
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
    public class com_ms_win32_NEWTEXTMETRIC_ntmAvgWidth : ClosureAtom
    {
        public com_ms_win32_NEWTEXTMETRIC_ntmAvgWidth(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment bound;
            // The environment built here from z118155, args and the captured env carries the
            // expression that Dispatch matches.
            bound = MUtils.mmpat(xxxx.z118155, args, env);
            return Dispatch(bound, globals);
        }

        #region Methods

        public Flowable Dispatch(Environment env, Globals globals)
        {
            Sexp modifiers = env.lookupVariable(xxxx.z118155).getHead();
            Flowable b;
            Frame F = PairFrame.nil;
            // Adjoining the head of the match result makes m18172 resolvable inside Transform;
            // without it the lookup there would not see the first argument.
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
        /// Returns the given frame for any expression.
        /// </summary>
        public Flowable MatchFallback(Sexp expr, Frame cframe,Environment env, Globals globals) => cframe;

        public Flowable Transform(Environment env, Globals globals)
        {
            // Each m18160 call is forced to produce all its solutions before the return value is
            // built; the results are discarded.
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.z119215).cross(Compound.consFunc, Compound.nil),
                    null, globals).forceAllSolutions();
            env.lookupVariable(xxxx.m18160).apply(
            env.lookupVariable(xxxx.m19216).cross(Compound.consFunc, Compound.nil),
                    null, globals).forceAllSolutions();
            // For a call with arguments (a b), m18172 is bound to a, so m18178 is applied to (a),
            // and that result plus the constant m19236 form the two-element argument list of
            // m18162; b, bound to z118173, is not read here.
            return env.lookupVariable(xxxx.m18162).apply(
            env.lookupVariable(xxxx.m18178).apply(
            env.lookupVariable(xxxx.m18172).cross(Compound.consFunc, Compound.nil),
                    null, globals).cross(Compound.consFunc, xxxxx.m19236.cross(Compound.consFunc, Compound.nil)),
                    null, globals);
        }

        public Flowable MatchPattern(Sexp exp, Frame cframe,Environment env, Globals globals)
        {
            // A non-null result means exp is headed by m18176, and its cdr holds the arguments;
            // anything else gives the empty stream, which sends Dispatch to the fallback.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m18176)) != null)
                return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable MatchArguments(Compound exp,Frame cframe, Environment env, Globals globals)
        {
            // Length must be exactly 2: (a b) binds m18172 to a and then z118173 to b, while (a)
            // or (a b c) gives the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m18172, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z118173, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        #endregion

    } // class com_ms_win32_NEWTEXTMETRIC_ntmAvgWidth
} // namespace Zenletia.JLCA.Maps
