/*
 * Turns an argument list headed by the pattern functor with exactly two operands into a chain of
 * actions looked up in the environment, ending in a call that carries the RoleSystemWhitespace
 * literal. apply stores the arguments under Args, and applyRules reads them back and tries
 * matchPattern, whose bindOperands adds FirstOperand and SecondOperand to a frame. That frame is
 * adjoined to the environment before rewrite does its lookups, so every action and argument
 * rewrite uses is found by symbol.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_oleacc_ROLE_SYSTEM_WHITESPACE : ClosureAtom
    {
        public com_ms_win32_oleacc_ROLE_SYSTEM_WHITESPACE(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment former_environment = null;
            former_environment = MUtils.mmpat(MapTable.Symbols.Args, args, env);
            return applyRules(former_environment, globals);
        }

        /// <summary>
        /// A matcher signals failure by returning KStream.theEmptyStream; on success the head of
        /// its result is adjoined as a frame so that rewrite can see the bindings.
        /// </summary>
        public Flowable applyRules(Environment env, Globals globals)
        {
            Sexp theVars = env.lookupVariable(MapTable.Symbols.Args).getHead();
            Flowable nextBranch = null;
            Frame initialFrame = PairFrame.nil;
            if ((nextBranch = matchPattern(theVars, initialFrame, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)nextBranch.getHead());
                return rewrite(env, globals);
            }
            else if (
                (nextBranch = matchAny(theVars, PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // Fallback: matchAny hands back the empty frame it was given, and unless that is
                // the empty stream the call yields Compound.nil without rewriting; otherwise the
                // result is Globals.FALSE.
                env = env.adjoin((Frame)nextBranch.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Steps run in order: FirstAction on FirstActionArg, then SecondAction on FirstOperand.
        /// forceAllSolutions drains each stream so it completes before the next step, and their
        /// values are discarded.
        /// </summary>
        public Flowable rewrite(Environment env, Globals globals)
        {
            env.lookupVariable(MapTable.Symbols.FirstAction).apply(
                env.lookupVariable(MapTable.Symbols.FirstActionArg).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(MapTable.Symbols.SecondAction).apply(
                env.lookupVariable(MapTable.Symbols.FirstOperand).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Nested shape: (ResultAction (ResultWrapper (ResultSource)) RoleSystemWhitespace),
            // where ResultSource is called with no arguments.
            return env.lookupVariable(MapTable.Symbols.ResultAction).apply(
                env.lookupVariable(MapTable.Symbols.ResultWrapper).apply(
                    env.lookupVariable(MapTable.Symbols.ResultSource).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                                                                                                Compound.nil), null,
                    globals).cross(Compound.consFunc,
                                   ((Sexp)MapTable.Literals.RoleSystemWhitespace).cross(Compound.consFunc,
                                                                 Compound.nil)), null,
                globals);
        }

        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapTable.Symbols.PatternFunctor)) != null) return bindOperands(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// For (PatternFunctor a b), the cdr (a b) has length 2, so FirstOperand binds a and
        /// SecondOperand binds b; any other operand count gives the empty stream.
        /// </summary>
        public Flowable bindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(MapTable.Symbols.FirstOperand, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MapTable.Symbols.SecondOperand, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
