/*
 * A closure that matches its argument's head against three patterns in turn and builds its result
 * by applying functions looked up in the environment. apply binds the arguments, and Evaluate then
 * tries MatchFunctorCall, MatchAlternativeCall and MatchAny in that order. Each matcher returns
 * either a Frame of bindings or KStream.theEmptyStream. The functor-call path binds its remaining
 * argument later: flatmap runs a GenericInternalFunction that calls back into call with
 * BindSingleArgumentLabel and a state array holding the rest of the list, the environment and the
 * globals.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{
    public class com_ms_directX_IDirectDrawPalette_InternalSetObject : ClosureAtom
    {
        /// <summary>
        /// Label that call dispatches on, so it must equal the value MatchCallArguments passes to
        /// GenericInternalFunction.
        /// </summary>
        private const int BindSingleArgumentLabel = 0;

        /// <summary>
        /// Terminator for the argument lists built below with chains of cross(Cons, ...).
        /// </summary>
        private static Flowable Nil => (Flowable)Compound.nil;

        private static InternalFunction Cons => (InternalFunction)Compound.consFunc;

        public com_ms_directX_IDirectDrawPalette_InternalSetObject(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Binds the incoming arguments against the pattern named by Symbols.m60892, giving the
            // environment Evaluate reads its target from.
            Environment bindings = MUtils.mmpat(Symbols.m60892, args, env);
            return Evaluate(bindings, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched; the rest of the value is ignored.
            Sexp target = env.lookupVariable(Symbols.m60892).getHead();
            Flowable match;
            Frame emptyFrame = PairFrame.nil;

            // Order matters: the first branch whose matcher yields a non-empty stream wins, and
            // only the head frame of that stream is used.
            if ((match = MatchFunctorCall(target, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the matched frame makes the bindings from BindTargetPair and
                // BindSingleArgument (Symbols.m60904, z160905, z160957) visible to the lookups
                // below.
                env = env.adjoin((Frame)(object)match.getHead());

                // The first part uses the value bound to Symbols.m60904, and the second part uses
                // the value bound to Symbols.z160957.
                var firstPart = env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.m60904).cross(Cons, Nil), (Flowable)null, globals);
                var firstResult = env.lookupVariable(Symbols.z160915).apply(firstPart.cross(Cons, ((Sexp)Constants.z126015).cross(Cons, Nil)), (Flowable)null, globals);
                var secondPart = env.lookupVariable(Symbols.m60916).apply(env.lookupVariable(Symbols.z160957).cross(Cons, Nil), (Flowable)null, globals);
                var secondResult = env.lookupVariable(Symbols.z160917).apply(secondPart.cross(Cons, Nil), (Flowable)null, globals);

                // The two computed parts are passed as a two-element list, in the order
                // firstResult then secondResult.
                return env.lookupVariable(Symbols.m60914).apply(firstResult.cross(Cons, secondResult.cross(Cons, Nil)), (Flowable)null, globals);
            }
            else if ((match = MatchAlternativeCall(target, emptyFrame, env, globals)) != KStream.theEmptyStream)
            {
                // The frame from BindAlternativeArgument holds only Symbols.z160957.
                env = env.adjoin((Frame)(object)match.getHead());

                var head = env.lookupVariable(Symbols.z160923).apply((Compound)Compound.nil, (Flowable)null, globals);
                var wrappedHead = env.lookupVariable(Symbols.m60922).apply(head.cross(Cons, Nil), (Flowable)null, globals);
                var prefix = env.lookupVariable(Symbols.m60944).apply((Compound)Compound.nil, (Flowable)null, globals);
                // Pairs a compound headed by Symbols.m60946 with the bound argument through
                // MUtils.theexecuting, and passes the result as a one-element list.
                var argument = env.lookupVariable(Symbols.z160945).apply(
                    MUtils.theexecuting(new Compound((Sexp)Symbols.m60946, (Compound)Compound.nil), env.lookupVariable(Symbols.z160957)).cross(Cons, Nil),
                    (Flowable)null, globals);
                var firstLiteral = env.lookupVariable(Symbols.m60896).apply(((Sexp)Constants.m4976).cross(Cons, Nil), (Flowable)null, globals);
                var body = env.lookupVariable(Symbols.z160943).apply(prefix.cross(Cons, argument.cross(Cons, firstLiteral.cross(Cons, Nil))), (Flowable)null, globals);
                var wrappedBody = env.lookupVariable(Symbols.m60924).apply(body.cross(Cons, Nil), (Flowable)null, globals);
                var secondLiteral = env.lookupVariable(Symbols.m60896).apply(((Sexp)Constants.m7352).cross(Cons, Nil), (Flowable)null, globals);

                // Builds a five-element argument list: Globals.TRUE, wrappedHead,
                // Constants.z126015, wrappedBody and secondLiteral.
                return env.lookupVariable(Symbols.z160921).apply(
                    ((Sexp)Globals.TRUE).cross(Cons, wrappedHead.cross(Cons, ((Sexp)Constants.z126015).cross(Cons, wrappedBody.cross(Cons, secondLiteral.cross(Cons, Nil))))),
                    (Flowable)null, globals);
            }
            else if ((match = MatchAny(target, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // Reached only when neither call pattern matched; the returned value is Nil.
                env.adjoin((Frame)(object)match.getHead());
                return Nil;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Accepts any expression and hands back the incoming frame without adding bindings.
        /// </summary>
        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        public Flowable MatchAlternativeCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when the expression does not have the expected
            // functor; otherwise its cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m60920)) != null)
                return BindAlternativeArgument(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindAlternativeArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one argument. Both an empty list and a list of two or more produce
            // the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.z160957, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.z160911)) != null)
                return MatchCallArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Matches the first argument as a nested call, which may yield several frames.
                Flowable targetMatches = MatchCallTarget(exp.car, cframe, env, globals);
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // flatmap applies BindSingleArgument to each frame from the target match with the
                // remaining arguments, so the whole match succeeds only when exactly one argument
                // follows the target.
                return targetMatches.flatmap(new GenericInternalFunction(this, BindSingleArgumentLabel, state));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Takes the same one-element check as BindAlternativeArgument, but extends a frame that
        /// already holds the target bindings.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.z160957, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m60908)) != null)
                return BindTargetPair(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindTargetPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly two elements. For a list (a b), Symbols.m60904 is bound to a and
            // Symbols.z160905 to b; any other length gives the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(Symbols.m60904, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.z160905, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Callback entry for GenericInternalFunction; it unpacks the state array in the order
        /// MatchCallArguments filled it. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            if (label == BindSingleArgumentLabel)
                result = BindSingleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
            return result;
        }
    }
}
