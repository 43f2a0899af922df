/*
 * Answers an argument list with the value bound to Expression. apply binds the arguments to Args
 * through mmpat, and Match then tries MatchFirst and, after it, MatchAny. Neither matcher reads
 * the expression: both return the frame passed in, so the first branch is taken whenever
 * PairFrame.nil is not the empty stream.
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
    /// The class declares no fields; matching state travels through the environment and frames.
    /// </summary>
    public class com_ms_fx_FxCurve : ClosureAtom
    {
        public com_ms_fx_FxCurve(Environment env) : base(env)
        {
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Environment matchEnv = null;
            matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(MapSymbols.Vars.Args, args, env);
            return Match(matchEnv, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Match(Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MapSymbols.Vars.Args).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchFirst is tried before MatchAny; since both return the same empty frame, the nil
            // and FALSE returns below are reached only if that frame equals the empty stream.
            if ((frames = MatchFirst(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead());
                // The adjoined frame adds no bindings, so Expression must already be bound in the
                // environment that apply built.
                return env.lookupVariable(MapSymbols.Vars.Expression);
            }
            else
            {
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

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Ignores expr and returns cframe unchanged, so this first pattern accepts any argument
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirst(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
