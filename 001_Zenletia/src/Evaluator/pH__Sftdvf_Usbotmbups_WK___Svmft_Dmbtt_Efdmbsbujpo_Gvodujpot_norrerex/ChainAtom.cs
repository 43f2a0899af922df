/*
 * ChainAtom is a closure whose behaviour is picked by an integer label: ifmethod switches on it,
 * and several cases call the query and frame helpers below and chain their flows. RunQuery defines
 * ImplResult and then hands off to SolveQuery. SolveQuery either builds the final result through
 * BuildResultStream or applies ArrowOperator to Impl. ExecuteDefinition either returns X or grows
 * ImplResult through AppendSegment. The binding-frame methods and the matchers return a Frame on
 * success or the empty stream on failure, and callers test for the empty stream to pick the next
 * branch.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
    public partial class ChainAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
/// <summary>
/// Defaultmethod that performs the closure calls to labeled code.
/// </summary>
/// <param name="label">Label number.</param>
/// <param name="env">Environment in which to evaluate the closure.</param>
/// <param name="globals">Global Evaluator object.</param>
/// <returns>A flow of resultant environments.</returns>

        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            // If the label matches none of the cases, result stays null and is returned as is.
            Flowable result = null;
            switch (label)
            {
                case 3985:
                    // Crossing S1's flow with consFunc and nil wraps each value v as the
                    // one-element list (v), so ExtendsToken's closure receives it as its single
                    // argument.
                    result = env.lookupVariable(SymbolConstants.ExtendsToken).apply(env.lookupVariable(SymbolConstants.S1).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                case 3986:
                    // Same shape as label 3985, but the single argument comes from EvaluateQuery
                    // instead of S1.
                    result = env.lookupVariable(SymbolConstants.ExtendsToken).apply(EvaluateQuery(env,globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                case 3983:
                    result = Globals.FALSE;
                    break;
                case 3984:
                    // The GetHandle compound is run against S1's value through MUtils.theexecuting
                    // and applied with no arguments; each resulting value is then wrapped as a
                    // one-element list and passed to StIsFromUser.
                    result = env.lookupVariable(SymbolConstants.StIsFromUser).apply(MUtils.theexecuting(new Compound(SymbolConstants.GetHandle, Compound.nil), env.lookupVariable(SymbolConstants.S1)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;
                case 3981:
                    result = Globals.FALSE;
                    break;
                case 3982:
                    // StIsFromUser is applied to ClassHandle, and each result goes through
                    // internal function 3 of this closure. The final step receives labels 3980 and
                    // 3979, which in this switch yield TRUE and FALSE respectively.
                    result = env.lookupVariable(SymbolConstants.StIsFromUser).apply(env.lookupVariable(SymbolConstants.ClassHandle).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals })).flatmap(new ifinternalfunction(3980, 3979, this, env, globals));
                    break;
                case 3979:
                    result = Globals.FALSE;
                    break;
                case 3980:
                    result = Globals.TRUE;
                    break;

            }
            return result;
        }

        /// <summary>
        /// Succeeds only for a list of exactly one element, returning a fresh frame that binds Impl
        /// to it; for example (a) gives {Impl: a}, while nil or (a b) give the empty stream.
        /// </summary>
        public Flowable FirstBindingFrame (Compound exp,Environment env,Globals globals)
        {
          Frame bindings = PairFrame.nil;
          if (exp != Compound.nil && exp.cdr == Compound.nil) {
            bindings = bindings.addBinding(new Binding(SymbolConstants.Impl, exp.car));
            return bindings;
          }
          else { return KStream.theEmptyStream; }
        }

        public Flowable RunQuery (Environment env,Globals globals)
        {
          // ImplResult must be defined before SolveQuery runs, because BuildResultStream reads it
          // later in the same environment.
          env.defineVariable(SymbolConstants.ImplResult, env.lookupVariable(SymbolConstants.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
          return SolveQuery(env,globals);
        }

        public Flowable SolveQuery (Environment env,Globals globals)
        {
          // Only the first value of Impl's flow is taken as the expression to match.
          Sexp arg2 = env.lookupVariable(SymbolConstants.Impl).getHead();
          Flowable res;
          Frame bindings = PairFrame.nil;
          // The two matchers are tried in order on an empty frame, and only the first frame of a
          // successful match is adjoined to env; the remaining frames are dropped.
          if ((res = EvaluateSixteenthForm(arg2, bindings, env,globals)) != KStream.theEmptyStream)
            return BuildResultStream(env.adjoin((Frame) res.getHead()),globals);
          else { if ((res = ReturnFrame2(arg2, PairFrame.nil, env,globals)) != KStream.theEmptyStream) {
            // ReturnFrame2 hands back the empty frame it was given, so this branch adds no
            // bindings before applying ArrowOperator to the one-element list built from Impl.
            env = env.adjoin((Frame) res.getHead());
            return env.lookupVariable(SymbolConstants.ArrowOperator).apply(env.lookupVariable(SymbolConstants.Impl).cross(Compound.consFunc, Compound.nil), null, globals);
          }
          else { return Globals.FALSE; } }
        }

        public Flowable ReturnFrame2 (Sexp expr,Frame cframe,Environment env,Globals globals)
        {
          // A catch-all matcher: it ignores expr and returns cframe unchanged.
          return cframe;
        }

        public Flowable BuildResultStream (Environment env,Globals globals)
        {
          // Anything is defined as MapSegment applied to two arguments: a new ChainAtom with label
          // 4 that closes over this env, and the value of Implements.
          env.defineVariable(SymbolConstants.Anything, env.lookupVariable(SymbolConstants.MapSegment).apply(new ChainAtom(4, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Implements).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
          // ImplResult is crossed with appendFunc rather than consFunc, so its list becomes the
          // argument list itself; for example (a b) appended to nil stays (a b), giving
          // DoubleDollarImplements two arguments instead of the single argument ((a b)).
          return env.lookupVariable(SymbolConstants.ArrowOperator).apply(env.lookupVariable(SymbolConstants.DoubleDollarImplements).apply(env.lookupVariable(SymbolConstants.ImplResult).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Same one-element rule as FirstBindingFrame, but binds X: (b) gives {X: b}, and any other
        /// length gives the empty stream.
        /// </summary>
        public Flowable SecondBindingFrame (Compound exp,Environment env,Globals globals)
        {
          Frame bindings = PairFrame.nil;
          if (exp != Compound.nil && exp.cdr == Compound.nil) {
            bindings = bindings.addBinding(new Binding(SymbolConstants.X, exp.car));
            return bindings;
          }
          else { return KStream.theEmptyStream; }
        }

        public Flowable ExecuteSequence (Environment env,Globals globals)
        {
          return ExecuteDefinition(env,globals);
        }

        public Flowable ExecuteDefinition (Environment env,Globals globals)
        {
          // Only the first value of X's flow is matched, starting from an empty frame.
          Sexp arg2 = env.lookupVariable(SymbolConstants.X).getHead();
          Flowable res;
          Frame bindings = PairFrame.nil;
          // On a successful match, the first frame's bindings are adjoined and X's value is
          // returned, leaving ImplResult untouched.
          if ((res = MatchOrDefer(arg2, bindings, env,globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame) res.getHead());
            return env.lookupVariable(SymbolConstants.X);
          }
          else { if ((res = PassThroughFrame2(arg2, PairFrame.nil, env,globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame) res.getHead());
            // Otherwise ImplResult is replaced with AppendSegment applied to two arguments: the
            // current ImplResult and Segment of the one-element list (X). Each call on this path
            // therefore extends the accumulated value.
            return env.setVariable(SymbolConstants.ImplResult, env.lookupVariable(SymbolConstants.AppendSegment).apply(env.lookupVariable(SymbolConstants.ImplResult).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.X).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
          }
          else { return Globals.FALSE; } }
        }

        public Flowable PassThroughFrame2 (Sexp expr,Frame cframe,Environment env,Globals globals)
        {
          // Like ReturnFrame2, this matches anything and adds no bindings.
          return cframe;
        }

        public Flowable MatchOrDefer (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          // The incoming frame is captured before any matching so that the deferred alternative
          // starts from the same bindings as the first one.
          Frame wfeEnv = cframe;
          Flowable result = null;
          result = MatchFirstAlternative(exp,cframe,env,globals);
          Flowable wfeOption2 = result;
          // The promise with label 145 carries exp, the original frame, env and globals. Its
          // alternatives are built only when the interleaved stream asks for them, and the
          // interleave mixes them with the first alternative's results.
          return wfeOption2.interleave(new GenericPromise(this,145,new object[]{exp,wfeEnv,env,globals}));
        }

        /// <summary>
        /// Each Try method forwards its arguments unchanged to one evaluator method, giving that
        /// evaluator its own named entry point; changing which evaluator one calls changes that
        /// branch only.
        /// </summary>
        public Flowable TryNestedClause (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return CheckFunctorCall(exp,cframe,env,globals);
        }

        public Flowable TryAlternativeClause (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateGuardedFunctor(exp,cframe,env,globals);
        }

        public Flowable TryRuleBody (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateFunctorBranch(exp,cframe,env,globals);
        }

        public Flowable TryGoalSequence (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateDefineForm(exp,cframe,env,globals);
        }

        public Flowable TryPrimitiveGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateIfForm(exp,cframe,env,globals);
        }

        public Flowable TryLookupGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateApplyForm(exp,cframe,env,globals);
        }

        public Flowable TryCutGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateFirstForm(exp,cframe,env,globals);
        }

        public Flowable TryUnifyGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateSecondForm(exp,cframe,env,globals);
        }

        public Flowable TryAssertGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateThirdForm(exp,cframe,env,globals);
        }

        public Flowable TryRetractGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateFourthForm(exp,cframe,env,globals);
        }

        public Flowable TryBindGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateFifthForm(exp,cframe,env,globals);
        }

        public Flowable TryApplyGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateSixthForm(exp,cframe,env,globals);
        }

        public Flowable TryEvalGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return ResolveBodyForm(exp,cframe,env,globals);
        }

        public Flowable TryQuoteGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return ResolveClauseForm(exp,cframe,env,globals);
        }

        public Flowable TryDefineGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return ResolveSuffixForm(exp,cframe,env,globals);
        }

        /// <summary>
        /// Like the others, this adds no frame handling of its own; any filtering happens in
        /// EvaluateSetForm.
        /// </summary>
        public Flowable TrySetGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateSetForm(exp,cframe,env,globals);
        }

        public Flowable TryLambdaGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateLambdaForm(exp,cframe,env,globals);
        }

        public Flowable TryLetGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateLetForm(exp,cframe,env,globals);
        }

        public Flowable TryCondGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateCondForm(exp,cframe,env,globals);
        }

        public Flowable TryCaseGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateSeventhForm(exp,cframe,env,globals);
        }

        public Flowable TryWhenGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateEighthForm(exp,cframe,env,globals);
        }

        public Flowable TryUnlessGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateNinthForm(exp,cframe,env,globals);
        }

        public Flowable TryLoopGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateTenthForm(exp,cframe,env,globals);
        }

        public Flowable TryRecurGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateEleventhForm(exp,cframe,env,globals);
        }

        public Flowable TryFoldGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateTwelfthForm(exp,cframe,env,globals);
        }

        public Flowable TryMapGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateThirteenthForm(exp,cframe,env,globals);
        }

        public Flowable TryFilterGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateFourteenthForm(exp,cframe,env,globals);
        }

        public Flowable TryReduceGoal (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          return EvaluateFifteenthForm(exp,cframe,env,globals);
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp fails the DotToken check. Otherwise the
        /// returned compound's cdr, the elements after its head, is expanded.
        /// </summary>
        public Flowable CheckFunctorCall (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
            return ExpandArguments(((Compound) exp).cdr,cframe,env,globals);
          else { return KStream.theEmptyStream; }
        }

        public Flowable ExpandArguments (Compound exp,Frame cframe,Environment env,Globals globals)
        {
          // The first argument is resolved against cframe, and each frame it yields is continued
          // by internal function 117 with the remaining arguments. An empty argument list yields
          // the empty stream, so a call with zero arguments produces no frames.
          if (exp != Compound.nil) {
            Flowable nextc = ResolveFunctorArgs(exp.car,cframe,env,globals);
            return nextc.flatmap(new GenericInternalFunction(this,117,new object[]{exp.cdr,env,globals}));
          }
          else { return KStream.theEmptyStream; }
        }

        public Flowable MatchMarkerAtom (Compound exp,Frame cframe,Environment env,Globals globals)
        {
          // Matches only a one-element list whose element is equalp to BodyTagName, returning
          // cframe unchanged; (x) with any other x, nil, or a longer list gives the empty stream.
          if (exp != Compound.nil && exp.cdr == Compound.nil && (exp.car).equalp(AppletStrings.BodyTagName))
            return cframe;
          else { return KStream.theEmptyStream; }
        }

        public Flowable ResolveFunctorArgs (Sexp exp,Frame cframe,Environment env,Globals globals)
        {
          // Uses the same DotToken check as CheckFunctorCall, but hands the cdr to
          // FlatMapHeadThenTail instead of ExpandArguments.
          if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
            return FlatMapHeadThenTail(((Compound) exp).cdr,cframe,env,globals);
          else { return KStream.theEmptyStream; }
        }

    }
}
