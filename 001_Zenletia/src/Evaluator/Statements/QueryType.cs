/*
 * Registers a statement type keyed on the IfMarker symbol and fills its environment with helper
 * bindings. Install declares the VjStatement type and binds the given functor to a new QueryType,
 * whose constructor also binds VjStatement to the same instance. execbody then defines the
 * continue-label builtins, then the embedded-comment bindings, then two more closures. The
 * embedded-comment value comes from EvaluateQuery, which tests the head of IfMarker against a
 * fixed chain of marker matchers and returns a nested Segment template for the first match. match
 * separately splits a statement list into an expression, a true statement and a trailing optional
 * segment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.Statements {
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex;
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
    public class QueryType : TypeConstructor {
        /// <summary>
        /// The type is declared before the constructor runs, and the constructor itself binds
        /// VjStatement, so the stream returned here is only the one from binding functor.
        /// </summary>
        public static Flowable Install(SymbolAtom functor, Environment env, Globals globals) {
            env.declareType(StatementSymbols.VjStatement);
            return env.defineVariable(functor, new QueryType(env, globals));
        }

        /// <summary>
        /// Order matters: DefineRuleSet looks up variables and calls EvaluateQuery, so the builtins
        /// go in first, and each definition's stream is forced in full before the next step.
        /// </summary>
        public override void execbody(Environment env, Globals globals) {
            DefineBuiltins(env, globals).forceAllSolutions();
            DefineRuleSet(env, globals).forceAllSolutions();
            // The integer given to each DispatchClosure differs per binding in this class: 0 for
            // GetContinueLabel, 1 and 2 for the embedded-comment setter and getter, 3 here.
            env.defineVariable(StatementSymbols.TranslateIfBlocks, new DispatchClosure(3, env, globals));
            env.defineVariable(StatementSymbols.TransAtom, new ProgramClosure(0, env, globals));
        }

        /// <summary>
        /// DollarEmbeddedComments and Segment must already be bound in env, because the first
        /// definition looks them up at once.
        /// </summary>
        public Flowable DefineRuleSet(Environment env, Globals globals) {
            // EmbeddedComments gets the result of applying the DollarEmbeddedComments procedure to
            // the EvaluateQuery template, crossed with appendFunc and the empty list, so its value
            // is fixed when execbody runs.
            env.defineVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.DollarEmbeddedComments).apply(EvaluateQuery(env, globals).cross(Compound.appendFunc, Compound.nil), null, globals)).forceAllSolutions();
            // The setter is bound only after EmbeddedComments exists, and the getter last; the
            // getter's definition stream is returned unforced for the caller to drive.
            env.defineVariable(StatementSymbols.SetEmbeddedComments, new DispatchClosure(1, env, globals)).forceAllSolutions();
            return env.defineVariable(StatementSymbols.GetEmbeddedComments, new DispatchClosure(2, env, globals));
        }

        /// <summary>
        /// Returns a nested Segment list whose depth depends on which marker matches the head of
        /// IfMarker; if no matcher accepts it, the result is Globals.FALSE.
        /// </summary>
        public Flowable EvaluateQuery(Environment env, Globals globals) {
            // Every matcher is tried against this one head with an empty starting frame, so only
            // the order of the else-if chain decides the outcome.
            Sexp head = StatementSymbols.IfMarker.getHead();
            Flowable stream = null;
            // The assignment inside the condition keeps the matched stream so its first frame can
            // be adjoined in the branch body.
            if ((stream = MatchPrimaryForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the matched frame puts its bindings in scope for the Segment lookups
                // that follow.
                env = env.adjoin((Frame)stream.getHead());
                // This template is a list of two segments, each built as Segment applied to the
                // empty list: Segment((Segment(nil) Segment(nil))). The number of nested
                // Segment(nil) entries sets the arity. Try, Class, Interface, Method and Label
                // markers give one entry. Catch, If and Do give three. The other markers give
                // two.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((stream = MatchConjunctionForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                // Try marker: one Segment(nil) entry, giving Segment((Segment(nil))).
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            } else if ((stream = MatchSimpleForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                // Catch marker: three Segment(nil) entries chained with consFunc before the outer
                // Segment is applied.
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
            } else if ((stream = MatchNegationForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((stream = MatchPatternForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((stream = MatchCheckForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
            } else if ((stream = MatchDefaultForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
            } else if ((stream = MatchTypedForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((stream = MatchAssertForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            } else if ((stream = MatchRuleForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                // Case marker: Segment is applied straight to the empty list, with no nested
                // entries.
                return env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
            } else if ((stream = MatchLispValueForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            } else if ((stream = MatchOrForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            } else if ((stream = MatchAndForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            } else if ((stream = MatchNotForm(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            } else if ((stream = AcceptAny(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)stream.getHead());
                return env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
            } else return Globals.FALSE;
        }

        /// <summary>
        /// Returns the incoming frame unchanged whatever the expression.
        /// </summary>
        public Flowable AcceptAny(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

        /// <summary>
        /// Accepts the label marker itself or a typed expression wrapping it; anything else yields
        /// the empty stream.
        /// </summary>
        public Flowable MatchNotForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            // Two tests in a row: a plain equal match passes at once; otherwise the expression
            // must be typed and its inner expression must equal the marker. For example, a typed
            // wrapper around the marker passes, while a typed wrapper around another symbol fails.
            if (!expr.equalp(StatementSymbols.LabelStatementMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.LabelStatementMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test as MatchNotForm, against MethodDeclMarker; no bindings are added on
        /// success.
        /// </summary>
        public Flowable MatchAndForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.MethodDeclMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.MethodDeclMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against InterfaceDeclMarker.
        /// </summary>
        public Flowable MatchOrForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.InterfaceDeclMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.InterfaceDeclMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against ClassDeclMarker.
        /// </summary>
        public Flowable MatchLispValueForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.ClassDeclMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.ClassDeclMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against CaseMarker.
        /// </summary>
        public Flowable MatchRuleForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.CaseMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.CaseMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against SwitchMarker.
        /// </summary>
        public Flowable MatchAssertForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.SwitchMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.SwitchMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against ForMarker.
        /// </summary>
        public Flowable MatchTypedForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.ForMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.ForMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against DoMarker.
        /// </summary>
        public Flowable MatchDefaultForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.DoMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.DoMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against IfMarker.
        /// </summary>
        public Flowable MatchCheckForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.IfMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.IfMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against SynchronizedBlockMarker.
        /// </summary>
        public Flowable MatchPatternForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.SynchronizedBlockMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.SynchronizedBlockMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against FinallyMarker.
        /// </summary>
        public Flowable MatchNegationForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.FinallyMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.FinallyMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against CatchMarker.
        /// </summary>
        public Flowable MatchSimpleForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.CatchMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.CatchMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against TryMarker.
        /// </summary>
        public Flowable MatchConjunctionForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.TryMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.TryMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Same two-step test, against WhileMarker, the first matcher EvaluateQuery tries.
        /// </summary>
        public Flowable MatchPrimaryForm(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(StatementSymbols.WhileMarker)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.WhileMarker)) return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable DefineBuiltins(Environment env, Globals globals) {
            // ContinueLabelName is bound to the shared primitive value and forced before the
            // getter closure is defined.
            env.defineVariable(StatementSymbols.ContinueLabelName, PrimitiveProcedures.ContinueLabelValue).forceAllSolutions();
            return env.defineVariable(StatementSymbols.GetContinueLabel, new DispatchClosure(0, env, globals));
        }

        /// <summary>
        /// Needs at least two elements, or it returns the empty stream. For (c t e1 e2) it binds
        /// Expression to c, TrueStatement to t and FalseStatementOpt to a segment over (e1 e2); for
        /// (c t) the segment covers the empty list.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // ReferenceEquals against Compound.nil detects the end of the list, so the list's end
            // must be that shared nil instance.
            if (!ReferenceEquals(exp, Compound.nil)) {
                cframe = cframe.addBinding(new Binding(StatementSymbols.Expression, exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            if (!ReferenceEquals(exp, Compound.nil)) {
                cframe = cframe.addBinding(new Binding(StatementSymbols.TrueStatement, exp.car));
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            // exp now points past the first two elements and is passed as both arguments.
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The segment spans from exp to Compound.nil, so it takes the whole remaining tail, even
        /// when that tail is empty; the value of the assignment is the extended frame that is
        /// returned.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(StatementSymbols.FalseStatementOpt, new SegmentAtom(exp, Compound.nil)));

        /// <summary>
        /// The base type is keyed on IfMarker, and the fields are set before the instance is bound,
        /// so the bound object is fully set up.
        /// </summary>
        public QueryType(Environment e, Globals g) : base(StatementSymbols.IfMarker) {
            env = e;
            globals = g;
            type = StatementSymbols.VjStatement;
            // Binds VjStatement to this instance in the given environment as a side effect of
            // construction, so every new QueryType rebinds that name.
            e.defineVariable(StatementSymbols.VjStatement, this);
        }
    }
}
