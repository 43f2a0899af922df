/*
 * Maps one argument expression to a result by pattern matching. apply binds the incoming argument
 * list to Args, and Match tries three patterns in order against the head of that value: call, then
 * single, then any. The call pattern needs a call whose first argument is a two-element access
 * expression and which has exactly one more argument; it binds Target, MemberName and Operand in
 * one frame. MatchCallArgs reaches MatchCallRest through a flatmap whose GenericInternalFunction
 * calls back into call with label 0. On a call match, TranslateCall emits a built context entry,
 * requires an import and returns a result built from the translated target and operand; a single
 * match defers to DefaultFn.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.JLCA.Maps
{
    /// <summary>
    /// Instances act as callable closures; the class declares no fields of its own, so matching
    /// state travels through parameters, frames and environments.
    /// </summary>
    public class com_ms_fx_FxComponentTexture_getTexture : ClosureAtom
    {
        /// <summary>
        /// The environment goes to ClosureAtom and is what apply later reads as env when binding
        /// the arguments.
        /// </summary>
        public com_ms_fx_FxComponentTexture_getTexture(Environment env) : base(env)
        {
        }

        /// <summary>
        /// Binds the whole argument list to Args through mmpat over the closure's environment, then
        /// runs the pattern cascade on the environment that results.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(MapSymbols.Vars.Args, args, env);
            return Match(matchEnv, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Match(Environment env, Globals globals)
        {
            // Only the head of the Args value is matched, so the first argument alone decides
            // which pattern applies.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MapSymbols.Vars.Args).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            // Each pattern starts from the empty frame PairFrame.nil and adds its bindings to it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Order matters: the call pattern is tried first, and the single pattern only when the
            // call pattern yields the empty stream; only the first frame of a successful match is
            // used.
            if ((frames = MatchCall(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the frame makes Target, MemberName and Operand visible as variables
                // for TranslateCall and TranslateCallResult.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead());
                return TranslateCall(env, globals);
            }
            else
            {
                if ((frames = MatchSingle(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead());
                    // DefaultFn receives an empty argument list, so the Operand bound here is not
                    // passed to it as an argument.
                    return env.lookupVariable(MapSymbols.Vars.DefaultFn).apply((Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                }
                else
                {
                    // MatchAny hands back the frame it is given without looking at the expression,
                    // so this branch is taken whenever PairFrame.nil is not the empty stream, and
                    // FALSE is returned only when it is.
                    if ((frames = MatchAny(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead());
                        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    }
                }
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds only when the expression passes the functor check against SingleFunctor; the
        /// cdr of the checked compound, its elements after the first, must then hold exactly one
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Vars.SingleFunctor)) != null)
            {
                return MatchSingleArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one element means non-empty with an empty tail: for (x) Operand becomes x,
            // while () or (x y) give the empty stream and Match falls through to the next pattern.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.Vars.Operand, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateCall(Environment env, Globals globals)
        {
            // Builds the three-element list ContextVar, LeadConstant, TailConstant by consing onto
            // nil, passes it to BuildFn, wraps that result as a one-element list for EmitFn and
            // forces all solutions; the value is discarded, and this step runs before
            // TranslateCallResult.
            env.lookupVariable(MapSymbols.Vars.EmitFn).apply(env.lookupVariable(MapSymbols.Vars.BuildFn).apply(env.lookupVariable(MapSymbols.Vars.ContextVar).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, MapSymbols.Consts.LeadConstant.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, MapSymbols.Consts.TailConstant.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            return TranslateCallResult(env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateCallResult(Environment env, Globals globals)
        {
            // RequireFn gets a one-element list holding ImportVar; it is forced and its value
            // discarded before the result is built.
            env.lookupVariable(MapSymbols.Vars.RequireFn).apply(env.lookupVariable(MapSymbols.Vars.ImportVar).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // ResultFn receives two arguments: MemberAccessFn applied to the translated Target
            // followed by MemberConstant, and ArgumentFn applied to the translated Operand; the
            // Target translation is evaluated first.
            return env.lookupVariable(MapSymbols.Vars.ResultFn).apply(env.lookupVariable(MapSymbols.Vars.MemberAccessFn).apply(env.lookupVariable(MapSymbols.Vars.TranslateFn).apply(env.lookupVariable(MapSymbols.Vars.Target).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, MapSymbols.Consts.MemberConstant.cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, env.lookupVariable(MapSymbols.Vars.ArgumentFn).apply(env.lookupVariable(MapSymbols.Vars.TranslateFn).apply(env.lookupVariable(MapSymbols.Vars.Operand).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The call form is checked before its arguments; a failed functor check makes the
            // whole call pattern fail with the empty stream.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Vars.CallFunctor)) != null)
            {
                return MatchCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list cannot hold the required access expression, so it fails at
            // once.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first argument must match the access pattern; the frames this produces carry
                // Target and MemberName into the next step.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames1 = MatchAccess(exp.car, cframe, env, globals);
                // The instance is handed to GenericInternalFunction so that its call method
                // receives each frame.
                com_ms_fx_FxComponentTexture_getTexture that = this;
                // Each frame from the access match is passed to call with label 0, which matches
                // the remaining arguments through MatchCallRest; the state array order (rest, env,
                // globals) must stay in step with the casts in call.
                return frames1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(that, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Extends a frame from MatchAccess: the arguments after the access expression must be
        /// exactly one element, bound as Operand. For rest (x) the frame holds Target, MemberName
        /// and Operand together; rest () or (x y) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.Vars.Operand, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Vars.AccessFunctor)) != null)
            {
                return MatchAccessArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAccessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two elements: the first is bound as Target and the second as
            // MemberName; any other count fails with the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.Vars.Target, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.Vars.MemberName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Callback entry for the GenericInternalFunction built in MatchCallArgs: arg is a frame
        /// produced by MatchAccess, and state supplies the remaining arguments, environment and
        /// globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            switch (label)
            {
                case 0:
                {
                    frames = MatchCallRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                }
                // Labels other than 0 are not created in this class, and they return null.
                default:
                {
                    break;
                }
            }

            return frames;
        }
    }
}
