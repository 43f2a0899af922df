/*
 * Implements four pattern-matching rewrite rules over s-expression lists; the closure id given to
 * the constructor picks which one apply runs. Rules 1 to 3 take a four-element argument list:
 * PreStats, NewAssignments, ProcessedElems, and a segment of elements still to handle. Rule 2
 * moves a leading FieldDecl whose condition holds, rule 1 moves any leading element, and rule 3
 * matches only when the segment is empty and returns EPair of the two lists. Rule 0 scans one
 * segment for two UpgradeTodoMarker elements with equal arguments and rebuilds it without the
 * second one. Matching grows a Frame of bindings step by step, and where several matches are
 * possible it returns lazy streams joined by flatmap and interleave; their continuations re-enter
 * the class through call with a numeric label. apply then evaluates a result template in the
 * closure's env adjoined with the first frame, or with every frame when exp is CallXOperator.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Tubufnfou_Dpouspm_norrerex
{
	using StatementSymbols = Zenletia.JLCA.StatementControl.StatementSymbols;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// The only field declared here is closureid; all match state travels in Frame arguments and in
    /// the object arrays captured by continuations.
    /// </summary>
    public class SyntaxRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Rule 3 matcher: succeeds only for exactly four elements whose last is an empty
        /// SegmentAtom, binding the first three to PreStats, NewAssignments and ProcessedElems. The
        /// frame itself is returned as the single result; any other shape gives theEmptyStream,
        /// which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRestPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Unlike the other matchers, this checks the length once with Length() and then reads
            // the first three slots without testing each for nil.
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.PreStats, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.NewAssignments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.ProcessedElems, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The fourth element must be a segment and must hold nothing; a non-segment, or a
                // segment that still has items, gives theEmptyStream.
                if (((object)exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) && ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)((object)exp.car)).isEmpty())
                {
                    {
                        exp = exp.cdr;
                        return cframe;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 3 result: applies whatever EPair names in env to the two-item list (NewAssignments
        /// ProcessedElems). The nested cross calls with consFunc build that list right to left onto
        /// Compound.nil. PreStats is matched but does not appear in the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(StatementSymbols.EPair).apply(env.lookupVariable(StatementSymbols.NewAssignments).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.ProcessedElems).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Rule 2 matcher: walks the argument list slot by slot, binding PreStats, NewAssignments
        /// and ProcessedElems, then requires exactly one more element, the segment handed to
        /// MatchFieldDeclSegment. Fewer than four elements fails at the first missing slot.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDeclPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.PreStats, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.NewAssignments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.ProcessedElems, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Both tests together mean exactly one element remains. With five elements exp.cdr is
            // not nil, so the match fails.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchFieldDeclSegment(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a SegmentAtom holds elements to scan; its segmentValue list goes on to
        /// MatchFieldDeclElements, and any other value fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDeclSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchFieldDeclElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The segment must be nonempty and its first element must match MatchFieldDecl. For each
        /// frame that match yields, continuation label 7 binds Rest to the elements after it. An
        /// empty segment fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDeclElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // flatmap calls call(7, state, frame) once per frame from MatchFieldDecl, so the
                // state array must keep the order exp.cdr, env, globals that label 7 reads back.
                return MatchFieldDecl(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continues after a matched field declaration; exp is the list of elements following it,
        /// possibly Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDeclRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindFieldDeclRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to a segment running from exp to nil, which is every element after the
        /// matched declaration. The extended frame is the single result, so this step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFieldDeclRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts an element only when WfeHelper.wfeFunctorCheckExpression returns non-null for it
        /// with the FieldDecl symbol. The returned value is then cast to Compound, and its cdr
        /// holds the declaration's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.FieldDecl)) != null)
            {
                return MatchFieldDeclArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A field declaration must have exactly two arguments: the first is bound to Name, the
        /// second goes to BindInit as Init. With one or three arguments theEmptyStream comes back
        /// before any condition is evaluated.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFieldDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // BindInit runs first because EvaluateDeclarationCondition looks Init up in the
                // environment adjoined with this frame.
                return CheckDeclarationCondition(BindInit(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Keeps matchresult only when the declaration condition is not Globals.FALSE. A condition
        /// stream with several values is filtered through label 6, so matchresult appears once for
        /// each non-FALSE value: values v1, FALSE, v2 yield matchresult twice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDeclarationCondition(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A failed match passes straight through, so the condition is never evaluated without
            // bindings.
            if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable consequent = null;
            // Adjoining the matched frame to env lets PreStats and Init resolve to the values just
            // bound, while every other symbol resolves in env.
            consequent = EvaluateDeclarationCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if ((object)consequent == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                consequent = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // A singleton stream is treated as the value itself and compared with
                // Globals.FALSE by reference. Any object other than that one counts as success.
                if (consequent.isSingletonStream())
                {
                    if ((object)consequent != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        consequent = matchresult;
                    }
                    else
                    {
                        consequent = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // Several condition values: label 6 maps each value to matchresult or to
                    // nothing, and flatmap joins the pieces.
                    consequent = consequent.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { matchresult }));
                }
            }
            return consequent;
        }
        
        /// <summary>
        /// Applies IsADeclarationIn to the list (PreStats OfAVarUsedIn Init). No matcher in this
        /// class binds OfAVarUsedIn, so its value comes from env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDeclarationCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(StatementSymbols.IsADeclarationIn).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.OfAVarUsedIn).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Init).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Adds the Init binding and returns the extended frame as a one-frame result; this step
        /// cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInit(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Init, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        
        /// <summary>
        /// Rule 2 result: calls ExtractAssignments with four arguments. These are PreStats
        /// unchanged; Segment of the NewAssignments elements followed by PercentEquals applied to
        /// (IdMarker applied to Name, Init); Segment of the ProcessedElems elements followed by
        /// FieldDecl applied to Name alone; and Rest. appendFunc splices a bound list's elements,
        /// while consFunc adds one item. Example: with NewAssignments (a), ProcessedElems (p), Name
        /// n and Init i, the middle arguments are Segment(a, PercentEquals(IdMarker(n), i)) and
        /// Segment(p, FieldDecl(n)). The Init value moves into the assignment, and the declaration
        /// keeps only its name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFieldDeclResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(StatementSymbols.ExtractAssignments).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.NewAssignments).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.PercentEquals).apply(env.lookupVariable(StatementSymbols.IdMarker).apply(env.lookupVariable(StatementSymbols.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Init).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.ProcessedElems).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.FieldDecl).apply(env.lookupVariable(StatementSymbols.Name).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Rest).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Rule 1 matcher: has the same four-slot shape as MatchFieldDeclPattern, but the segment
        /// goes to MatchOtherElementSegment, which accepts any first element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherElementPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.PreStats, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.NewAssignments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.ProcessedElems, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Exactly one element must remain after the three bound slots; this is the segment to
            // scan.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchOtherElementSegment(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a SegmentAtom is scanned; any other fourth element fails the rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherElementSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchOtherElementElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds NotAFieldDecl to the first element without inspecting it, and binds Rest to the
        /// elements after it. Only an empty segment fails. For the segment (x y z), NotAFieldDecl
        /// is x and Rest covers (y z).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherElementElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.NotAFieldDecl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining list is passed both as the position and as the segment start.
            return BindOtherElementRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Rest becomes a segment from exp to nil, and the frame is returned as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOtherElementRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Rule 1 result: ExtractAssignments is applied to PreStats, NewAssignments unchanged,
        /// Segment of the ProcessedElems elements followed by NotAFieldDecl, and Rest. The element
        /// moves from the pending segment to the end of the processed ones. For ProcessedElems (p
        /// q) and NotAFieldDecl x, the third argument is Segment(p, q, x).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOtherElementResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(StatementSymbols.ExtractAssignments).apply(env.lookupVariable(StatementSymbols.PreStats).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.NewAssignments).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.ProcessedElems).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.NotAFieldDecl).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.Rest).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Rule 0 matcher: requires exactly one argument, a segment, which is searched for a marker
        /// followed somewhere later by an equal marker. It starts from an empty frame; all bindings
        /// come from the scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedMarkerPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchRepeatedMarkerSegment(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a SegmentAtom argument is scanned; anything else fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedMarkerSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchRepeatedMarkerElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The scan starts with exp as both the current position and the start iseg, so S0 begins
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedMarkerElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchLeadingStats(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each position in turn as the first marker. S0 is bound to rept, the elements from
        /// iseg up to exp. When no marker matches at exp, exp advances and rept.setEnd widens that
        /// same SegmentAtom already in the frame. At the first position that matches, its results
        /// are interleaved with a promise (label 3) that lazily resumes the scan one element later,
        /// so later first-marker positions are also explored. For (a M b M c), the try at a fails,
        /// S0 grows to (a), and the match at the first M is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingStats(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This is the frame before S0 is bound; the resumed scan starts from it and binds S0
            // to a new segment of its own.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_result = null;
            // rept is widened in place by the loop below, so each scan, including every resumed
            // one, builds its own.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom rept = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)rept));
            while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A nonempty result means a first marker and everything after it matched with S0
                // fixed at this prefix.
                if ((object)(match_result = MatchFirstMarker(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // interleave merges results from this position with those from later ones
                    // instead of exhausting this position first. The state array order (exp, iseg,
                    // cframe2, env, globals) is the one label 3 reads back.
                    return match_result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { exp, iseg, cframe2, env, globals }));
                }
                exp = exp.cdr;
                // This runs only after a failed attempt, so no frame that was returned sees its S0
                // change.
                rept.setEnd(exp);
            }
            // exp is nil here, so MatchFirstMarker returns theEmptyStream: no first marker exists
            // in the list.
            return MatchFirstMarker(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element at exp as the first marker, which binds Contents. For each resulting
        /// frame, label 2 continues with the elements after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchMarker(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The middle scan begins empty at the element that follows the first marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterFirstMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchMiddleStats(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Works like MatchLeadingStats but binds S2 to the elements between the two markers and
        /// resumes through label 1. Only the marker test differs: here the element must repeat the
        /// first marker's contents.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMiddleStats(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom rept = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)rept));
            while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((object)(match_result = MatchSecondMarker(exp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The state array order matches what label 1 reads back; cframe2 still lacks
                    // S2 so the resumed scan can bind its own.
                    return match_result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, cframe2, env, globals }));
                }
                exp = exp.cdr;
                rept.setEnd(exp);
            }
            // exp is nil here, so this returns theEmptyStream: no repeated marker follows.
            return MatchSecondMarker(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests the element at exp against the bound Contents; for each frame, label 0 continues
        /// with the elements after the second marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchRepeatedMarker(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The remaining list is passed both as the position and as the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterSecondMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindTrailingStats(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S3 gets every element after the second marker up to the end of the list, and the frame
        /// is the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingStats(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// The second marker must carry the same UpgradeTodoMarker functor as the first; its
        /// argument list then goes on to the content comparison.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.UpgradeTodoMarker)) != null)
            {
                return MatchRepeatedMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// No arguments are bound here; the arguments are only compared against Contents.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchRepeatedContents(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Compares the second marker's arguments one by one with the segment bound to Contents,
        /// using equalp, then requires that no arguments remain. If Contents is (x y), the
        /// arguments (x y) match, (x) fails when exp runs out, and (x y z) fails in MatchListEnd.
        /// On success the frame is returned unchanged, with no new bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedContents(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound end = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound start = null;
            // Contents must already be in cframe; MatchMarker binds it earlier in the same chain.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segent = cframe.getBinding(StatementSymbols.Contents).firstValue();
            if (segent is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segent;
                end = sa.getEnd();
                start = sa.getStart();
            }
            else
            {
                // A Contents value of any other kind raises an exception rather than counting as a
                // failed match.
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // Walks from start to end, comparing by reference. BindMarkerContents sets the end to
            // nil, so the walk covers all of the first marker's arguments.
            while ((object)start != (object)end)
            {
                if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    if (!exp.car.equalp(start.car)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                start = start.cdr;
                exp = exp.cdr;
            }
            // All of Contents matched; now the second marker must have no extra arguments.
            return MatchListEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds with cframe only when the list is exhausted; any leftover element fails the
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first marker may be any UpgradeTodoMarker element; its argument list, possibly
        /// empty, becomes Contents.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.UpgradeTodoMarker)) != null)
            {
                return MatchMarkerArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The argument list is passed both as the position and as the segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindMarkerContents(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Contents to a segment covering every argument up to nil; MatchRepeatedContents
        /// relies on that end when comparing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMarkerContents(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(StatementSymbols.Contents, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Rule 0 result: rebuilds the list as S0, then UpgradeTodoMarker applied to the Contents
        /// elements, then the S2 and S3 elements. It wraps that list with Segment and passes it as
        /// the single argument to RemoveRepeatedStats, so the second marker is dropped. For (a M(x)
        /// b M(x) c), the new segment holds a, M(x), b, c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRemoveRepeatedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(StatementSymbols.RemoveRepeatedStats).apply(env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.S0).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.UpgradeTodoMarker).apply(env.lookupVariable(StatementSymbols.Contents).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(StatementSymbols.S2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(StatementSymbols.S3).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Entry point for continuations created by flatmap, interleave promises and the per-frame
        /// builders. label picks the step, state holds the values captured when the continuation
        /// was created, in the order of its array, and arg is the stream element being mapped,
        /// usually a Frame. Labels 0, 2 and 7 continue a match from a frame; 1 and 3 resume a scan
        /// one element later; 4, 5 and 8 build a rule result; 6 filters on a condition value.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
            switch (label)
            {
                // After a second marker matches, state holds the elements after it, env and
                // globals, and arg is the frame.
                case 0:
                {
                    returnValue = MatchAfterSecondMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                }
                // state[0] is the position where the second marker matched; scanning resumes at
                // its cdr from the frame without S2.
                case 1:
                {
                    returnValue = MatchMiddleStats(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                }
                // After a first marker matches, the middle scan starts at the elements after it.
                case 2:
                {
                    returnValue = MatchAfterFirstMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                }
                // state[0] is the position where the first marker matched; scanning resumes at its
                // cdr from the frame without S0.
                case 3:
                {
                    returnValue = MatchLeadingStats(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                }
                // Per-frame result for rule 0: the frame from arg.getHead() is adjoined to the
                // closure's env and stored in InternalFunction.addjoinresult, and the result is
                // built there.
                case 4:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    returnValue = BuildRemoveRepeatedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                }
                // Per-frame result for rule 1, built the same way as label 4.
                case 5:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    returnValue = BuildOtherElementResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                }
                // Filter used by CheckDeclarationCondition: a non-FALSE condition value yields the
                // saved match frame, and FALSE yields nothing.
                case 6:
                {
                    if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        returnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
                // After a field declaration matches, state holds the elements after it, env and
                // globals.
                case 7:
                {
                    returnValue = MatchFieldDeclRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                }
                // Per-frame result for rule 2, built the same way as label 4.
                case 8:
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    returnValue = BuildFieldDeclResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// cid selects the rule that apply runs: 0 removes a repeated marker, 1 moves any element,
        /// 2 moves a field declaration, and 3 ends on an empty segment. env goes to the base
        /// closure, and results are built in it.
        /// </summary>
        public SyntaxRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// The rule selector, set once by the constructor; only the values 0 to 3 have a case in
        /// apply.
        /// </summary>
        private int closureid = 0;
        /// <summary>
        /// Runs the rule chosen by closureid on args; exp acts as a mode. When exp is
        /// CallXOperator, rules 0 to 2 return a stream built from every matching frame, and a
        /// failed match returns theEmptyStream. Otherwise only the first frame is used, and a
        /// failed match returns exp itself if it is a SymbolAtom, or throws UnknownErrorException.
        /// Rule 3 always builds from the first frame only.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnval = null;
            // For a closureid outside 0 to 3, bindings stays null, so the failure branch below is
            // skipped and null is returned.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            switch (closureid)
            {
                case 3:
                {
                    // Rule 3 has no all-frames branch; a successful match here is a single frame.
                    bindings = MatchEmptyRestPattern(args, env, globals);
                    if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        returnval = BuildPairResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
                    }
                    break;
                }
                case 2:
                {
                    bindings = MatchFieldDeclPattern(args, env, globals);
                    // No match: returnval stays null, and the shared handling after the switch
                    // sets it.
                    if ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                    }
                    else if ((object)exp != (object)StatementSymbols.CallXOperator)
                    {
                        returnval = BuildFieldDeclResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
                    }
                    else
                    {
                        // All matches wanted: label 8 builds one result per frame, so a condition
                        // with several non-FALSE values gives several results.
                        returnval = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
                    }
                    break;
                }
                case 1:
                {
                    bindings = MatchOtherElementPattern(args, env, globals);
                    if ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                    }
                    else if ((object)exp != (object)StatementSymbols.CallXOperator)
                    {
                        returnval = BuildOtherElementResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
                    }
                    else
                    {
                        // All matches wanted: label 5 builds one result per frame.
                        returnval = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                    }
                    break;
                }
                case 0:
                {
                    // Rule 0 also tries every first and second marker position lazily, so with
                    // CallXOperator each valid pair of equal markers gives its own result.
                    bindings = MatchRepeatedMarkerPattern(args, env, globals);
                    if ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                    }
                    else if ((object)exp != (object)StatementSymbols.CallXOperator)
                    {
                        returnval = BuildRemoveRepeatedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
                    }
                    else
                    {
                        // All matches wanted: label 4 builds one result per frame.
                        returnval = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
                    }
                    break;
                }
            }
            // Shared failure handling for every rule, run only when the matcher returned
            // theEmptyStream.
            if ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // When all matches are wanted, no match simply means an empty result.
                if ((object)exp == (object)StatementSymbols.CallXOperator)
                {
                    returnval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol argument is returned unchanged; any other non-null exp is reported
                    // by its ToString text, and a null exp as "Out of the language".
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        returnval = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
                    }
                }
            }
            return returnval;
        }
    }
}
