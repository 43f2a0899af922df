/*
 * Translates an expression with functor Symbols.m18176 and two arguments into a call of m18162.
 * apply binds the argument list to z118155 via MUtils.mmpat, and Evaluate matches the head of that
 * value. If the primary pattern fits, its two bindings are adjoined to the environment and
 * BuildTranslation reads the first one back. Otherwise the fallback is tried, and Globals.FALSE is
 * returned when neither match succeeds.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_NMTCKEYDOWN_hdr : ClosureAtom
    {
        public com_ms_win32_NMTCKEYDOWN_hdr(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment exprenvir = null;

            // The environment returned here holds z118155, which Evaluate reads, so it must be the
            // one passed on.
            exprenvir = MUtils.mmpat(Symbols.z118155, args, env);
            return Evaluate(exprenvir, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(Symbols.z118155).getHead();

            Flowable solution;
            Frame cframe;

            cframe = PairFrame.nil;
            // The primary pattern takes priority, and the fallback runs only on
            // KStream.theEmptyStream.
            if ((solution = MatchPrimaryPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The bindings for m18172 and z118173 must be adjoined here, because
                // BuildTranslation looks up m18172 in this environment.
                env = env.adjoin((Frame)(object)solution.getHead());
                return BuildTranslation(env, globals);
            }
            else if ((solution = MatchFallbackPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)solution.getHead());
                // The fallback result is the empty list.
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Hands back the given frame unchanged and does not look at expr.
        /// </summary>
        public Flowable MatchFallbackPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            return cframe;
        }

        public Flowable BuildTranslation(Environment env, Globals globals)
        {
            // Both calls pass m18160 a one-element list and are forced to completion with their
            // results dropped, before the return value is built.
            env.lookupVariable(Symbols.m18160)
                .apply(
                    env.lookupVariable(Symbols.z120581).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            env.lookupVariable(Symbols.m18160)
                .apply(
                    env.lookupVariable(Symbols.m19306).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            // The result is m18162 applied to two elements: m18178 applied to the first matched
            // argument, and Literals.m19346. For (F a b), m18178 receives [a].
            return env.lookupVariable(Symbols.m18162)
                .apply(
                    env.lookupVariable(Symbols.m18178)
                        .apply(
                            env.lookupVariable(Symbols.m18172).cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc,
                            Literals.m19346.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchPrimaryPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Null means exp does not have functor m18176. Otherwise the arguments after the
            // functor go on to be bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m18176)) != null)
                return BindPatternArguments((exp as Compound).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For (F a b), a is bound to m18172 and b to
            // z118173. Any other count gives theEmptyStream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.m18172, (Flowable)exp.car));
                exp = exp.cdr as Compound;
                cframe = cframe.addBinding(new Binding(Symbols.z118173, (Flowable)exp.car));
                exp = exp.cdr as Compound;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
