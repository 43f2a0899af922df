/*
 * Rewrites one call expression by trying six match patterns in a fixed order and building a
 * replacement term from the first one that matches. apply binds the incoming arguments to a
 * pattern variable. Rewrite reads that expression back and tests two call shapes: one whose first
 * argument is a two-part receiver term, and a plain one. Each shape is tried with an
 * eleven-argument list, then a single argument that passes a kind test, then a single argument
 * that passes a constant test. Matchers yield streams of binding frames, and the shared empty
 * stream means no match; when a step yields a stream, matching resumes through
 * GenericInternalFunction callbacks into call, keyed by the label constants and carrying state
 * arrays.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq;

namespace Zenletia.JLCA.Maps {

    public class com_ms_com__Guid_set : ClosureAtom {

        /// <summary>
        /// Resume points for call: the Match/Bind labels continue a receiver call once its receiver
        /// frame exists, and the four Checked labels finish a kind or constant test whose result
        /// was not a single value.
        /// </summary>
        private const int BindArgumentListLabel = 0;
        private const int ReceiverKindCheckedLabel = 1;
        private const int MatchKindArgumentLabel = 2;
        private const int PlainKindCheckedLabel = 3;
        private const int ReceiverConstantCheckedLabel = 4;
        private const int MatchConstantArgumentLabel = 5;
        private const int PlainConstantCheckedLabel = 6;

        public com_ms_com__Guid_set(Environment env) : base(env) {
        }

        private static InternalFunction ConsFunc {
            get { return (InternalFunction)Compound.consFunc; }
        }

        private static Flowable Nil {
            get { return (Flowable)Compound.nil; }
        }

        private static Compound EmptyArguments {
            get { return (Compound)Compound.nil; }
        }

        /// <summary>
        /// Emptiness is tested by reference against the one shared empty stream, so only that
        /// instance counts as no match.
        /// </summary>
        private static bool IsEmpty(Flowable stream) {
            return (object)stream == (object)KStream.theEmptyStream;
        }

        /// <summary>
        /// MUtils.mmpat binds args to the m13096 variable on top of the closure's own environment,
        /// and Rewrite reads it back from the returned environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment bound = MUtils.mmpat(Symbols.xxxx.m13096, args, env);
            return Rewrite(bound, globals);
        }

        /// <summary>
        /// The first pattern that yields a non-empty stream wins, and only the head frame of that
        /// stream is used. Within each call shape the eleven-argument list is tried first. A single
        /// argument that passes the kind test takes the kind branch even if it would also pass the
        /// constant test.
        /// </summary>
        private Flowable Rewrite(Environment env, Globals globals) {
            Sexp call = env.lookupVariable(Symbols.xxxx.m13096).getHead();
            Frame empty = PairFrame.nil;
            Flowable match;

            // Adjoining the match frame lets the builders look up the receiver parts and the bound
            // arguments by their pattern symbols.
            if (!IsEmpty(match = MatchReceiverCall(call, empty, env, globals, BindArgumentListLabel))) {
                env = env.adjoin((Frame)(object)match.getHead());
                return RewriteArgumentList(env, globals);
            }
            // For the plain forms, the result is whatever the closure bound to z113205 in the
            // extended environment returns when called with an empty argument list.
            if (!IsEmpty(match = MatchPlainArgumentList(call, empty))) {
                env = env.adjoin((Frame)(object)match.getHead());
                return env.lookupVariable(Symbols.xxxx.z113205).apply(EmptyArguments, (Flowable)null, globals);
            }
            if (!IsEmpty(match = MatchReceiverCall(call, empty, env, globals, MatchKindArgumentLabel))) {
                env = env.adjoin((Frame)(object)match.getHead());
                return RewriteKindArgument(env, globals);
            }
            if (!IsEmpty(match = MatchPlainSingleArgument(call, empty, env, globals, false, PlainKindCheckedLabel))) {
                env = env.adjoin((Frame)(object)match.getHead());
                return env.lookupVariable(Symbols.xxxx.z113205).apply(EmptyArguments, (Flowable)null, globals);
            }
            if (!IsEmpty(match = MatchReceiverCall(call, empty, env, globals, MatchConstantArgumentLabel))) {
                env = env.adjoin((Frame)(object)match.getHead());
                return RewriteConstantArgument(env, globals);
            }
            if (!IsEmpty(match = MatchPlainSingleArgument(call, empty, env, globals, true, PlainConstantCheckedLabel))) {
                env = env.adjoin((Frame)(object)match.getHead());
                return env.lookupVariable(Symbols.xxxx.z113205).apply(EmptyArguments, (Flowable)null, globals);
            }
            // No pattern matched, so the empty list is returned instead of the empty stream.
            return Compound.nil;
        }

        // Result builders

        private static Flowable RewriteReceiverCall(Environment env, System.Func<Flowable> buildArgumentTerm, Globals globals) {
            // Builds the outer shape shared by all three receiver rewrites: m13202 applied to the
            // wrapped receiver m13158 and a z113123 term. That term wraps an m13124 term holding
            // the constant z113101 followed by the branch-specific argument term. Each
            // cross(ConsFunc, ...) chain conses terms onto a list ending in Nil.
            return env.lookupVariable(Symbols.xxxx.m13202).apply(
                WrapTerm(env, env.lookupVariable(Symbols.xxxx.m13158), globals).cross(ConsFunc,
                    env.lookupVariable(Symbols.xxxx.z113123).apply(
                        env.lookupVariable(Symbols.xxxx.m13124).apply(
                            ConstantTerm(env, (Sexp)Symbols.xxxxx.z113101, globals).cross(ConsFunc,
                                buildArgumentTerm().cross(ConsFunc, Nil)),
                            (Flowable)null, globals).cross(ConsFunc, Nil),
                        (Flowable)null, globals).cross(ConsFunc, Nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Lists all eleven bound arguments in their original order: the first three are wrapped
        /// plainly and the remaining eight go through QualifiedTerm.
        /// </summary>
        private static Flowable RewriteArgumentList(Environment env, Globals globals) {
            return RewriteReceiverCall(env, () => env.lookupVariable(Symbols.xxxx.m13126).apply(
                WrapTerm(env, env.lookupVariable(Symbols.xxxx.z113109), globals).cross(ConsFunc,
                WrapTerm(env, env.lookupVariable(Symbols.xxxx.m13110), globals).cross(ConsFunc,
                WrapTerm(env, env.lookupVariable(Symbols.xxxx.z113111), globals).cross(ConsFunc,
                QualifiedTerm(env, env.lookupVariable(Symbols.xxxx.m13112), globals).cross(ConsFunc,
                QualifiedTerm(env, env.lookupVariable(Symbols.xxxx.z113113), globals).cross(ConsFunc,
                QualifiedTerm(env, env.lookupVariable(Symbols.xxxx.m13114), globals).cross(ConsFunc,
                QualifiedTerm(env, env.lookupVariable(Symbols.xxxx.z113115), globals).cross(ConsFunc,
                QualifiedTerm(env, env.lookupVariable(Symbols.xxxx.m13116), globals).cross(ConsFunc,
                QualifiedTerm(env, env.lookupVariable(Symbols.xxxx.z113117), globals).cross(ConsFunc,
                QualifiedTerm(env, env.lookupVariable(Symbols.xxxx.m13118), globals).cross(ConsFunc,
                QualifiedTerm(env, env.lookupVariable(Symbols.xxxx.z113119), globals).cross(ConsFunc, Nil))))))))))),
                (Flowable)null, globals), globals);
        }

        /// <summary>
        /// The single argument m13132 is placed third in a z113215 term. It follows two
        /// CallWithMarker results built from m13216, one with z113217 and one with m13218.
        /// </summary>
        private static Flowable RewriteKindArgument(Environment env, Globals globals) {
            return RewriteReceiverCall(env, () => env.lookupVariable(Symbols.xxxx.m13126).apply(
                env.lookupVariable(Symbols.xxxx.z113215).apply(
                    CallWithMarker(env.lookupVariable(Symbols.xxxx.m13216), env.lookupVariable(Symbols.xxxx.z113217), globals).cross(ConsFunc,
                    CallWithMarker(env.lookupVariable(Symbols.xxxx.m13216), env.lookupVariable(Symbols.xxxx.m13218), globals).cross(ConsFunc,
                    WrapTerm(env, env.lookupVariable(Symbols.xxxx.m13132), globals).cross(ConsFunc, Nil))),
                    (Flowable)null, globals).cross(ConsFunc, Nil),
                (Flowable)null, globals), globals);
        }

        /// <summary>
        /// The constant case passes only the wrapped single argument to m13126, as a one-element
        /// list.
        /// </summary>
        private static Flowable RewriteConstantArgument(Environment env, Globals globals) {
            return RewriteReceiverCall(env, () => env.lookupVariable(Symbols.xxxx.m13126).apply(
                WrapTerm(env, env.lookupVariable(Symbols.xxxx.m13132), globals).cross(ConsFunc, Nil),
                (Flowable)null, globals), globals);
        }

        /// <summary>
        /// Applies the z113129 closure to a one-element list holding value.
        /// </summary>
        private static Flowable WrapTerm(Environment env, Flowable value, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.z113129).apply(value.cross(ConsFunc, Nil), (Flowable)null, globals);
        }

        private static Flowable ConstantTerm(Environment env, Sexp constant, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.m13100).apply(constant.cross(ConsFunc, Nil), (Flowable)null, globals);
        }

        /// <summary>
        /// Produces z113127 applied to a pair: the constant z113131 term, then the wrapped value.
        /// </summary>
        private static Flowable QualifiedTerm(Environment env, Flowable value, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.z113127).apply(
                ConstantTerm(env, (Sexp)Symbols.xxxxx.z113131, globals).cross(ConsFunc,
                    WrapTerm(env, value, globals).cross(ConsFunc, Nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Calls function with no arguments and passes a two-element list to combiner: that result,
        /// then the constant m392.
        /// </summary>
        private static Flowable CallWithMarker(Flowable combiner, Flowable function, Globals globals) {
            return combiner.apply(
                function.apply(EmptyArguments, (Flowable)null, globals).cross(ConsFunc,
                    ((Sexp)Symbols.xxxxx.m392).cross(ConsFunc, Nil)),
                (Flowable)null, globals);
        }

        // Argument checks

        private static Flowable TestArgumentKind(Environment env, Globals globals) {
            // Applies z113133 to the bound single argument m13132 and a CallWithMarker built from
            // m13134 and z113135. CheckArgument treats any result other than Globals.FALSE as a
            // pass.
            return env.lookupVariable(Symbols.xxxx.z113133).apply(
                env.lookupVariable(Symbols.xxxx.m13132).cross(ConsFunc,
                    CallWithMarker(env.lookupVariable(Symbols.xxxx.m13134), env.lookupVariable(Symbols.xxxx.z113135), globals).cross(ConsFunc, Nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Uses the same test closure as TestArgumentKind, but the second operand is m13142 applied
        /// to the constant z12455.
        /// </summary>
        private static Flowable TestArgumentConstant(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.xxxx.z113133).apply(
                env.lookupVariable(Symbols.xxxx.m13132).cross(ConsFunc,
                    env.lookupVariable(Symbols.xxxx.m13142).apply(((Sexp)Symbols.xxxxx.z12455).cross(ConsFunc, Nil), (Flowable)null, globals).cross(ConsFunc, Nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Runs the chosen test in an environment extended with the candidate frame, and returns
        /// that frame when the test passes. An empty test stream fails outright. A single-element
        /// stream is compared by reference to Globals.FALSE. Any other stream is flatmapped, so
        /// each element reaches call under resumeLabel, which yields the saved frame for every
        /// non-FALSE element.
        /// </summary>
        private Flowable CheckArgument(Flowable matchResult, Environment env, Globals globals, bool expectConstant, int resumeLabel) {
            if (IsEmpty(matchResult))
                return KStream.theEmptyStream;
            Environment extended = env.adjoin((Frame)(object)matchResult);
            Flowable test = expectConstant ? TestArgumentConstant(extended, globals) : TestArgumentKind(extended, globals);
            if (IsEmpty(test))
                return KStream.theEmptyStream;
            if (test.isSingletonStream()) {
                if ((object)test != (object)Globals.FALSE)
                    return matchResult;
                return KStream.theEmptyStream;
            }
            return test.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, resumeLabel, new object[] { matchResult }));
        }

        // Pattern matching

        private static Compound MatchFunctor(Sexp exp, Sexp functor) {
            // A null from the helper means exp does not have this functor; otherwise the functor
            // is dropped and its argument list is returned.
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, functor);
            if ((object)matched == null)
                return null;
            return ((Compound)(object)matched).cdr;
        }

        /// <summary>
        /// The first argument must be a receiver term. The remaining arguments, env and globals go
        /// into the state array, and the continuation chosen by the label matches them against the
        /// receiver frame.
        /// </summary>
        private Flowable MatchReceiverCall(Sexp call, Frame frame, Environment env, Globals globals, int continuation) {
            Compound arguments = MatchFunctor(call, (Sexp)Symbols.xxxx.m13122);
            // A call with no arguments has no receiver and cannot match.
            if ((object)arguments == null || (object)arguments == (object)Compound.nil)
                return KStream.theEmptyStream;
            Flowable receiver = BindReceiver(arguments.car, frame);
            return receiver.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, continuation, new object[] { arguments.cdr, env, globals }));
        }

        /// <summary>
        /// Accepts only a z113161 term with exactly two parts, binding the first to m13158 and the
        /// second to m13108. The extended frame is returned directly as the match result.
        /// </summary>
        private static Flowable BindReceiver(Sexp exp, Frame frame) {
            Compound parts = MatchFunctor(exp, (Sexp)Symbols.xxxx.z113161);
            if ((object)parts == null || parts.Length() != 2)
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(Symbols.xxxx.m13158, (Flowable)parts.car));
            parts = parts.cdr;
            frame = frame.addBinding(new Binding(Symbols.xxxx.m13108, (Flowable)parts.car));
            return frame;
        }

        /// <summary>
        /// Plain calls have no receiver, so all of their arguments go to BindArgumentList.
        /// </summary>
        private static Flowable MatchPlainArgumentList(Sexp call, Frame frame) {
            Compound arguments = MatchFunctor(call, (Sexp)Symbols.xxxx.z113167);
            if ((object)arguments == null)
                return KStream.theEmptyStream;
            return BindArgumentList(arguments, frame);
        }

        private Flowable MatchPlainSingleArgument(Sexp call, Frame frame, Environment env, Globals globals, bool expectConstant, int resumeLabel) {
            Compound arguments = MatchFunctor(call, (Sexp)Symbols.xxxx.z113167);
            if ((object)arguments == null)
                return KStream.theEmptyStream;
            return MatchSingleArgument(arguments, frame, env, globals, expectConstant, resumeLabel);
        }

        /// <summary>
        /// Binds positions one through eleven to z113109 through z113119 in order. For example, a
        /// ten-argument list returns the empty stream before any binding is made.
        /// </summary>
        private static Flowable BindArgumentList(Compound arguments, Frame frame) {
            if (arguments.Length() != 11)
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(Symbols.xxxx.z113109, (Flowable)arguments.car));
            arguments = arguments.cdr;
            frame = frame.addBinding(new Binding(Symbols.xxxx.m13110, (Flowable)arguments.car));
            arguments = arguments.cdr;
            frame = frame.addBinding(new Binding(Symbols.xxxx.z113111, (Flowable)arguments.car));
            arguments = arguments.cdr;
            frame = frame.addBinding(new Binding(Symbols.xxxx.m13112, (Flowable)arguments.car));
            arguments = arguments.cdr;
            frame = frame.addBinding(new Binding(Symbols.xxxx.z113113, (Flowable)arguments.car));
            arguments = arguments.cdr;
            frame = frame.addBinding(new Binding(Symbols.xxxx.m13114, (Flowable)arguments.car));
            arguments = arguments.cdr;
            frame = frame.addBinding(new Binding(Symbols.xxxx.z113115, (Flowable)arguments.car));
            arguments = arguments.cdr;
            frame = frame.addBinding(new Binding(Symbols.xxxx.m13116, (Flowable)arguments.car));
            arguments = arguments.cdr;
            frame = frame.addBinding(new Binding(Symbols.xxxx.z113117, (Flowable)arguments.car));
            arguments = arguments.cdr;
            frame = frame.addBinding(new Binding(Symbols.xxxx.m13118, (Flowable)arguments.car));
            arguments = arguments.cdr;
            frame = frame.addBinding(new Binding(Symbols.xxxx.z113119, (Flowable)arguments.car));
            return frame;
        }

        /// <summary>
        /// Requires exactly one argument: a nil list or a non-nil tail fails before any test runs.
        /// The argument is bound to m13132, which the tests and builders read.
        /// </summary>
        private Flowable MatchSingleArgument(Compound arguments, Frame frame, Environment env, Globals globals, bool expectConstant, int resumeLabel) {
            if ((object)arguments == (object)Compound.nil || (object)arguments.cdr != (object)Compound.nil)
                return KStream.theEmptyStream;
            Frame bound = frame.addBinding(new Binding(Symbols.xxxx.m13132, (Flowable)arguments.car));
            return CheckArgument(bound, env, globals, expectConstant, resumeLabel);
        }

        /// <summary>
        /// Flatmap continuation entry: arg is a receiver frame for the three matching labels, and
        /// one element of a test stream for the four checked labels. The receiver matching labels
        /// pass their own Receiver...CheckedLabel, so a test that is not a single value also
        /// resumes here.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            switch (label) {
            case BindArgumentListLabel:
                return BindArgumentList((Compound)state[0], (Frame)(object)arg);
            case MatchKindArgumentLabel:
                return MatchSingleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2], false, ReceiverKindCheckedLabel);
            case MatchConstantArgumentLabel:
                return MatchSingleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2], true, ReceiverConstantCheckedLabel);
            case ReceiverKindCheckedLabel:
            case PlainKindCheckedLabel:
            case ReceiverConstantCheckedLabel:
            case PlainConstantCheckedLabel:
                // state[0] is the candidate frame saved by CheckArgument, returned once for each
                // test element that is not FALSE.
                if ((object)arg != (object)Globals.FALSE)
                    return (Flowable)state[0];
                return KStream.theEmptyStream;
            }
            return null;
        }
    }
}
