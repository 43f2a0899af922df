/*
 * Turns an argument list headed by the pattern functor with exactly two operands into a chain of
 * environment-supplied actions whose last call carries the RoleSystemWindow literal. apply binds
 * the arguments under Args, and applyRules reads them back and passes them to matchPattern, which
 * checks the functor and lets bindOperands fill a frame with FirstOperand and SecondOperand. That
 * frame is adjoined to the environment, and rewrite then finds every action and argument there by
 * symbol.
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
    public class com_ms_win32_oleacc_ROLE_SYSTEM_WINDOW : ClosureAtom
    {
        public com_ms_win32_oleacc_ROLE_SYSTEM_WINDOW(Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// mmpat binds args to the Args symbol in an environment built from the closure's env,
        /// which is how applyRules receives them.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment former_environment = null;
            former_environment = MUtils.mmpat(MapTable.Symbols.Args, args, env);
            return applyRules(former_environment, globals);
        }

        public Flowable applyRules(Environment env, Globals globals)
        {
            Sexp theVars = env.lookupVariable(MapTable.Symbols.Args).getHead();
            Flowable nextBranch = null;
            Frame initialFrame = PairFrame.nil;
            // A non-empty match result has its head adjoined as a frame, so rewrite runs with the
            // operand bindings visible; the empty stream means no match.
            if ((nextBranch = matchPattern(theVars, initialFrame, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)nextBranch.getHead());
                return rewrite(env, globals);
            }
            else if (
                (nextBranch = matchAny(theVars, PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // matchAny returns the empty frame unchanged; unless that equals the empty stream,
                // this branch yields Compound.nil and skips rewrite.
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
        /// FirstAction runs on FirstActionArg and SecondAction on FirstOperand, each forced fully
        /// before the next step, with their results discarded.
        /// </summary>
        public Flowable rewrite(Environment env, Globals globals)
        {
            env.lookupVariable(MapTable.Symbols.FirstAction).apply(
                env.lookupVariable(MapTable.Symbols.FirstActionArg).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(MapTable.Symbols.SecondAction).apply(
                env.lookupVariable(MapTable.Symbols.FirstOperand).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Result shape: (ResultAction (ResultWrapper (ResultSource)) RoleSystemWindow).
            return env.lookupVariable(MapTable.Symbols.ResultAction).apply(
                env.lookupVariable(MapTable.Symbols.ResultWrapper).apply(
                    env.lookupVariable(MapTable.Symbols.ResultSource).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                                                                                                Compound.nil), null,
                    globals).cross(Compound.consFunc,
                                   ((Sexp)MapTable.Literals.RoleSystemWindow).cross(Compound.consFunc,
                                                                 Compound.nil)), null,
                globals);
        }

        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null for an expression not headed by the functor;
            // otherwise its cdr, the operands, goes to bindOperands.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapTable.Symbols.PatternFunctor)) != null) return bindOperands(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable bindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only exactly two operands match: (a b) binds FirstOperand to a and SecondOperand to
            // b.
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
