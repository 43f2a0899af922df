/*
 * Matches a method declaration form whose name is the finalize method name and rewrites it into a
 * new declaration form, and supplies the condition and query steps used around that rewrite. The
 * matching methods take a nested list apart element by element, adding bindings to a Frame and
 * returning either that frame or the empty stream when a shape does not fit. Later elements are
 * handled by numbered continuations built with GenericInternalFunction, so one matcher hands its
 * frames to the next through flatmap. EvaluateAssertion runs the match on the current Result
 * value, adjoins the first matching frame to the environment and overwrites Result with the
 * rebuilt form. The other entry points read and write shared environment variables such as
 * MainModuleName, CurrentClassName and Params, and force solutions eagerly where a call's effect
 * must happen before later steps.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
    public partial class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Guards a condition result: a symbolic value cannot be decided and raises
        /// UnknownErrorException. When the condition is exactly Globals.FALSE, the alternative is
        /// tried: StringEquals is applied to the list (NewName FinalizeName), and its solutions are
        /// passed through flatmap to the continuation numbered 46. Any other non-symbolic value is
        /// returned as it is, and the comparison does not run in that case.
        /// </summary>
        public Flowable EvaluateWhenFalse(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
            {
                Flowable matches =
                    (env.lookupVariable(TranslationSymbols.StringEquals))
                    .apply((env.lookupVariable(TranslationSymbols.NewName))
                           .cross(Compound.consFunc,
                                  (SharedAtoms.FinalizeName)
                                  .cross(Compound.consFunc, Compound.nil)),
                           null,
                           globals);
                // The continuation is built from this closure, the numeric id 46 and an argument
                // array holding env, then globals; it receives the frames produced by the string
                // comparison.
                RuleClosure c = this; int m = 46; object[] a = new object[] {
                    env, globals
                };
                return matches.flatmap((InternalFunction)new GenericInternalFunction(c, m, a));
            }
            else
                return arg;
        }

        /// <summary>
        /// Applies the same symbolic check as EvaluateWhenFalse but tries no alternative.
        /// Globals.FALSE is returned unchanged and any other constant is passed through, so the
        /// caller gets the condition value itself once it is known to be constant.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
                return Globals.FALSE;
            else
                return arg;
        }

        public Flowable EvaluateAssertion(Environment env, Globals globals)
        {
            // Only the head of the Result stream is examined; any later solutions are not looked
            // at.
            Sexp expr = env.lookupVariable(TranslationSymbols.Result).getHead();
            Flowable cframe__1 = null;
            Frame cframe = PairFrame.nil;
            // The match starts from the empty frame PairFrame.nil. A non-empty stream means the
            // whole declaration shape fitted, and only its first frame is used below.
            if ((cframe__1 = MatchHeadFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
            {
                // Adjoining the frame makes the bindings collected during matching visible to the
                // lookups below, such as Content, which the matchers in this class bind.
                env = env.adjoin((Frame)(object)cframe__1.getHead());
                // Result becomes a MethodMarker form of four parts: a name, an empty ArgsMarker
                // form, a SeqMarker body, and an EmbeddedCommentsMarker form built from Segment
                // applied to no arguments. The name is StringAppend of TildeString and the
                // RenameIfNeeded result. RenameIfNeeded gets four arguments: GetRightSide of
                // CurrentClassName, ConstructorName, CurrentClassName joined with Dot and that
                // same right side, and Zero. The body uses appendFunc rather than consFunc, so the
                // list that ReplaceBaseFinalizeCall returns for Content is spliced in as the
                // SeqMarker elements instead of being nested as one element.
                return env.setVariable(TranslationSymbols.Result,
                                       (env.lookupVariable(TranslationSymbols.MethodMarker))
                                       .apply((env.lookupVariable(TranslationSymbols.StringAppend))
                                              .apply((SharedAtoms.TildeString)
                                                     .cross(Compound.consFunc,
                                                            (env.lookupVariable(TranslationSymbols.RenameIfNeeded))
                                                            .apply((env.lookupVariable(TranslationSymbols.GetRightSide))
                                                                   .apply((env.lookupVariable(TranslationSymbols.CurrentClassName))
                                                                          .cross(Compound.consFunc,
                                                                                 Compound.nil),
                                                                          null,
                                                                          globals)
                                                                   .cross(Compound.consFunc,
                                                                          (env.lookupVariable(TranslationSymbols.ConstructorName))
                                                                          .cross(Compound.consFunc,
                                                                                 (env.lookupVariable(TranslationSymbols.StringAppend))
                                                                                 .apply((env.lookupVariable(TranslationSymbols.CurrentClassName))
                                                                                        .cross(Compound.consFunc,
                                                                                               (SharedAtoms.Dot)
                                                                                               .cross(Compound.consFunc,
                                                                                                      (env.lookupVariable(TranslationSymbols.GetRightSide))
                                                                                                      .apply((env.lookupVariable(TranslationSymbols.CurrentClassName))
                                                                                                             .cross(Compound.consFunc,
                                                                                                                    Compound.nil),
                                                                                                             null,
                                                                                                             globals)
                                                                                                      .cross(Compound.consFunc,
                                                                                                             Compound.nil))),
                                                                                        null,
                                                                                        globals)
                                                                                 .cross(Compound.consFunc,
                                                                                        (SharedAtoms.Zero)
                                                                                        .cross(Compound.consFunc,
                                                                                               Compound.nil)))),
                                                                   null,
                                                                   globals)
                                                            .cross(Compound.consFunc,
                                                                   Compound.nil)),
                                              null,
                                              globals)
                                       .cross(Compound.consFunc,
                                              (env.lookupVariable(TranslationSymbols.ArgsMarker))
                                              .apply(Compound.nil,
                                                     null,
                                                     globals)
                                              .cross(Compound.consFunc,
                                                     (env.lookupVariable(TranslationSymbols.SeqMarker))
                                                     .apply((env.lookupVariable(TranslationSymbols.ReplaceBaseFinalizeCall))
                                                            .apply((env.lookupVariable(TranslationSymbols.Content))
                                                                   .cross(Compound.consFunc,
                                                                          Compound.nil),
                                                                   null,
                                                                   globals)
                                                            .cross(Compound.appendFunc,
                                                                   Compound.nil),
                                                            null,
                                                            globals)
                                                     .cross(Compound.consFunc,
                                                            (env.lookupVariable(TranslationSymbols.EmbeddedCommentsMarker))
                                                            .apply((env.lookupVariable(TranslationSymbols.Segment))
                                                                   .apply(Compound.nil,
                                                                          null,
                                                                          globals)
                                                                   .cross(Compound.consFunc,
                                                                          Compound.nil),
                                                                   null,
                                                                   globals)
                                                            .cross(Compound.consFunc,
                                                                   Compound.nil)))),
                                       null,
                                       globals));
            }
            else if ((cframe__1 = ReturnFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                // In the fallback branch, ReturnFrame accepts any expression and hands back the
                // frame it was given. An expression that is not a finalize declaration therefore
                // yields Compound.nil here; Globals.FALSE is reached only if that frame compares
                // equal to the empty stream.
                env = env.adjoin((Frame)(object)cframe__1.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Acts as a catch-all pattern: it ignores expr and succeeds with the given frame
        /// unchanged, adding no bindings.
        /// </summary>
        public Flowable ReturnFrame(Sexp expr,
                                    Frame cframe,
                                    Environment env,
                                    Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Opens the match of the declaration shape. wfeFunctorCheckExpression is asked whether exp
        /// is headed by MethodMarker; on a non-null result, its cdr, the list after the functor,
        /// goes to MatchBindingFrame. A null result gives the empty stream, meaning no match.
        /// </summary>
        public Flowable MatchHeadFrame(Sexp exp,
                                       Frame cframe,
                                       Environment env,
                                       Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                                                           TranslationSymbols.MethodMarker)) != null)
                return (MatchBindingFrame((exp as Compound).cdr,
                                          cframe,
                                          env,
                                          globals));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Walks the argument list of the MethodMarker form in a fixed order. The first element
        /// must be equalp to FinalizeMethodName, the second is bound to Rtype whatever it is, and
        /// the third must be an ArgsMarker form with no arguments. For a list (FinalizeMethodName R
        /// (ArgsMarker) S1 S2), Rtype is bound to R, the empty argument form is checked, and (S1
        /// S2) is passed on to continuation 45. A list shorter than three elements, or any
        /// mismatch, gives the empty stream.
        /// </summary>
        public Flowable MatchBindingFrame(Compound exp,
                                          Frame cframe,
                                          Environment env,
                                          Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(SharedAtoms.FinalizeMethodName))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                // Rtype takes the element as it stands, with no shape check. It is cast to
                // Flowable so it can be stored in the Binding, and the extended frame replaces
                // cframe for the later steps.
                cframe =
                    cframe.addBinding(new Binding(TranslationSymbols.Rtype,
                                                  (Flowable)(exp.car)));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (exp != Compound.nil)
            {
                // MatchSegmentEnd checks the third element. The tail after it, env and globals are
                // packed for continuation 45, which receives the frames that check produces.
                Flowable ends = MatchSegmentEnd(exp.car, cframe, env, globals);
                RuleClosure c = this; int m= 45; object[] a = new object[] {
                    exp.cdr, env, globals
                };
                return ends.flatmap((InternalFunction)new GenericInternalFunction(c, m, a));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Handles one element of a remaining list. The head must be a SeqMarker form, whose
        /// elements become the Content binding, and the tail after it is handed to continuation 44
        /// through flatmap. An empty list gives the empty stream, so at least one element is
        /// required; for ((SeqMarker a b) X), Content is bound to the segment (a b) and (X) is
        /// passed on.
        /// </summary>
        public Flowable BuildSegmentFlow(Compound exp,
                                         Frame cframe,
                                         Environment env,
                                         Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable segments = MatchSegmentFrame(exp.car, cframe, env, globals);
                RuleClosure c = this; int m = 44; object[] a = new object[] {
                    exp.cdr, env, globals
                };
                return segments.flatmap((InternalFunction)new GenericInternalFunction(c, m, a));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Always succeeds: the whole list, including an empty one, is captured as a SegmentAtom
        /// and bound to Modifiers through AddSegmentBinding.
        /// </summary>
        public Flowable MatchSegmentAll(Compound exp,
                                        Frame cframe,
                                        Environment env,
                                        Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps exp in a SegmentAtom with a nil second part and binds it to Modifiers, then
        /// returns the extended frame as a single-solution result.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp,
                                          Compound iseg,
                                          Frame cframe,
                                          Environment env,
                                          Globals globals)
        {
            cframe =
                cframe.addBinding(new Binding(TranslationSymbols.Modifiers,
                                              new SegmentAtom(exp,
                                                              Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Accepts only a form headed by SeqMarker. Its elements after the functor, however many
        /// there are, are bound as one segment to Content; anything else gives the empty stream.
        /// </summary>
        public Flowable MatchSegmentFrame(Sexp exp,
                                          Frame cframe,
                                          Environment env,
                                          Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                                                           TranslationSymbols.SeqMarker)) != null)
                return (MatchSegmentTail2((exp as Compound).cdr,
                                          cframe,
                                          env,
                                          globals));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Forwards the element list to AddSegmentTailBinding, which has no failing case, so a
        /// SeqMarker form matches once its head has been checked.
        /// </summary>
        public Flowable MatchSegmentTail2(Compound exp,
                                          Frame cframe,
                                          Environment env,
                                          Globals globals)
        {
            return (AddSegmentTailBinding(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Works like AddSegmentBinding but binds under Content. The segment keeps the list as
        /// given, so an empty SeqMarker form binds an empty segment.
        /// </summary>
        public Flowable AddSegmentTailBinding(Compound exp,
                                              Compound iseg,
                                              Frame cframe,
                                              Environment env,
                                              Globals globals)
        {
            cframe =
                cframe.addBinding(new Binding(TranslationSymbols.Content,
                                              new SegmentAtom(exp,
                                                              Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Accepts only an ArgsMarker form, then requires through MatchEndFrame that it has no
        /// arguments: (ArgsMarker) matches and (ArgsMarker p) does not.
        /// </summary>
        public Flowable MatchSegmentEnd(Sexp exp,
                                        Frame cframe,
                                        Environment env,
                                        Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                                                           TranslationSymbols.ArgsMarker)) != null)
                return (MatchEndFrame((exp as Compound).cdr,
                                      cframe,
                                      env,
                                      globals));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds with the unchanged frame only on the empty list; any remaining element gives
        /// the empty stream.
        /// </summary>
        public Flowable MatchEndFrame(Compound exp,
                                      Frame cframe,
                                      Environment env,
                                      Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Defines MainModuleName as the value of GetMainModule called with no arguments, then
        /// tests it with EqualPredicate against EmptyString. forceAllSolutions is called on the
        /// definition result so that the value is computed at once, before the comparison reads the
        /// variable. The comparison result then passes through two ifinternalfunction steps in
        /// order, the first given ids 1046 and 1045 and the second 1048 and 1047, each with this
        /// closure, env and globals.
        /// </summary>
        public Flowable EvaluateRuleSet(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(TranslationSymbols.MainModuleName,
                                      (env.lookupVariable(TranslationSymbols.GetMainModule))
                                      .apply(Compound.nil,
                                             null,
                                             globals))).forceAllSolutions();
            return (env.lookupVariable(TranslationSymbols.EqualPredicate))
                    .apply(env.lookupVariable(TranslationSymbols.MainModuleName)
                           .cross(Compound.consFunc,
                                  (SharedAtoms.EmptyString)
                                  .cross(Compound.consFunc, Compound.nil)),
                           null,
                           globals)
                    .flatmap(new ifinternalfunction(1046,
                                                    1045,
                                                    this,
                                                    env,
                                                    globals))
                           .flatmap(new ifinternalfunction(1048,
                                                           1047,
                                                           this,
                                                           env,
                                                           globals));
        }

        /// <summary>
        /// Calls SetMainModule with CurrentClassName as its single argument and forces all of its
        /// solutions for their effect, discarding the values. The method then answers Globals.TRUE
        /// in every case.
        /// </summary>
        public Flowable ForceRuleSolutions(Environment env, Globals globals)
        {
            (env.lookupVariable(TranslationSymbols.SetMainModule))
                    .apply(env.lookupVariable(TranslationSymbols.CurrentClassName)
                           .cross(Compound.consFunc,
                                  Compound.nil),
                           null,
                           globals).forceAllSolutions();
            return Globals.TRUE;
        }

        /// <summary>
        /// Takes the head of Params and returns TRUE when EvaluateQueryExpression, followed by
        /// continuation 43, yields at least one frame. Otherwise it returns FALSE. The QueryFrame
        /// fallback also leads to FALSE, so TRUE and FALSE are the only outcomes.
        /// </summary>
        public Flowable EvaluateQuery(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(TranslationSymbols.Params).getHead();
            Flowable cframe__1 = null;
            Frame cframe = PairFrame.nil;
            // Continuation 43 is chained directly onto the expression match, so it takes part in
            // deciding success before the emptiness test is made.
            if ((cframe__1 =
                 EvaluateQueryExpression(expr, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 43, new object[]
                                                                                                             {
                                                                                                                 env, globals
                                                                                                             }))) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)cframe__1.getHead());
                return Globals.TRUE;
            }
            else if ((cframe__1 = QueryFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)cframe__1.getHead());
                return Globals.FALSE;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Serves as a catch-all alternative: it accepts any expression and returns the given frame
        /// with no new bindings.
        /// </summary>
        public Flowable QueryFrame(Sexp expr,
                                   Frame cframe,
                                   Environment env,
                                   Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Asks whether the complete name of the current type equals JavaStringTypeName.
        /// MUtils.theexecuting is given a GetCompleteName call form and the TypeSymbol value, and
        /// its result is applied to no arguments. EqualPredicate then compares what that returns
        /// with the constant. The answer is the stream EqualPredicate produces, without forcing.
        /// </summary>
        public Flowable ExecuteQueryCall(Environment env, Globals globals)
        {
            return (env.lookupVariable(TranslationSymbols.EqualPredicate))
                        .apply(MUtils.theexecuting(new Compound(TranslationSymbols.GetCompleteName,
                                                                Compound.nil),
                                                   env.lookupVariable(TranslationSymbols.TypeSymbol))
                               .apply(Compound.nil,
                                      null,
                                      globals)
                               .cross(Compound.consFunc,
                                      (SharedAtoms.JavaStringTypeName)
                                      .cross(Compound.consFunc, Compound.nil)),
                               null,
                               globals);
        }

        /// <summary>
        /// Serves as the entry point for matching the Params head and delegates to
        /// InterleaveQueryResults.
        /// </summary>
        public Flowable EvaluateQueryExpression(Sexp exp,
                                                Frame cframe,
                                                Environment env,
                                                Globals globals)
        {
            return (InterleaveQueryResults(exp, cframe, env, globals));
        }

        /// <summary>
        /// Combines two alternatives for the same expression. The solutions of MatchQuerySegment
        /// are interleaved with those of a GenericPromise numbered 41, which holds exp, the
        /// incoming frame, env and globals for later evaluation. skip keeps the frame as it was
        /// passed in, so the second alternative is given that incoming frame.
        /// </summary>
        public Flowable InterleaveQueryResults(Sexp exp,
                                               Frame cframe,
                                               Environment env,
                                               Globals globals)
        {
            Frame skip = cframe;
            Flowable sexpcont = null;
            return (sexpcont = MatchQuerySegment(exp, cframe, env, globals)).interleave(new GenericPromise(this, 41, new object [] {exp,skip,env,globals}));
        }

        /// <summary>
        /// Acts as the second query alternative and delegates to MatchSegmentValue with the same
        /// arguments.
        /// </summary>
        public Flowable InterleaveQueryPromise(Sexp exp,
                                               Frame cframe,
                                               Environment env,
                                               Globals globals)
        {
            return (MatchSegmentValue(exp, cframe, env, globals));
        }

        /// <summary>
        /// Accepts only a SegmentAtom. Its held list is unpacked with segmentValue and goes to
        /// MatchSingleSegment2; any other Sexp, such as a plain Compound, gives the empty stream.
        /// </summary>
        public Flowable MatchSegmentValue(Sexp exp,
                                          Frame cframe,
                                          Environment env,
                                          Globals globals)
        {
            if (exp is SegmentAtom)
                return (MatchSingleSegment2((exp as SegmentAtom).segmentValue(),
                                            cframe,
                                            env,
                                            globals));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a one-element list: (X) goes on to MatchSegmentElement with X, while an empty
        /// list or (X Y) gives the empty stream.
        /// </summary>
        public Flowable MatchSingleSegment2(Compound exp,
                                            Frame cframe,
                                            Environment env,
                                            Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return MatchSegmentElement(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
    }
}
