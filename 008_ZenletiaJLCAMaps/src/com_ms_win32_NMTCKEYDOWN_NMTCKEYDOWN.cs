/*
 * Translates one form of expression into a nested chain of calls to functions looked up in the
 * environment. apply binds the incoming argument list to Symbols.z118155 through MUtils.mmpat, and
 * Evaluate reads the head of that value and tries MatchPrimaryPattern first, then
 * MatchFallbackPattern. A primary match yields a frame that is adjoined to the environment before
 * BuildTranslation runs. When neither match succeeds, Evaluate returns Globals.FALSE.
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
    public class com_ms_win32_NMTCKEYDOWN_NMTCKEYDOWN : ClosureAtom
    {
        public com_ms_win32_NMTCKEYDOWN_NMTCKEYDOWN(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment exprenvir = null;

            // Evaluate looks up z118155 in the environment returned here, so it must receive this
            // one and not the closure's own env field.
            exprenvir = MUtils.mmpat(Symbols.z118155, args, env);
            return Evaluate(exprenvir, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched.
            Sexp expr = env.lookupVariable(Symbols.z118155).getHead();

            Flowable solution;
            Frame cframe;

            cframe = PairFrame.nil;
            // The fallback is reached only when the primary match yields KStream.theEmptyStream.
            if ((solution = MatchPrimaryPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoins the head of the match result as a frame, so the pattern binding is in
                // scope for the lookups that follow.
                env = env.adjoin((Frame)(object)solution.getHead());
                return BuildTranslation(env, globals);
            }
            else if ((solution = MatchFallbackPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)solution.getHead());
                // A fallback match yields the empty list, not a translation.
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Returns the frame it is given without reading expr or adding bindings.
        /// </summary>
        public Flowable MatchFallbackPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            return cframe;
        }

        public Flowable BuildTranslation(Environment env, Globals globals)
        {
            // Each of these two calls passes m18160 a one-element list made by consing a value
            // onto Compound.nil. forceAllSolutions runs the call to completion and the result is
            // discarded, so both calls happen before the returned expression is built.
            env.lookupVariable(Symbols.m18160)
                .apply(
                    env.lookupVariable(Symbols.z120581).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            env.lookupVariable(Symbols.m18160)
                .apply(
                    env.lookupVariable(Symbols.m19306).cross(Compound.consFunc, Compound.nil), null, globals)
                .forceAllSolutions();
            // The argument lists are built from the inside out. m18164 and then m18192 are called
            // with no arguments. z118163 gets m18164's result, and m18162 gets that result with
            // Literals.m20582. z118191 gets m18162's result with m18192's result, and m18190 gets
            // a one-element list holding z118191's result.
            return env.lookupVariable(Symbols.m18190)
                .apply(
                    env.lookupVariable(Symbols.z118191)
                        .apply(
                            env.lookupVariable(Symbols.m18162)
                                .apply(
                                    env.lookupVariable(Symbols.z118163)
                                        .apply(
                                            env.lookupVariable(Symbols.m18164).apply(Compound.nil, null, globals)
                                                .cross(Compound.consFunc, Compound.nil), null, globals)
                                        .cross(Compound.consFunc,
                                            Literals.m20582.cross(Compound.consFunc, Compound.nil)), null, globals)
                                .cross(Compound.consFunc, env.lookupVariable(Symbols.m18192).apply(Compound.nil, null, globals)
                                    .cross(Compound.consFunc, Compound.nil)), null, globals)
                        .cross(Compound.consFunc, Compound.nil), null, globals);
        }

        public Flowable MatchPrimaryPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null unless exp carries functor Symbols.m18188. On
            // success, only the cdr, the elements after the functor, is bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m18188)) != null)
                return BindPatternArguments((exp as Compound).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindPatternArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required. For (F x), x is bound to z118173. (F) or (F x y)
            // yields theEmptyStream, so Evaluate moves on to the fallback.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.z118173, (Flowable)exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
    }
}
