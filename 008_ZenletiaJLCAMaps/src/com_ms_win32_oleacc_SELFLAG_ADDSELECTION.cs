/*
 * Turns an argument list headed by the pattern functor with exactly two operands into a chain of
 * actions looked up in the environment, finishing with a call that carries the SelflagAddSelection
 * literal. apply stores the arguments under Args, and applyRules reads them back and tries
 * matchPattern, which checks the functor and has bindOperands record FirstOperand and
 * SecondOperand in a frame. That frame is adjoined to the environment, where rewrite looks up its
 * actions and arguments.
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
    public class com_ms_win32_oleacc_SELFLAG_ADDSELECTION : ClosureAtom
    {
        public com_ms_win32_oleacc_SELFLAG_ADDSELECTION(Environment env)
            : base(env)
        {
        }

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
            // Failure from a matcher is the object KStream.theEmptyStream; any other result has
            // its head adjoined as a frame so that rewrite sees the bindings.
            if ((nextBranch = matchPattern(theVars, initialFrame, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)nextBranch.getHead());
                return rewrite(env, globals);
            }
            else if (
                (nextBranch = matchAny(theVars, PairFrame.nil, env, globals)) != (Flowable)KStream.theEmptyStream)
            {
                // Fallback: matchAny returns the empty frame it received, so this branch yields
                // Compound.nil without rewriting unless that frame is the empty stream, in which
                // case the result is Globals.FALSE.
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
        /// Order matters: FirstAction on FirstActionArg, then SecondAction on FirstOperand, each
        /// stream drained by forceAllSolutions before the next step and its values dropped.
        /// </summary>
        public Flowable rewrite(Environment env, Globals globals)
        {
            env.lookupVariable(MapTable.Symbols.FirstAction).apply(
                env.lookupVariable(MapTable.Symbols.FirstActionArg).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(MapTable.Symbols.SecondAction).apply(
                env.lookupVariable(MapTable.Symbols.FirstOperand).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            // Final shape: (ResultAction (ResultWrapper (ResultSource)) SelflagAddSelection), with
            // ResultSource given no arguments.
            return env.lookupVariable(MapTable.Symbols.ResultAction).apply(
                env.lookupVariable(MapTable.Symbols.ResultWrapper).apply(
                    env.lookupVariable(MapTable.Symbols.ResultSource).apply(Compound.nil, null, globals).cross(Compound.consFunc,
                                                                                                Compound.nil), null,
                    globals).cross(Compound.consFunc,
                                   ((Sexp)MapTable.Literals.SelflagAddSelection).cross(Compound.consFunc,
                                                                 Compound.nil)), null,
                globals);
        }

        public Flowable matchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapTable.Symbols.PatternFunctor)) != null) return bindOperands(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable bindOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // With operands (a b), the length is 2 and FirstOperand binds a, SecondOperand binds
            // b; a count of one or three returns the empty stream.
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
