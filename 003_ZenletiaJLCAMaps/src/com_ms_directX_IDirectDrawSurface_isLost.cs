/*
 * Rewrites one input s-expression by trying three patterns in a fixed order: a call whose single
 * argument is a two-part receiver, a reference with no arguments, then a catch-all. The apply
 * entry binds its arguments to Input, and Evaluate runs MatchCall, MatchReference and MatchAny in
 * turn. Each matcher returns either a frame of bindings or the empty stream. The first frame
 * returned is adjoined to the environment, and builder closures looked up there assemble the
 * result: an invocation for a call, a member description for a reference, and nil for the
 * catch-all.
 */
namespace Zenletia.JLCA.Maps
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    public class com_ms_directX_IDirectDrawSurface_isLost : ClosureAtom
    {
        public com_ms_directX_IDirectDrawSurface_isLost(Environment env)
            : base(env)
        { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matched = null;
            // Matches the argument list against the Input pattern in the closure's captured
            // environment, so the environment passed to Evaluate holds the Input binding.
            matched = MUtils.mmpat(MapSymbols.Variables.Input, args, env);
            return Evaluate(matched, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Only the head of the bound input is matched; any further elements are ignored.
            Sexp test = env.lookupVariable(MapSymbols.Variables.Input).getHead();
            Flowable head;
            // Each matcher starts from this empty frame, so bindings made by a failed attempt
            // never reach a later one.
            Frame cframe = PairFrame.nil;
            if ((head = MatchCall(test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)head.getHead()));
                // Nested from the inside out: BuildTarget gets (Target), BuildInvocation gets
                // (that target, MemberName), and BuildExpression gets (that invocation, the result
                // of EmptyArguments called with no arguments). The Member binding is not read
                // here; the constant MemberName is used instead.
                return env.lookupVariable(MapSymbols.Variables.BuildExpression).apply(env.lookupVariable(MapSymbols.Variables.BuildInvocation).apply(env.lookupVariable(MapSymbols.Variables.BuildTarget).apply(env.lookupVariable(MapSymbols.Variables.Target).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MapSymbols.Constants.MemberName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.EmptyArguments).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }

            if ((head = MatchReference(test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)head.getHead()));
                // BuildMember gets the list (FALSE, BuildType applied to SurfaceType's result,
                // MemberName, ReturnType's result, Modifiers' result).
                return env.lookupVariable(MapSymbols.Variables.BuildMember).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.BuildType).apply(env.lookupVariable(MapSymbols.Variables.SurfaceType).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, MapSymbols.Constants.MemberName.cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.ReturnType).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.Modifiers).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
            }

            if ((head = MatchAny(test, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Frame)head.getHead()));
                return Compound.nil;
            }

            // Reached only when none of the three matchers returns something other than the empty
            // stream.
            return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Ignores the expression and returns the incoming frame unchanged, adding no bindings.
            return cframe;
        }

        public Flowable MatchReference(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // When the expression carries the reference functor, the check returns a compound
            // whose cdr is the argument list; otherwise it returns null and the match fails.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.ReferenceFunctor)) != null)
            {
                return MatchReferenceArguments(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchReferenceArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A reference matches only when its argument list is empty.
            if (exp == Compound.nil)
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.CallFunctor)) != null)
            {
                return MatchCallArguments(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument, which must itself be a receiver.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchReceiver(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchReceiver(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.ReceiverFunctor)) != null)
            {
                return MatchReceiverArguments(((Compound)exp).cdr, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchReceiverArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The receiver needs exactly two arguments. For (receiver x m), Target is bound to x
            // and Member to m.
            if (exp.Length() == 2)
            {
                // addBinding's result is assigned back to cframe so that the second binding is
                // added on top of the first.
                cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Target, ((Flowable)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MapSymbols.Variables.Member, ((Flowable)exp.car)));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }
    }
}
