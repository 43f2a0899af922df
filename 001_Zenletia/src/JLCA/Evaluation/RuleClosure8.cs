/*
 * Implements a closure atom for the Kablok evaluator whose behaviour is chosen by closureid. apply
 * matches the argument list against one of five shapes, collecting named bindings in a frame, then
 * evaluates a rule body in the closure's environment adjoined with that frame. Each match step
 * returns KStream.theEmptyStream on failure or a frame stream on success. Later steps are chained
 * through flatmap and interleave, using GenericInternalFunction and GenericPromise objects that
 * re-enter call() by label with their saved state arrays. Conditionals in rule bodies re-enter
 * ifmethod by label through ifinternalfunction objects. Id 1's body creates ids 2 and 3 through
 * DefineClosureFrame.
 */
namespace Zenletia.JLCA.Evaluation
{
    /// <summary>
    /// Holds only closureid plus what the base ClosureAtom keeps from its constructor. Every match
    /// step and rule body here reads the inherited env field.
    /// </summary>
    public class RuleClosure8 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Picks the branch in apply. Ids 0 through 4 have cases, and DefineClosureFrame builds
        /// instances with ids 2 and 3.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// cid is kept as closureid, and env goes to the base class, where it becomes the env read
        /// later by apply, call and the rule bodies.
        /// </summary>
        public RuleClosure8(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args for closureid and returns the rule body's result stream. When exp is
        /// Symbols.CallXOperator, every match solution flows through flatmap into the body (call
        /// labels 8, 14, 15, 17), so the result covers all solutions. Otherwise only the first
        /// solution, taken with getHead, is used. When the match yields KStream.theEmptyStream, the
        /// tail of the method decides the result, so a non-match never reaches a rule body.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flwaux = null;
            switch(closureid)
            {
                // Id 3 accepts args shaped (a (MinusOperator a b)) and rewrites them to
                // MinusAssignOperator applied to (a b). Example: (v (MinusOperator v 1)) binds
                // XSymbol to v and YSymbol to 1, and yields MinusAssignOperator(v 1). (v
                // (MinusOperator w 1)) fails the equalp test on v and falls to the fallback below.
                case 3:
                flwaux = MatchPairedPattern(args, env, globals);
                if (flwaux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // On this path only the first solution's frame is used, through getHead, and
                    // the body's stream is returned as it is.
                    if (exp != Symbols.CallXOperator) 
                    flw = BuildLiteralTemplate(env.adjoin(flwaux.getHead()), globals);
                    else
                    {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa42 = flwaux;
                    RuleClosure8 fb2 = this;
                    // Label 15 makes call() adjoin each solution's frame to env and run
                    // BuildLiteralTemplate. The one-slot state array carries globals because case
                    // 15 reads it from state[0].
                    int fc2 = 15;
                    object[] ob12 = new object[1];
                    ob12[0] = globals;
                    // flatmap hands each solution to the callback and joins the streams it
                    // returns.
                    flw = fa42.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fb2, fc2, ob12));
                    }
                }
                break;
                // Id 2 is the PlusOperator twin of id 3: (a (PlusOperator a b)) becomes
                // PlusAssignOperator applied to (a b), with label 14 on the all-solutions path.
                case 2:
                flwaux = MatchPatternList(args, env, globals);
                if (flwaux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperator) 
                    flw = BuildPatternTemplate(env.adjoin(flwaux.getHead()), globals);
                    else
                    {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa31 = flwaux;
                    RuleClosure8 fb1 = this;
                    int fc1 = 14;
                    object[] ob11 = new object[1];
                    ob11[0] = globals;
                    flw = fa31.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fb1, fc1, ob11));
                    }
                }
                break;
                // Id 4 accepts ((JokerOperator e) n). EvaluateSequence binds Expression to e and
                // Name to n, and ApplyPairRule then chooses between a DotOperator form and an
                // IdOperator form. Label 17 runs that choice once per solution.
                case 4:
                flwaux = EvaluateSequence(args, env, globals);
                if (flwaux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperator) 
                    flw = ApplyPairRule(env.adjoin(flwaux.getHead()), globals);
                    else
                    {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa68 = flwaux;
                    RuleClosure8 fb3 = this;
                    int fc3 = 17;
                    object[] ob13 = new object[1];
                    ob13[0] = globals;
                    flw = fa68.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fb3, fc3, ob13));
                    }
                }
                break;
                // Id 1 takes exactly one argument, bound to Expression, and always uses the first
                // solution. Unlike the other ids it has no CallXOperator branch, so
                // ExpandRewriteRule runs once.
                case 1:
                flwaux = MatchSingleOperand(args, env, globals);
                if (flwaux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    flw = ExpandRewriteRule(env.adjoin(flwaux.getHead()), globals);
                }
                break;
                // Id 0 accepts one argument shaped (EqualsToken (IdToken n) v).
                // MatchSingleExpression binds Name, Ref, Value and Expression, and
                // EvaluateFirstRule evaluates the rewritten assignment. Label 8 is the
                // per-solution path.
                case 0:
                flwaux = MatchSingleExpression(args, env, globals);
                if (flwaux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperator) 
                    flw = EvaluateFirstRule(env.adjoin(flwaux.getHead()), globals);
                    else
                    {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa12 = flwaux;
                    RuleClosure8 fb0 = this;
                    int fc0 = 8;
                    object[] ob10 = new object[1];
                    ob10[0] = globals;
                    flw = fa12.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fb0, fc0, ob10));
                    }
                }
                break;
            }
            // Fallback when the match failed. In CallXOperator mode the empty stream is returned,
            // so the caller sees no solutions. A symbol exp is handed back unchanged. Any other
            // exp raises UnknownErrorException carrying exp's text, or "Out of the language" when
            // exp is null.
            if (flwaux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                flw = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                flw = exp;
                else
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            return flw;
        }

        /// <summary>
        /// Callback entry for the GenericInternalFunction and GenericPromise objects built in this
        /// class. label is the id they were given, and state is the array filled when they were
        /// created. Labels 0, 1, 9 and 10 test a single character against a second marker. Labels
        /// 2, 3, 11 and 12 resume a segment scan one cell further. Labels 4 to 7, 13 and 16
        /// continue a match with arg as the frame built so far. Labels 8, 14, 15 and 17 run a rule
        /// body for one match solution.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
            switch(label)
            {
                case 0:
                // State layout for the marker alternatives is [exp, starter frame, env, globals].
                // The starter frame is the one from before the first marker test, so the second
                // test starts from the same bindings.
                fl = MatchMarkerTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
                case 1:
                fl = MatchMarkerOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
                case 2:
                // State layout for the segment resumes is [position, iseg, starter, env, globals].
                // Taking cdr of state[0] restarts the scan one cell past the position that just
                // matched. starter is the frame from before the segment binding was added, so the
                // restarted loop binds a fresh, longer segment.
                fl = MatchSegmentTailItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
                case 3:
                fl = MatchSegmentIterate((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
                case 4:
                // arg is the frame from the opening-marker match, and state[0] holds the cells
                // after the marker, which MatchSegmentStart scans.
                fl = MatchSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 5:
                // For id 0's matcher: state[0] is the whole (IdToken n) form, which is bound to
                // Ref on top of arg's frame.
                fl = BindArgumentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 6:
                // state[0] is the rest of the EqualsToken operands after the IdToken form. It must
                // hold exactly one element, which is bound to Value.
                fl = BindSingleRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 7:
                // state[0] is id 0's whole argument, bound to Expression once all inner bindings
                // have succeeded.
                fl = BindOperandFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 8:
                // The frame reached through arg.getHead() is adjoined to the closure's own env
                // field, as apply does with flwaux.getHead() on the first-solution path.
                // InternalFunction.addjoinresult is a static field, so each such call overwrites
                // it and then reads it straight back.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                fl = EvaluateFirstRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
                case 9:
                // Labels 9 and 10 serve ResolveQuotedTemplate's character matcher, and labels 0
                // and 1 serve the copy used by ExpandQuotedRule. Each one tests the bracket form
                // after the paren form has been tried.
                fl = MatchSecondaryMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
                case 10:
                fl = MatchLiteralMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
                case 11:
                // Labels 11 and 12 resume the parameter and functor segment scans of
                // ResolveQuotedTemplate's matcher. Labels 2 and 3 do the same for
                // ExpandQuotedRule's matcher.
                fl = MatchSegmentItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
                case 12:
                fl = MatchSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
                case 13:
                // arg is the frame after the quote and the opening marker matched, and state[0] is
                // the remaining character list.
                fl = MatchSegmentPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 14:
                // Label 14 is id 2's per-solution body and label 15 is id 3's. Both adjoin the
                // solution frame and build the compound-assignment call.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                fl = BuildPatternTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
                case 15:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                fl = BuildLiteralTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
                case 16:
                // Continues id 4: arg already binds Expression from the JokerOperator form.
                // state[0] holds the remaining arguments, which must be exactly one, bound to
                // Name.
                fl = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 17:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                fl = ApplyPairRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            }
            return fl;
        }
        /// <summary>
        /// Branch bodies for ifinternalfunction objects. Each such object gets two labels, and this
        /// method returns the value for whichever label is selected, evaluated in the env the
        /// object captured. The profiling labels come in blocks of four. The first pair yields
        /// either a profiling flag lookup or FALSE. The second pair yields either a Profiler
        /// StartBlock or FinishBlock call, or TRUE.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, 
                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                           Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = null;
            switch(label)
            {
                // Labels 3403 and 3404 are ApplyPairRule's branches: IdOperator applied to (Name),
                // and DotOperator applied to (Expression Name).
                case 3403:
                // Name is wrapped in a one-element list by crossing it with consFunc and nil, the
                // way every argument list in this class is built.
                flw = env.lookupVariable(Symbols.IdOperator).apply(env.lookupVariable(Symbols.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                break;
                case 3404:
                flw = env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.Expression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                break;
                // Labels 3397 to 3400 close ExpandRewriteRule's profiling. They yield the
                // IsProfilingMaps lookup or FALSE, then a FinishBlock call on Profiler with no
                // arguments or TRUE.
                case 3399:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                break;
                case 3400:
                // theexecuting pairs the (FinishBlock) form with the Profiler value, and applying
                // the result to nil makes the call with an empty argument list.
                flw = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                break;
                case 3397:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                break;
                case 3398:
                flw = env.lookupVariable(Symbols.IsProfilingMaps);
                break;
                // Labels 3393 to 3396 open ExpandRewriteRule's profiling. The StartBlock argument
                // comes from ResolveQuotedTemplate, which is computed only when label 3396 is
                // taken.
                case 3395:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                break;
                case 3396:
                flw = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(ResolveQuotedTemplate(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                break;
                case 3393:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                break;
                case 3394:
                flw = env.lookupVariable(Symbols.IsProfilingMaps);
                break;
                // Labels 3389 to 3392 close EvaluateFirstRule's profiling, in the same form as
                // 3397 to 3400.
                case 3391:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                break;
                case 3392:
                flw = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                break;
                case 3389:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                break;
                case 3390:
                flw = env.lookupVariable(Symbols.IsProfilingMaps);
                break;
                // Labels 3385 to 3388 close ExpandTemplateBody's profiling, which is keyed on
                // IsProfilingEnvironments rather than IsProfilingMaps.
                case 3387:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                break;
                case 3388:
                flw = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FinishBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                break;
                case 3385:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                break;
                case 3386:
                flw = env.lookupVariable(Symbols.IsProfilingEnvironments);
                break;
                // Labels 3381 to 3384 open ExpandTemplateBody's profiling. StartBlock receives
                // TranslationConstants.EnvironmentJokerName as its single argument.
                case 3383:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                break;
                case 3384:
                flw = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(TranslationConstants.EnvironmentJokerName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                break;
                case 3381:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                break;
                case 3382:
                flw = env.lookupVariable(Symbols.IsProfilingEnvironments);
                break;
                // Labels 3377 to 3380 open EvaluateFirstRule's profiling. StartBlock receives the
                // text from ExpandQuotedRule, which is computed only when label 3380 is taken.
                case 3379:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                break;
                case 3380:
                flw = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.StartBlock, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(ExpandQuotedRule(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                break;
                case 3377:
                flw = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                break;
                case 3378:
                flw = env.lookupVariable(Symbols.IsProfilingMaps);
                break;
            }
            return flw;
        }

		/// <summary>
		/// First step of id 4's match. args must be non-empty, and their first element must be a
		/// JokerOperator form with one operand, which is bound to Expression. Each resulting frame
		/// passes through flatmap to call label 16 with the remaining arguments, so a later
		/// BindSingleArgument failure empties the whole stream. Empty args give the empty stream at
		/// once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty PairFrame.nil, and every binding below is added to a
			// frame derived from it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = MatchFunctorHead(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flwaux = null;

				RuleClosure8 fl = this;
				int cid = 16;
				object[] ob = new object[3];
				ob[ 0 ] = exp.cdr;
				ob[ 1 ] = env;
				ob[ 2 ] = globals;
				flwaux = flw.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fl, cid, ob));

				return flwaux;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when exactly one element remains. It binds Name to that element and
		/// returns the extended frame, which serves as a one-solution stream. Zero elements, or two
		/// or more, give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, exp.car));
				return cframe;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// When wfeFunctorCheckExpression accepts exp for JokerOperator, it returns a non-null
		/// value. That value is cast to Compound, and its cdr, the operand list, goes to
		/// BindSingleOperand. null means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.JokerOperator)) != null)
			return BindSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a single operand and binds it to Expression. (JokerOperator e) passes;
		/// (JokerOperator) and (JokerOperator e f) do not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression, exp.car));
				return cframe;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Id 4's body. It applies StGetVarHandle to (Name), applies StGetCompleteName to that
		/// result, and compares the outcome with Name using IsEqual. The comparison stream is
		/// flatmapped into an ifinternalfunction whose labels 3404 and 3403 lead to ifmethod's
		/// DotOperator(Expression Name) and IdOperator(Name) forms, so the result is one of those
		/// two calls.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.StGetCompleteName).apply(env.lookupVariable(Symbols.StGetVarHandle).apply(env.lookupVariable(Symbols.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3404, 3403, this, env, globals));
		}

		/// <summary>
		/// Id 1's match: exactly one argument, bound to Expression in a fresh frame. No functor
		/// check is made, so any single value passes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression, exp.car));
				return cframe;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Id 1's body, in three forced steps that run in this order: an optional profiler
		/// StartBlock, evaluation of the result into ProfilerResult, and an optional FinishBlock.
		/// The result is stored in env and read back at the end, so the FinishBlock step runs
		/// between computing the value and returning it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRewriteRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // IsProfiling feeds labels 3394/3393 (IsProfilingMaps or FALSE), and that result
			 // feeds 3396/3395 (StartBlock or TRUE). forceAllSolutions runs the chain now, and its
			 // value is discarded.
			 env.lookupVariable(Symbols.IsProfiling).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3394, 3393, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3396, 3395, this, env, globals)).forceAllSolutions();
			 // Applies MtMap2 to (Expression) and passes the result, together with
			 // DefineClosureFrame's environment, to Eval. The evaluation therefore sees
			 // AssignOperator bound to closures with ids 2 and 3. All solutions are forced before
			 // ProfilerResult is read.
			 env.defineVariable(Symbols.ProfilerResult, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.MtMap2).apply(env.lookupVariable(Symbols.Expression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, DefineClosureFrame(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			 // Mirror of the opening step with labels 3398/3397 and 3400/3399; it ends the
			 // profiler block after the evaluation.
			 env.lookupVariable(Symbols.IsProfiling).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3398, 3397, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3400, 3399, this, env, globals)).forceAllSolutions();
			 return env.lookupVariable(Symbols.ProfilerResult);
		}

		/// <summary>
		/// Builds the environment for id 1's evaluation. AssignOperator is defined three times:
		/// first as its own symbol, then as new closures with ids 2 and 3 that capture this same
		/// extended environment. How repeated definitions of one name combine is up to
		/// Environment.defineVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineClosureFrame (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Adjoining an empty frame gives a new environment over the caller's. This new
			// environment receives the definitions and is the one returned.
			env = env.adjoin(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fv = env.defineVariable(Symbols.AssignOperator, Symbols.AssignOperator);
			 env.defineVariable(Symbols.AssignOperator, new RuleClosure8(2, env, globals));
			 env.defineVariable(Symbols.AssignOperator, new RuleClosure8(3, env, globals));
			 return env;
		}

		/// <summary>
		/// Id 3's match. The first argument is bound to XSymbol, then exactly one more argument
		/// must follow, which MatchPatternTail checks for a MinusOperator form. Empty args, a
		/// single argument, or three or more give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedPattern (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return MatchPatternTail(exp.car, cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only MinusOperator forms and passes their operand list on; any other value
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.MinusOperator)) != null)
			return MatchLiteralBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The operand list must have exactly two elements, and the first must be equalp to the
		/// XSymbol value already in the frame; the second is then bound to YSymbol. Example:
		/// operands (v 1) with XSymbol v give a frame with XSymbol v and YSymbol 1. Operands (w 1)
		/// or (v 1 2) give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (!(cframe.getBinding(Symbols.XSymbol).firstValue().equalp(exp.car)))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, exp.car));

				exp = exp.cdr;
				return cframe;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Id 3's body: applies whatever MinusAssignOperator is bound to in env to the list
		/// (XSymbol YSymbol).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLiteralTemplate (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.MinusAssignOperator).apply(env.lookupVariable(Symbols.XSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.YSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Id 2's match. It works like MatchPairedPattern, except that the second argument must be
		/// a PlusOperator form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return MatchPatternElement(exp.car, cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only PlusOperator forms and passes their operand list on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PlusOperator)) != null)
			return MatchPatternRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same rule as MatchLiteralBinding: two operands, the first equalp to the bound XSymbol
		/// and the second bound to YSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (!(cframe.getBinding(Symbols.XSymbol).firstValue().equalp(exp.car)))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.YSymbol, exp.car));

				exp = exp.cdr;
				return cframe;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Id 2's body: applies PlusAssignOperator to (XSymbol YSymbol).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPatternTemplate (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.PlusAssignOperator).apply(env.lookupVariable(Symbols.XSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.YSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Computes the text that ExpandRewriteRule passes to the profiler's StartBlock. It formats
		/// the quoted form (MtMap Expression) into y. If y is a string shaped QuoteChar, opening
		/// marker, functor characters, SpaceChar, parameter characters, closing marker, the result
		/// is StringToken applied to the functor characters. Otherwise the result is y itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQuotedTemplate (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Format is applied to nil, TranslationConstants.FormatAToken and the quoted (MtMap
			// Expression) form, and only the head of its result is kept as y.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp y = env.lookupVariable(Symbols.Format).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, TranslationConstants.FormatAToken.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.MtMap, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Expression, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flaux = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// Tries the character-level match on y first. The frame of its first solution binds
			// FunctorChars and FunctionParamsChars.
			flaux = MatchStringSegment(y, cframe, env, globals);
			if (flaux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(flaux.getHead());
				// FunctorChars is a SegmentAtom. Crossing it with appendFunc and nil turns it into
				// a plain character list before it is passed to StringToken.
				return env.lookupVariable(Symbols.StringToken).apply(env.lookupVariable(Symbols.FunctorChars).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			if ((flaux = BindExpressionFrame(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(flaux.getHead());

				return env.lookupVariable(Symbols.XSymbol);
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Binds XSymbol to expr unconditionally, so this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, expr));

			return cframe;
		}

		/// <summary>
		/// Only a StringAtom can match. toCharList turns its characters into a list, which is then
		/// matched cell by cell.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringSegment (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			return MatchEllipsisTail(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The first cell must be QuoteChar, and a second cell must exist. MatchSegmentMarkerBranch
		/// tests that cell for OpenParenChar or OpenBracketChar, and each frame that passes goes
		/// through flatmap to label 13 with the remaining cells. Example: cells [QuoteChar,
		/// OpenParenChar, 'f', SpaceChar, 'x', CloseParenChar] pass both tests and hand ['f',
		/// SpaceChar, 'x', CloseParenChar] to MatchSegmentPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(TranslationConstants.QuoteChar))
			exp = exp.cdr;
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = MatchSegmentMarkerBranch(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flwaux = null;

				RuleClosure8 fl = this;
				int cid = 13;
				object[] ob = new object[3];
				ob[ 0 ] = exp.cdr;
				ob[ 1 ] = env;
				ob[ 2 ] = globals;
				flwaux = flw.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fl, cid, ob));

				return flwaux;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the functor-segment scan with iseg and the scan position both at the first
		/// remaining cell, so the segment begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans for the first split where the rest starts with SpaceChar and MatchSegmentHead
		/// succeeds, binding FunctorChars to the cells from iseg up to that split. Later splits are
		/// deferred: the match is interleaved with a label 12 promise that restarts one cell later
		/// from starter. Example: for ['f', SpaceChar, 'g', SpaceChar, 'x', CloseParenChar] the
		/// first solution has FunctorChars ['f'] and parameters ['g', SpaceChar, 'x']. The promise
		/// later gives FunctorChars ['f', SpaceChar, 'g'] and parameters ['x'].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// starter is the frame before FunctorChars is bound. It is saved so a resumed scan
			// binds its own segment instead of stacking a second FunctorChars binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame starter = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

			// The binding holds s itself, and s.setEnd below moves its end as the scan advances,
			// so the frame always reflects the current split. Once a split matches, the loop
			// returns before s is moved again.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctorChars, s));

			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (( fl = MatchSegmentHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa71 = fl;
					RuleClosure8 fb12 = this;
					int fc12 = 12;
					object[] ob18 = new object[5];
					ob18[0] = exp;
					ob18[1] = iseg;
					ob18[2] = starter;
					ob18[3] = env;
					ob18[4] = globals;
					// interleave joins this split's solutions with the deferred rest of the scan.
					// The state array gives case 12 the current position, iseg, starter, env and
					// globals.
					return fa71.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(fb12, fc12, ob18));
				}
				// Advancing exp and calling setEnd together keep s covering exactly the cells
				// skipped so far.
				exp = exp.cdr;
				s.setEnd(exp);
			}

			 return MatchSegmentHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// The split point must be SpaceChar. The space itself is dropped, and the parameter scan
		/// starts on the cell after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(TranslationConstants.SpaceChar))
			exp = exp.cdr;
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans for a split where exactly one cell remains and that cell is a closing marker,
		/// binding FunctionParamsChars to the cells before it. Only a one-cell remainder can pass
		/// MatchSegmentLast, so at most one position in the list succeeds, and the label 11
		/// promise, resuming at nil, finds nothing further. Example: ['x', CloseParenChar] binds
		/// FunctionParamsChars to ['x'].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame starter = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionParamsChars, s));

			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (( fl = MatchSegmentLast(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa66 = fl;
					RuleClosure8 fb11 = this;
					int fc11 = 11;
					object[] ob17 = new object[5];
					ob17[0] = exp;
					ob17[1] = iseg;
					ob17[2] = starter;
					ob17[3] = env;
					ob17[4] = globals;
					// Deferred rest of the parameter scan (label 11), with the same state layout
					// as label 12.
					return fa66.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(fb11, fc11, ob17));
				}
				exp = exp.cdr;
				s.setEnd(exp);
			}

			 return MatchSegmentLast(exp, cframe, env, globals);
		}

		/// <summary>
		/// Passes only when exp is the final cell of the list, and that cell must then be a closing
		/// marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLast (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return MatchSegmentSingle(exp.car, cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Tests for CloseParenChar through MatchAltMarker and interleaves a deferred
		/// CloseBracketChar test (label 10) from the same starter frame, so either closing marker
		/// is accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSingle (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame starter = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;

			fl = MatchAltMarker(exp, cframe, env, globals);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa65 = fl;
			RuleClosure8 fb10 = this;
			int fc10 = 10;
			object[] ob16 = new object[4];
			ob16[0] = exp;
			ob16[1] = starter;
			ob16[2] = env;
			ob16[3] = globals;
			// GenericPromise defers the second marker test until the stream is pulled past the
			// results of the first test.
			return fa65.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(fb10, fc10, ob16));
		}

		/// <summary>
		/// Marker test used by label 10. It succeeds with the unchanged frame when exp is equalp to
		/// CloseBracketChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!exp.equalp(TranslationConstants.CloseBracketChar))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			return cframe;
		}

		/// <summary>
		/// Succeeds with the unchanged frame when exp is equalp to CloseParenChar; no binding is
		/// added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!exp.equalp(TranslationConstants.CloseParenChar))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			return cframe;
		}

		/// <summary>
		/// Opening-marker test for ResolveQuotedTemplate's matcher: OpenParenChar first, then a
		/// deferred OpenBracketChar test through label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentMarkerBranch (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame starter = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;

			fl = MatchTertiaryMarker(exp, cframe, env, globals);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa64 = fl;
			RuleClosure8 fb9 = this;
			int fc9 = 9;
			object[] ob15 = new object[4];
			ob15[0] = exp;
			ob15[1] = starter;
			ob15[2] = env;
			ob15[3] = globals;
			return fa64.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(fb9, fc9, ob15));
		}

		/// <summary>
		/// Label 9's test: OpenBracketChar, frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondaryMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!exp.equalp(TranslationConstants.OpenBracketChar))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			return cframe;
		}

		/// <summary>
		/// OpenParenChar test, frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTertiaryMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!exp.equalp(TranslationConstants.OpenParenChar))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			return cframe;
		}

		/// <summary>
		/// Id 0's match: exactly one argument, which MatchExpressionFlatmap must accept. Any other
		/// argument count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return MatchExpressionFlatmap(exp.car, cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the argument as an EqualsToken form. For each frame that succeeds, it binds
		/// Expression to the whole argument through label 7, so this binding comes last, after
		/// Name, Ref and Value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionFlatmap (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = null;

			flw = MatchCallExpression(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flwaux = null;

			RuleClosure8 fl = this;
			int cid = 7;
			object[] ob = new object[3];
			ob[ 0 ] = exp;
			ob[ 1 ] = env;
			ob[ 2 ] = globals;
			flwaux = flw.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fl, cid, ob));

			return flwaux;
		}

		/// <summary>
		/// Binds Expression to the whole form; never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression, exp));
			return cframe;
		}

		/// <summary>
		/// Accepts only EqualsToken forms and continues with their operand list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EqualsToken)) != null)
			return MatchCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The first operand goes through MatchArgumentFlatmap. Each resulting frame flows through
		/// label 6 with the remaining operands, which must be exactly one. Example: (EqualsToken
		/// (IdToken n) v) yields Name n, Ref (IdToken n) and Value v. With no operands the empty
		/// stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = MatchArgumentFlatmap(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flwaux = null;

				RuleClosure8 fl =this;
				int cid =  6;
				object[] ob = new object[3];
				ob[ 0 ] = exp.cdr;
				ob[ 1 ] = env;
				ob[ 2 ] = globals;
				flwaux = flw.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fl, cid, ob));

				return flwaux;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Value to the single remaining operand; zero or several operands fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, exp.car));
				return cframe;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the operand as an IdToken form, then binds Ref to the whole form. exp here is
		/// still the unstripped form, because MatchLetExpression reassigns only its own parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentFlatmap (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = null;

			flw = MatchLetExpression(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flwaux = null;

			RuleClosure8 fl = this;
			int cid = 5;
			object[] ob = new object[3];
			ob[ 0 ] = exp;
			ob[ 1 ] = env;
			ob[ 2 ] = globals;
			flwaux = flw.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fl, cid, ob));

			return flwaux;
		}

		/// <summary>
		/// Binds Ref to the entire IdToken form; never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFrame (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, exp));

			return cframe;
		}

		/// <summary>
		/// Accepts only IdToken forms and continues with their operand list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdToken)) != null)
			return BindLetBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Name to the single IdToken operand; (IdToken) and (IdToken a b) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLetBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, exp.car));
				return cframe;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Id 0's body, in three forced steps like ExpandRewriteRule. First comes a profiler
		/// StartBlock guarded by IsProfiling and IsProfilingMaps (labels 3377 to 3380). Next,
		/// ExpandTemplateBody is evaluated into ProfilerResult. Last comes a FinishBlock guarded
		/// the same way (3389 to 3392). Reading ProfilerResult back after the last step lets the
		/// FinishBlock run after the value is computed. The profiling steps' own values are
		/// dropped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 env.lookupVariable(Symbols.IsProfiling).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3378, 3377, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3380, 3379, this, env, globals)).forceAllSolutions();
			 env.defineVariable(Symbols.ProfilerResult, ExpandTemplateBody(env, globals)).forceAllSolutions();
			 env.lookupVariable(Symbols.IsProfiling).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3390, 3389, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3392, 3391, this, env, globals)).forceAllSolutions();
			 return env.lookupVariable(Symbols.ProfilerResult);
		}

		/// <summary>
		/// Inner body for id 0, wrapped in its own profiling block keyed on IsProfilingEnvironments
		/// (labels 3381 to 3388), with its value stored in Result. MtMap3 builds the value from
		/// Ref, the FetchCompleteName result for Ref, and an EqualsToken form. That form's target
		/// is DotToken applied to (JokerToken of ThisToken()) and Name, and its source is Value.
		/// Eval evaluates the result in JokerEnvironment1, then Eval evaluates that outcome in
		/// JokerEnvironment2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplateBody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 env.lookupVariable(Symbols.IsProfiling).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3382, 3381, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3384, 3383, this, env, globals)).forceAllSolutions();
			 // MUtils.theexecuting runs the FetchCompleteName form against the value of Ref with
			 // an empty argument list. forceAllSolutions makes the definition of Result complete
			 // before the closing profiler step.
			 env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.MtMap3).apply(env.lookupVariable(Symbols.Ref).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.FetchCompleteName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Symbols.Ref)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.EqualsToken).apply(env.lookupVariable(Symbols.DotToken).apply(env.lookupVariable(Symbols.JokerToken).apply(env.lookupVariable(Symbols.ThisToken).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.Value).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.JokerEnvironment1).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.JokerEnvironment2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			 env.lookupVariable(Symbols.IsProfiling).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3386, 3385, this, env, globals)).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3388, 3387, this, env, globals)).forceAllSolutions();
			 return env.lookupVariable(Symbols.Result);
		}

		/// <summary>
		/// Computes the StartBlock text for EvaluateFirstRule in the same way as
		/// ResolveQuotedTemplate. The difference is that it formats the quoted form (MtMap2
		/// (CaretAnd (EqualsToken (CaretAnd (IdToken Name) Ref) Value) Expression)). It then
		/// matches the result with a separate copy of the character matcher, whose callbacks use
		/// labels 0 to 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQuotedRule (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp y = env.lookupVariable(Symbols.Format).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, TranslationConstants.FormatAToken.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.MtMap2, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.CaretAnd, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.EqualsToken, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.CaretAnd, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.IdToken, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Name, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Ref, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Value, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Symbols.Expression, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flaux = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// If y is a matching StringAtom, the functor characters are returned through
			// StringToken. Otherwise y is bound to XSymbol and returned.
			flaux = MatchStringExpression(y, cframe, env, globals);
			if (flaux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(flaux.getHead());
				return env.lookupVariable(Symbols.StringToken).apply(env.lookupVariable(Symbols.FunctorChars).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			if ((flaux = BindExpressionValue(y, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(flaux.getHead());

				return env.lookupVariable(Symbols.XSymbol);
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}

		/// <summary>
		/// Binds XSymbol to expr; never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionValue (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XSymbol, expr));

			return cframe;
		}

		/// <summary>
		/// Only StringAtom values match, and their characters go to MatchStringCharSequence as a
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			return MatchStringCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Same shape checks as MatchEllipsisTail: QuoteChar, then an opening marker tested by
		/// MatchMarkerBranch, then the remaining cells continue through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringCharSequence (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(TranslationConstants.QuoteChar))
			exp = exp.cdr;
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = MatchMarkerBranch(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable flwaux = null;

				RuleClosure8 fl = this;
				int cid = 4;
				object[] ob = new object[3];
				ob[ 0 ] = exp.cdr;
				ob[ 1 ] = env;
				ob[ 2 ] = globals;
				flwaux = flw.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(fl, cid, ob));

				return flwaux;
			}
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the functor scan with an empty segment at the first remaining cell.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentIterate(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scan as MatchSegmentLoop. It binds FunctorChars to the cells before the first
		/// SpaceChar split that lets the parameter scan succeed. Later splits go to the label 3
		/// promise, which resumes one cell later from starter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentIterate (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame starter = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctorChars, s));

			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (( fl = MatchSegmentWithPrefix(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa37 = fl;
					RuleClosure8 fb3 = this;
					int fc3 = 3;
					object[] ob9 = new object[5];
					ob9[0] = exp;
					ob9[1] = iseg;
					ob9[2] = starter;
					ob9[3] = env;
					ob9[4] = globals;
					return fa37.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(fb3, fc3, ob9));
				}
				exp = exp.cdr;
				s.setEnd(exp);
			}

			 return MatchSegmentWithPrefix(exp, cframe, env, globals);
		}

		/// <summary>
		/// The split must be SpaceChar, which is dropped before the parameter scan.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentWithPrefix (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(TranslationConstants.SpaceChar))
			exp = exp.cdr;
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			return MatchSegmentTailItems(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same as MatchSegmentItems: FunctionParamsChars covers everything before the final cell,
		/// which must be a closing marker. The label 2 promise resumes one cell later and cannot
		/// match again.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTailItems (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame starter = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom s = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionParamsChars, s));

			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (( fl = MatchSegmentOnlyElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa32 = fl;
					RuleClosure8 fb2 = this;
					int fc2 = 2;
					object[] ob8 = new object[5];
					ob8[0] = exp;
					ob8[1] = iseg;
					ob8[2] = starter;
					ob8[3] = env;
					ob8[4] = globals;
					return fa32.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(fb2, fc2, ob8));
				}
				exp = exp.cdr;
				s.setEnd(exp);
			}

			 return MatchSegmentOnlyElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Passes only on the final cell of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOnlyElement (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			return MatchSegmentElementPromise(exp.car, cframe, env, globals);
			else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Tests CloseParenChar first, with a deferred CloseBracketChar test through label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElementPromise (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame starter = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;

			fl = MatchAltMarkerOne(exp, cframe, env, globals);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa31 = fl;
			RuleClosure8 fb1 = this;
			int fc1 = 1;
			object[] ob7 = new object[4];
			ob7[0] = exp;
			ob7[1] = starter;
			ob7[2] = env;
			ob7[3] = globals;
			return fa31.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(fb1, fc1, ob7));
		}

		/// <summary>
		/// Label 1's test: CloseBracketChar, frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerOne (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!exp.equalp(TranslationConstants.CloseBracketChar))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			return cframe;
		}

		/// <summary>
		/// CloseParenChar test, frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltMarkerOne (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!exp.equalp(TranslationConstants.CloseParenChar))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			return cframe;
		}

		/// <summary>
		/// Tests OpenParenChar first, with a deferred OpenBracketChar test through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerBranch (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame starter = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;

			fl = MatchTertiaryMarkerOne(exp, cframe, env, globals);
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable fa30 = fl;
			RuleClosure8 fb0 = this;
			int fc0 = 0;
			object[] ob6 = new object[4];
			ob6[0] = exp;
			ob6[1] = starter;
			ob6[2] = env;
			ob6[3] = globals;
			return fa30.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(fb0, fc0, ob6));
		}

		/// <summary>
		/// Label 0's test: OpenBracketChar, frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerTwo (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!exp.equalp(TranslationConstants.OpenBracketChar))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			return cframe;
		}

		/// <summary>
		/// OpenParenChar test; on success the frame comes back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTertiaryMarkerOne (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if (!exp.equalp(TranslationConstants.OpenParenChar))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			return cframe;
		}
	}
}
