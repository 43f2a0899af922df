/*
 * Translates an expression with functor Symbols.m18176 and two arguments into an m18162 call whose
 * second element is Literals.m20262. apply binds the arguments to z118155 through MUtils.mmpat,
 * and Evaluate matches the head of that value. On a primary match, the bindings are adjoined
 * before BuildTranslation reads m18172 back. Otherwise the fallback is tried, and if neither match
 * succeeds the result is Globals.FALSE.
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
    public class com_ms_win32_NMTCKEYDOWN_wVKey : ClosureAtom
    {
        public com_ms_win32_NMTCKEYDOWN_wVKey(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment exprenvir = null;

            // Evaluate reads z118155 from this returned environment, not from the closure's env
            // field.
            exprenvir = MUtils.mmpat(Symbols.z118155, args, env);
            return Evaluate(exprenvir, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(Symbols.z118155).getHead();

            Flowable solution;
            Frame cframe;

            cframe = PairFrame.nil;
            // The primary pattern is tried first, and the fallback only when it yields
            // KStream.theEmptyStream.
            if ((solution = MatchPrimaryPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // The adjoined frame supplies m18172, which BuildTranslation looks up.
                env = env.adjoin((Frame)(object)solution.getHead());
                return BuildTranslation(env, globals);
            }
            else if ((solution = MatchFallbackPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)solution.getHead());
                // A fallback match gives the empty list.
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Gives back the frame passed in, with no bindings added and expr unread.
        /// </summary>
        public Flowable MatchFallbackPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            return cframe;
        }

        public Flowable BuildTranslation(Environment env, Globals globals)
        {
            // Each call gives m18160 a one-element list and is forced fully, with its result
            // ignored. Both complete before the translation below is built.
            env.lookupVariable(Symbols.m18160)
                .apply(
                    env.lookupVariable(Symbols.z120581).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            env.lookupVariable(Symbols.m18160)
                .apply(
                    env.lookupVariable(Symbols.m19306).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            // For (F a b) this returns m18162 applied to [m18178 applied to [a], Literals.m20262].
            // The matched b does not enter the result.
            return env.lookupVariable(Symbols.m18162)
                .apply(
                    env.lookupVariable(Symbols.m18178)
                        .apply(
                            env.lookupVariable(Symbols.m18172).cross(Compound.consFunc, Compound.nil), null, globals)
                        .cross(Compound.consFunc,
                            Literals.m20262.cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        public Flowable MatchPrimaryPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null return means the functor is not m18176. Otherwise the elements after it are
            // bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m18176)) != null)
                return BindPatternArguments((exp as Compound).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Length must be exactly 2. The first argument goes to m18172 and the second to
            // z118173, and any other length gives theEmptyStream.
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
