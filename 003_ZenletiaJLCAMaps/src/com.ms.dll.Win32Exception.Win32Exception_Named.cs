/*
 * Rewrites a matched call expression into a new-object node. apply binds the arguments to
 * Expression and hands the environment to Transform, which tries a two-argument call shape, then a
 * one-argument shape, then a catch-all. Each call matcher checks the functor against PatternCall.
 * On success it binds the target to B and the arguments to P1 and P2, or to P, and returns a
 * frame; otherwise it returns the empty stream. Transform adjoins the winning frame so the
 * builders can read those bindings.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.JLCA.Maps.Win32ExceptionSymbols;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_dll_Win32Exception_Win32Exception : ClosureAtom
    {
        public com_ms_dll_Win32Exception_Win32Exception(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matched = null;
            // mmpat matches args against the single variable Expression, using the closure's own
            // environment.
            matched = MUtils.mmpat(Symbols.Expression, args, env);
            return Transform(matched, globals);
        }

        public Flowable Transform(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(Symbols.Expression).getHead();
            Flowable match = null;
            Frame cframe = PairFrame.nil;
            // The two shapes need cdr lengths 3 and 2, so at most one of them matches a given
            // expression; any other arity falls through to MatchAny.
            if ((match = MatchCallWithTwoArguments(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame is what lets lookupVariable resolve P1 and P2 below.
                env = env.adjoin((Frame) match.getHead());
                // Builds, from the inside out: (-> p1) and (-> p2), then a %param node over both,
                // then a %call node on the current-class result and that %param, and finally %new
                // around the call. Each list is formed with cross and Compound.consFunc and ends
                // in Compound.nil.
                return env.lookupVariable(Symbols.NodeNew).apply(env.lookupVariable(Symbols.NodeCall).apply(env.lookupVariable(Symbols.CurrentClass).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.NodeParam).apply(env.lookupVariable(Symbols.Arrow).apply(env.lookupVariable(Symbols.P1).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Arrow).apply(env.lookupVariable(Symbols.P2).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((match = MatchCallWithOneArgument(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) match.getHead());
                return env.lookupVariable(Symbols.NodeNew).apply(env.lookupVariable(Symbols.NodeCall).apply(env.lookupVariable(Symbols.CurrentClass).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.NodeParam).apply(env.lookupVariable(Symbols.Arrow).apply(env.lookupVariable(Symbols.P).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            else if ((match = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) match.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchCallWithOneArgument(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // A null result means the expression is not a PatternCall form; otherwise cdr drops
            // the functor, leaving the target and then the arguments.
            Sexp expr1 = WfeHelper.wfeFunctorCheckExpression(expr, (Sexp) Symbols.PatternCall);
            if (expr1 != null)
                return BindTargetAndOneArgument(((Compound) expr1).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindTargetAndOneArgument(Compound expr, Frame cframe, Environment env, Globals globals)
        {
            // For ($call t x) the remainder (t x) has length 2, so this binds B = t and P = x; any
            // other length returns the empty stream.
            if (expr.Length() == 2)
            {
                Object target = expr.car;
                // addBinding returns the frame to use next, so cframe is reassigned after each
                // binding.
                cframe = cframe.addBinding(new Binding(Symbols.B, (Flowable) target));
                expr = (Compound) expr.cdr;
                Object argument = expr.car;
                cframe = cframe.addBinding(new Binding(Symbols.P, (Flowable) argument));
                expr = (Compound) expr.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchCallWithTwoArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp expr = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.PatternCall);
            if (expr != null)
                return BindTargetAndTwoArguments(((Compound) expr).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindTargetAndTwoArguments(Compound expr, Frame cframe, Environment env, Globals globals)
        {
            // For ($call t x y) the remainder (t x y) has length 3, so this binds B = t, P1 = x
            // and P2 = y. Each element is cast to Flowable, which throws if it is not one.
            if (expr.Length() == 3)
            {
                Object target = expr.car;
                cframe = cframe.addBinding(new Binding(Symbols.B, (Flowable) target));
                expr = (Compound) expr.cdr;
                Object firstArgument = expr.car;
                cframe = cframe.addBinding(new Binding(Symbols.P1, (Flowable) firstArgument));
                expr = (Compound) expr.cdr;
                Object secondArgument = expr.car;
                cframe = cframe.addBinding(new Binding(Symbols.P2, (Flowable) secondArgument));
                expr = (Compound) expr.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
