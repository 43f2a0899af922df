/*
 * Implements one compiled rule as a closure over an environment. With closure id 0, apply parses
 * its arguments into a frame and runs RunQuery; with closure id 1 and no arguments, it runs the
 * rule body starting at ExecuteRule. RunQuery prepares flags and CompleteJspName, then applies a
 * new id-1 closure over that same environment, so the body sees the argument bindings. The body is
 * a cascade (ExecuteRule, ResolveRuleArguments, ApplyRuleBody, ProcessConditions,
 * DefineClauseBindings, MatchClauseHead, ApplyClause, SolveGoals) in which each step stores a
 * candidate in Temp, and NullPredicate on Temp picks between returning it and running the next
 * step. Branches are ifinternalfunction objects with two numeric labels dispatched by ifmethod,
 * and stream continuations are GenericInternalFunction or GenericPromise objects dispatched by
 * call. Pattern helpers match compounds by functor, split segments and scan character lists,
 * returning a Frame of bindings or KStream.theEmptyStream on failure.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.JLCA.LogicRules
{
    /// <summary>
    /// A ClosureAtom whose apply behaviour is picked by closureid; the env passed to the base
    /// constructor is the captured environment that apply and call label 7 join new frames onto.
    /// </summary>
    public class RelationClosure:ClosureAtom
    {
        /// <summary>
        /// Branch dispatcher for ifinternalfunction: every ifinternalfunction built here names two
        /// labels, and the one chosen comes back here with the same env and globals. Labels come in
        /// pairs such as 1790 and 1789, so a case and its partner are the two outcomes of one test;
        /// some cases only return a constant (TRUE, FALSE, nil) or a variable, and the rest run a
        /// step method or build a result form.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
                // 1789, 1787, 1785 and 1783 end the cascade early: each is paired with a call of
                // the next step (1790, 1788, 1786, 1784) after NullPredicate on Temp, so the value
                // already in Temp becomes the rule's result.
                case 1789:
                    result = env.lookupVariable(SymbolCatalog.Temp);
                    break;

                // Continues the cascade; ResolveRuleArguments overwrites Temp with setVariable,
                // which relies on ExecuteRule having defined Temp first.
                case 1790:
                    result = ResolveRuleArguments(env, globals);
                    break;

                case 1787:
                    result = env.lookupVariable(SymbolCatalog.Temp);
                    break;

                case 1788:
                    result = ApplyRuleBody(env, globals);
                    break;

                case 1785:
                    result = env.lookupVariable(SymbolCatalog.Temp);
                    break;

                case 1786:
                    result = ProcessConditions(env, globals);
                    break;

                case 1783:
                    result = env.lookupVariable(SymbolCatalog.Temp);
                    break;

                case 1784:
                    result = DefineClauseBindings(env, globals);
                    break;

                // Paired with 1782 after the inheritance and package tests in ApplyClause: IdName,
                // the PercentId form defined by DefineClauseBindings, is returned unchanged.
                case 1781:
                    result = env.lookupVariable(SymbolCatalog.IdName);
                    break;

                case 1782:
                    result = SolveGoals(env, globals);
                    break;

                // 1779 and 1780 are the outcomes of the inheritance test in ApplyClause: 1780
                // compares the class package of Parent's handle with Win32PackageName through
                // EqualPredicate, while 1779 gives FALSE without that comparison.
                case 1779:
                    result = Globals.FALSE;
                    break;

                case 1780:
                    result = env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.StGetClassPackage).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Parent)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)InteropConstants.Win32PackageName).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;

                // 1777 and 1778 are the final outcomes in SolveGoals: 1778 builds
                // PercentNew(PercentCall(PercentDot(PercentId(Win32ApiName), GetRightSide of
                // Parent's Name member), PercentParam(PercentDot(PercentId(NewIdName),
                // CallbackName)))), while 1777 returns IdName.
                case 1777:
                    result = env.lookupVariable(SymbolCatalog.IdName);
                    break;

                case 1778:
                    result = env.lookupVariable(SymbolCatalog.PercentNew).apply(env.lookupVariable(SymbolCatalog.PercentCall).apply(env.lookupVariable(SymbolCatalog.PercentDot).apply(env.lookupVariable(SymbolCatalog.PercentId).apply(((Sexp)InteropConstants.Win32ApiName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetRightSide).apply(MUtils.theexecuting(new Compound(SymbolCatalog.Name, Compound.nil), env.lookupVariable(SymbolCatalog.Parent)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentParam).apply(env.lookupVariable(SymbolCatalog.PercentDot).apply(env.lookupVariable(SymbolCatalog.PercentId).apply(env.lookupVariable(SymbolCatalog.NewIdName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)InteropConstants.CallbackName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;

                // 1775 gives FALSE and 1776 gives UnnecessaryCreation, the TRUE or FALSE that
                // SolveGoals stored from UnifyGoal before this branch runs.
                case 1775:
                    result = Globals.FALSE;
                    break;

                case 1776:
                    result = env.lookupVariable(SymbolCatalog.UnnecessaryCreation);
                    break;

                // 1773 and 1774 replace the result of comparing NewName with nil by a constant,
                // 1773 giving TRUE and 1774 FALSE, which then drives the next branch in
                // SolveGoals.
                case 1773:
                    result = Globals.TRUE;
                    break;

                case 1774:
                    result = Globals.FALSE;
                    break;

                // Chosen against 1772 (nil) after NullPredicate on GetEnclosingInstanceList(); it
                // tests CompleteJspName with NullPredicate, maps that to TRUE (1767) or FALSE
                // (1768), and that constant picks between the dotted form 1769 and the bare
                // PercentId form 1770.
                case 1771:
                    result = env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.CompleteJspName).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1768, 1767, (Ifable)this, env, globals)).flatmap(new ifinternalfunction(1770, 1769, (Ifable)this, env, globals));
                    break;

                case 1772:
                    result = Compound.nil;
                    break;

                // Builds PercentDot of PercentId(EnclosingInstanceList) and the corrected, renamed
                // Name; the RenameIfNeeded arguments are the same five that DefineClauseBindings
                // uses for NewIdName.
                case 1769:
                    result = env.lookupVariable(SymbolCatalog.PercentDot).apply(env.lookupVariable(SymbolCatalog.PercentId).apply(env.lookupVariable(SymbolCatalog.EnclosingInstanceList).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.IdNameCorrection).apply(env.lookupVariable(SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetCompleteName).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NoWarning).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;

                // The same corrected, renamed Name as 1769, wrapped only in PercentId with no
                // enclosing-instance prefix.
                case 1770:
                    result = env.lookupVariable(SymbolCatalog.PercentId).apply(env.lookupVariable(SymbolCatalog.IdNameCorrection).apply(env.lookupVariable(SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetCompleteName).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NoWarning).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;

                case 1767:
                    result = Globals.TRUE;
                    break;

                case 1768:
                    result = Globals.FALSE;
                    break;

                case 1765:
                    result = Compound.nil;
                    break;

                // Builds PercentId of StringAppend(left side of a complete name, FieldsPrefix,
                // corrected Name); NullPredicate on CompleteJspName picks that complete name,
                // either CompleteJspName itself (1761) or StGetCompleteName of Self's handle
                // (1762).
                case 1766:
                    result = env.lookupVariable(SymbolCatalog.PercentId).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.CompleteJspName).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1762, 1761, (Ifable)this, env, globals)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)InteropConstants.FieldsPrefix).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.IdNameCorrection).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;

                case 1763:
                    result = Globals.FALSE;
                    break;

                // 1764 asks StIsInInterface about Self's handle, and 1763 gives FALSE without
                // asking.
                case 1764:
                    result = env.lookupVariable(SymbolCatalog.StIsInInterface).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Self)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;

                case 1761:
                    result = env.lookupVariable(SymbolCatalog.CompleteJspName);
                    break;

                case 1762:
                    result = env.lookupVariable(SymbolCatalog.StGetCompleteName).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Self)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;

                case 1759:
                    result = Compound.nil;
                    break;

                // 1760 runs RetractAllFacts and 1759 gives nil; the choice comes from the
                // 1757/1758 outcome in ResolveRuleArguments.
                case 1760:
                    result = RetractAllFacts(env, globals);
                    break;

                case 1757:
                    result = Globals.FALSE;
                    break;

                // Tests whether GetHandle() equals Zero; reached only through the comparison of
                // Name with OuterThisFieldName.
                case 1758:
                    result = env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)InteropConstants.Zero).cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;

                case 1755:
                    result = Compound.nil;
                    break;

                // Chosen against 1755 (nil) by EmptySegmentPredicate on WithoutMapOpt, the segment
                // BuildFrame bound to the arguments after the first; NullPredicate on
                // GetEnclosingInstanceList() then picks MtMap of Self (1754) or MtMap of the Name
                // member of EnclosingInstanceList (1753).
                case 1756:
                    result = env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.GetEnclosingInstanceList).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1754, 1753, (Ifable)this, env, globals));
                    break;

                case 1753:
                    result = env.lookupVariable(SymbolCatalog.MtMap).apply(env.lookupVariable(SymbolCatalog.DollarDot).apply(env.lookupVariable(SymbolCatalog.DollarId).apply(env.lookupVariable(SymbolCatalog.EnclosingInstanceList).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;

                case 1754:
                    result = env.lookupVariable(SymbolCatalog.MtMap).apply(env.lookupVariable(SymbolCatalog.Self).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;

                case 1751:
                    result = Compound.nil;
                    break;

                // 1752 runs MarkDatabaseLoaded and 1751 gives nil; the choice comes from the
                // 1749/1750 outcome in RunQuery.
                case 1752:
                    result = MarkDatabaseLoaded(env, globals);
                    break;

                case 1749:
                    result = Globals.FALSE;
                    break;

                // StIsInScope on Name; its alternative 1749 is FALSE.
                case 1750:
                    result = env.lookupVariable(SymbolCatalog.StIsInScope).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil), null, globals);
                    break;

                case 1747:
                    result = Globals.TRUE;
                    break;

                // Chosen by IsJspClass in RunQuery: 1748 runs LoadFacts, while 1747 gives TRUE and
                // leaves CompleteJspName nil.
                case 1748:
                    result = LoadFacts(env, globals);
                    break;

                // 1745 and 1746 end LoadFacts: 1745 clears CompleteJspName to nil, and 1746 keeps
                // only GetWholeRightSide of it; both use setVariable, so they need the binding
                // RunQuery defines before LoadFacts can run.
                case 1745:
                    result = env.setVariable(SymbolCatalog.CompleteJspName, Compound.nil);
                    break;

                case 1746:
                    result = env.setVariable(SymbolCatalog.CompleteJspName, env.lookupVariable(SymbolCatalog.GetWholeRightSide).apply(env.lookupVariable(SymbolCatalog.CompleteJspName).cross(Compound.consFunc, Compound.nil), null, globals));
                    break;

                case 1743:
                    result = Globals.FALSE;
                    break;

                // 1744 runs CheckSegmentGoal and 1743 gives FALSE; the choice comes from the
                // inheritance result of ResolveSegmentHead.
                case 1744:
                    result = CheckSegmentGoal(env, globals);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Binds the first argument to TlSymbol and hands the rest to EvaluateSequence, which must
        /// consume all of it; an empty argument list gives KStream.theEmptyStream, which apply
        /// treats as a failed match. Example: args (T (WithoutMapShift)) give TlSymbol = T and
        /// WithoutMapOpt bound to a segment over the one remaining item.
        /// </summary>
        public Flowable BuildFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TlSymbol, exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;

            // exp is passed twice, once as the fixed start of the segment and once as the moving
            // current position.
            return EvaluateSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches each remaining element with EvaluateExpression, with WithoutMapOpt bound to a
        /// SegmentAtom from iseg to the current position; setEnd moves that end forward after each
        /// match, so on success the segment spans everything consumed. The first element that fails
        /// stops the loop, and FinishSequence then fails because exp is not nil.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable parsed = null;
            SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
            // there is a binding var-segment...
            cframe = cframe.addBinding(new Binding(SymbolCatalog.WithoutMapOpt, segmentAtom));
            for (; exp != Compound.nil; segmentAtom.setEnd(exp))
                if ((parsed = EvaluateExpression(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single-frame result replaces cframe and the loop carries on; a multi-frame
                    // result is continued through label 6, which re-enters this method with each
                    // frame and the rest of the list.
                    if (parsed.isSingletonStream())
                        cframe = (Frame)parsed.getHead();
                    else
                        return parsed.flatmap(new GenericInternalFunction(this, 6, exp, iseg, env, globals));
                }
                else
                    return FinishSequence(exp, cframe, env, globals);

            return FinishSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Delegates to ExpandFunctor so that each list element has to pass the functor check.
        /// </summary>
        public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when the whole list was consumed, returning the accumulated frame as the
        /// one solution.
        /// </summary>
        public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only an element whose functor is WithoutMapShift with nothing after it; the
        /// non-null result of the check is treated as a Compound whose cdr holds the remaining
        /// arguments. Example: (WithoutMapShift) matches, while (WithoutMapShift x) fails in
        /// CheckTailEmpty and so fails the whole sequence.
        /// </summary>
        public Flowable ExpandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.WithoutMapShift)) != null)
                return CheckTailEmpty(((Compound)exp).cdr, cframe, env, globals); // get ride of the functor.
            else
                return KStream.theEmptyStream;
        }

        public Flowable CheckTailEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // when the expression becomes NIL cframe is returned.
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Prepares the environment before the rule body. OuterLocalVars is reset to FALSE and
        /// CompleteJspName is defined as nil, and IsJspClass picks LoadFacts (1748) or TRUE (1747).
        /// Then ContextClassification equal to ExpressionName, or failing that to AmbiguousName,
        /// picks StIsInScope on Name (1750) or FALSE (1749), and that outcome picks
        /// MarkDatabaseLoaded (1752) or nil (1751). Each statement is forced so its effect is in
        /// env before the next one reads it.
        /// </summary>
        public Flowable RunQuery(Environment env, Globals globals)
        {
            // setVariable here, unlike defineVariable on the next line: OuterLocalVars must
            // already exist in an enclosing frame, while CompleteJspName gets a new binding in
            // this env.
            env.setVariable(SymbolCatalog.OuterLocalVars, Globals.FALSE).forceAllSolutions();
            env.defineVariable(SymbolCatalog.CompleteJspName, Compound.nil).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.IsJspClass).flatmap(new ifinternalfunction(1748, 1747, (Ifable)this, env, globals)).forceAllSolutions();
            // Label 3 is ReduceNegationLazy, which turns a FALSE comparison into a second
            // comparison with AmbiguousName, so the branch sees either comparison succeeding.
            env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ExpressionName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, env, globals)).flatmap(new ifinternalfunction(1750, 1749, (Ifable)this, env, globals)).flatmap(new ifinternalfunction(1752, 1751, (Ifable)this, env, globals)).forceAllSolutions();
            // Passing this env to the new closure lets ExecuteRule and the later steps see
            // TlSymbol, WithoutMapOpt and CompleteJspName.
            return ((Sexp)new RelationClosure(1, env, globals)).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// First step of the body and the only one that defines Temp; the later steps assign it
        /// with setVariable, so this step must run first. Temp gets nil (1755) or an MtMap form
        /// (1756), chosen by EmptySegmentPredicate on WithoutMapOpt; NullPredicate on Temp then
        /// returns Temp (1789) or moves on to ResolveRuleArguments (1790).
        /// </summary>
        public Flowable ExecuteRule(Environment env, Globals globals)
        {
            env.defineVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.EmptySegmentPredicate).apply(env.lookupVariable(SymbolCatalog.WithoutMapOpt).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1756, 1755, (Ifable)this, env, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1790, 1789, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Second step: the comparison of Name with OuterThisFieldName picks the
        /// GetHandle()-equals-Zero test (1758) or FALSE (1757), and that outcome sets Temp to
        /// RetractAllFacts' result (1760) or nil (1759). NullPredicate on Temp then returns it
        /// (1787) or continues to ApplyRuleBody (1788).
        /// </summary>
        public Flowable ResolveRuleArguments(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, ((Sexp)InteropConstants.OuterThisFieldName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1758, 1757, (Ifable)this, env, globals)).flatmap(new ifinternalfunction(1760, 1759, (Ifable)this, env, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1788, 1787, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Third step: ContextClassification equal to ExpressionName, or failing that to
        /// AmbiguousName via label 5, picks StIsInInterface of Self's handle (1764) or FALSE
        /// (1763). That outcome sets Temp to the PercentId field-name form (1766) or nil (1765),
        /// and NullPredicate on Temp returns it (1785) or continues to ProcessConditions (1786).
        /// </summary>
        public Flowable ApplyRuleBody(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ExpressionName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 5, env, globals)).flatmap(new ifinternalfunction(1764, 1763, (Ifable)this, env, globals)).flatmap(new ifinternalfunction(1766, 1765, (Ifable)this, env, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1786, 1785, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Fourth step: NullPredicate on GetEnclosingInstanceList() sets Temp to nil (1772) or to a
        /// renamed identifier form, dotted or bare (1771); NullPredicate on Temp then returns it
        /// (1783) or continues to DefineClauseBindings (1784).
        /// </summary>
        public Flowable ProcessConditions(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.Temp, env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.GetEnclosingInstanceList).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1772, 1771, (Ifable)this, env, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1784, 1783, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Fifth step: defines NewIdName as RenameIfNeeded over Name, ContextClassification,
        /// GetCompleteName(), GetHandle() and NoWarning, then IdName as PercentId of its corrected
        /// form. SolveGoals and label 1778 read NewIdName and MatchClauseHead reads IdName, so both
        /// definitions must come first.
        /// </summary>
        public Flowable DefineClauseBindings(Environment env, Globals globals)
        {
            env.defineVariable(SymbolCatalog.NewIdName, env.lookupVariable(SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetCompleteName).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NoWarning).cross(Compound.consFunc, Compound.nil))))), null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.PercentId).apply(env.lookupVariable(SymbolCatalog.IdNameCorrection).apply(env.lookupVariable(SymbolCatalog.NewIdName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            return MatchClauseHead(env, globals);
        }

        /// <summary>
        /// Destructures IdName, which must have functor PercentId and exactly one argument; that
        /// argument is bound to NName in a new frame joined onto env before ApplyClause runs. Any
        /// other shape makes the rule return FALSE.
        /// </summary>
        public Flowable MatchClauseHead(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolCatalog.IdName).getHead();
            Flowable v = null;
            Frame initialFrame = PairFrame.nil;
            if ((v = MatchPatternHead(exp, initialFrame, env, globals)) != KStream.theEmptyStream)
                return ApplyClause(env.adjoin((Frame)v.getHead()), globals);
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Defines TypeExp from GetExpType() and then Parent from StGetParent of TypeExp's handle;
        /// the order matters because Parent reads TypeExp. Whether TypeExp's handle inherits from
        /// ComMsDllCallbackHandle picks the package test on Parent (1780) or FALSE (1779), and that
        /// outcome picks SolveGoals (1782) or IdName (1781).
        /// </summary>
        public Flowable ApplyClause(Environment env, Globals globals)
        {
            env.defineVariable(SymbolCatalog.TypeExp, env.lookupVariable(SymbolCatalog.GetExpType).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.Parent, env.lookupVariable(SymbolCatalog.StGetParent).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.TypeExp)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.StInherits).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.TypeExp)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ComMsDllCallbackHandle).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1780, 1779, (Ifable)this, env, globals)).flatmap(new ifinternalfunction(1782, 1781, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Stores in UnnecessaryCreation whether ContextClassification() is a bare ExpressionName
        /// form, and in NewName the GetHash of NewIdName with CallbackChanged. The comparison of
        /// NewName with nil, mapped to a constant by 1773/1774, picks UnnecessaryCreation (1776) or
        /// FALSE (1775), and that picks the PercentNew construction (1778) or IdName (1777).
        /// </summary>
        public Flowable SolveGoals(Environment env, Globals globals)
        {
            env.defineVariable(SymbolCatalog.UnnecessaryCreation, UnifyGoal(env, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.NewIdName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CallbackChanged).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
            // Compound.nil.cross(Compound.consFunc, Compound.nil) is the one-element list holding
            // nil, so EqualPredicate receives NewName and nil as its two arguments.
            return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.NewName).cross(Compound.consFunc, Compound.nil.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1774, 1773, (Ifable)this, env, globals)).flatmap(new ifinternalfunction(1776, 1775, (Ifable)this, env, globals)).flatmap(new ifinternalfunction(1778, 1777, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Gives TRUE only when the first value of ContextClassification() has functor
        /// ExpressionName and no arguments; any other value reaches NoMatchFrame and gives FALSE.
        /// </summary>
        public Flowable UnifyGoal(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolCatalog.ContextClassification).apply(Compound.nil, null, globals).getHead();
            Flowable v = null;
            Frame initialFrame = PairFrame.nil;
            if ((v = MatchPattern(expr, initialFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)v.getHead());
                return Globals.TRUE;
            }
            else if ((v = NoMatchFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)v.getHead());
                return Globals.FALSE;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Succeeds with the frame it is given, so UnifyGoal's fallback branch is taken and yields
        /// FALSE.
        /// </summary>
        public Flowable NoMatchFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // we consider that a query that can not match with any rule is NIL... (falso)
            return cframe;
        }

        /// <summary>
        /// Succeeds only for a compound headed by ExpressionName with nothing after the functor,
        /// binding no variables.
        /// </summary>
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ExpressionName)) != null)
                return FinishPattern(((Compound)exp).cdr, cframe, env, globals); // get ride of the functor...
            else
                return KStream.theEmptyStream;
        }

        public Flowable FinishPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // when the expression becomes NIL cframe is returned.
            if (exp == Compound.nil)
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires functor PercentId and passes what follows it to BindSingleArgument.
        /// </summary>
        public Flowable MatchPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentId)) != null)
                return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals); // remove the functor...
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: (PercentId x) leaves (x) and binds NName to x; (PercentId) and (PercentId x y)
        /// both give the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // when the expression becomes nil*nil cframe is returned
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.NName, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation label 5 used by ApplyRuleBody. A non-FALSE comparison result passes through
        /// unchanged, while FALSE triggers a second comparison of ContextClassification with
        /// AmbiguousName, whose result goes through ReduceConditionStrict (label 4). A symbolic
        /// argument cannot be decided and raises UnknownErrorException.
        /// </summary>
        public Flowable ReduceConditionLazy(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
                return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.AmbiguousName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 4, env, globals));
            else
                return arg;
        }

        /// <summary>
        /// Returns its argument in both branches, since FALSE maps to FALSE; its only other effect
        /// is to throw for a symbolic argument.
        /// </summary>
        public Flowable ReduceConditionStrict(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
                return Globals.FALSE;
            else
                return arg;
        }

        /// <summary>
        /// Passes a PrintWarning of LogInnerClassThisNotSup1021 to AddPreStats on StatementsControl
        /// and forces it, then yields PercentId of EnclosingInstanceName as the value
        /// ResolveRuleArguments stores in Temp.
        /// </summary>
        public Flowable RetractAllFacts(Environment env, Globals globals)
        {
            MUtils.theexecuting(new Compound(SymbolCatalog.AddPreStats, Compound.nil), env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.PrintWarning).apply(env.lookupVariable(SymbolCatalog.LogInnerClassThisNotSup1021).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.PercentId).apply(((Sexp)InteropConstants.EnclosingInstanceName).cross(Compound.consFunc, Compound.nil), null, globals);
        }

        /// <summary>
        /// Same logic as ReduceConditionLazy, but it continues with label 2 into
        /// ReduceNegationStrict; RunQuery reaches it through label 3.
        /// </summary>
        public Flowable ReduceNegationLazy(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
                return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.AmbiguousName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, env, globals));
            else
                return arg;
        }

        /// <summary>
        /// Like ReduceConditionStrict, it returns its argument unless the argument is symbolic, in
        /// which case it throws.
        /// </summary>
        public Flowable ReduceNegationStrict(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
                return Globals.FALSE;
            else
                return arg;
        }

        /// <summary>
        /// Calls InsertParam on CurrentClassSymbol with its ConstructorParams, a PercentVariable
        /// form of the corrected and renamed Name, and an Arrow form of Self's type; this
        /// RenameIfNeeded call passes Name where the other calls pass GetCompleteName().
        /// </summary>
        public Flowable MarkDatabaseLoaded(Environment env, Globals globals)
        {
            MUtils.theexecuting(new Compound(SymbolCatalog.InsertParam, Compound.nil), env.lookupVariable(SymbolCatalog.CurrentClassSymbol)).apply(MUtils.theexecuting(new Compound(SymbolCatalog.ConstructorParams, Compound.nil), env.lookupVariable(SymbolCatalog.CurrentClassSymbol)).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentVariable).apply(env.lookupVariable(SymbolCatalog.PercentVar).apply(env.lookupVariable(SymbolCatalog.RenameIfNeeded).apply(env.lookupVariable(SymbolCatalog.IdNameCorrection).apply(env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NoWarning).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.StGetType).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Self)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
            // OuterLocalVars becomes TRUE only on this path; RunQuery resets it to FALSE each time
            // it starts.
            return env.setVariable(SymbolCatalog.OuterLocalVars, Globals.TRUE);
        }

        /// <summary>
        /// Sets CompleteJspName to StGetCompleteName of Self's handle. ResolveSegmentHead's
        /// inheritance result then picks CheckSegmentGoal (1744) or FALSE (1743), and that outcome
        /// either trims CompleteJspName to its GetWholeRightSide (1746) or clears it to nil (1745).
        /// </summary>
        public Flowable LoadFacts(Environment env, Globals globals)
        {
            env.setVariable(SymbolCatalog.CompleteJspName, env.lookupVariable(SymbolCatalog.StGetCompleteName).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.Self)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
            return ResolveSegmentHead(env, globals).flatmap(new ifinternalfunction(1744, 1743, (Ifable)this, env, globals)).flatmap(new ifinternalfunction(1746, 1745, (Ifable)this, env, globals));
        }

        /// <summary>
        /// Splits the first value of InnerClassStack, which must be a SegmentAtom, into everything
        /// before its last element (S1Symbol) and that last element (LastClass). It then asks
        /// StInherits whether LastClass's type handle inherits from the complete type handle of
        /// HttpDummyBaseName. A non-segment value or an empty segment gives FALSE.
        /// </summary>
        public Flowable ResolveSegmentHead(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolCatalog.InnerClassStack).getHead();
            Flowable v = null;
            Frame initialFrame = PairFrame.nil;
            if ((v = MatchSegmentAtom(expr, initialFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)v.getHead());
                return env.lookupVariable(SymbolCatalog.StInherits).apply(env.lookupVariable(SymbolCatalog.StGetTypeHandle).apply(env.lookupVariable(SymbolCatalog.LastClass).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StGetTypeHandleComplete).apply(((Sexp)InteropConstants.HttpDummyBaseName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Accepts only a SegmentAtom and matches over the list of elements it covers.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
                return CollectSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable CollectSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return CollectSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each suffix in turn, and MatchLastSegmentItem accepts only a one-element suffix:
        /// for (A B C) the first success is at (C), with S1Symbol covering A B and LastClass = C.
        /// The label 1 promise resumes at the next suffix, nil here, which gives no frame, so a
        /// non-empty list has exactly one solution and an empty list none. startFrame keeps the
        /// frame from before the S1Symbol binding for that resumption.
        /// </summary>
        public Flowable CollectSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable parsed = null;
            Frame startFrame = cframe;
            SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
            // there is a binding var-segment...
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, segmentAtom));
            // setEnd runs after exp advances, so the segment always ends at the suffix being
            // tried.
            for (; exp != Compound.nil; exp = exp.cdr, segmentAtom.setEnd(exp))
                if ((parsed = MatchLastSegmentItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return parsed.interleave(new GenericPromise(this, 1, exp, iseg, startFrame, env, globals));

            return MatchLastSegmentItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds LastClass only when exp holds exactly one element.
        /// </summary>
        public Flowable MatchLastSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // when the expression becomes nil*nil cframe is returned
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.LastClass, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Takes the first value of GetLeftSide(CompleteJspName) and gives TRUE only if it is a
        /// StringAtom whose characters contain Underscore, JChar, SChar and PChar in a row;
        /// otherwise it gives FALSE.
        /// </summary>
        public Flowable CheckSegmentGoal(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.CompleteJspName).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
            Flowable v = null;
            Frame initialFrame = PairFrame.nil;
            if ((v = MatchStringAtom(expr, initialFrame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)v.getHead());
                return Globals.TRUE;
            }
            else if ((v = NoSegmentFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)v.getHead());
                return Globals.FALSE;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Succeeds with the frame it is given, so CheckSegmentGoal's fallback branch yields FALSE.
        /// </summary>
        public Flowable NoSegmentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // we consider that a query that can not match with any rule is NIL... (falso)
            return cframe;
        }

        /// <summary>
        /// Accepts only a StringAtom and matches over its characters as a list.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
                return CollectStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable CollectStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return CollectStringItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans each suffix of the character list for the header, with JspFilename bound to the
        /// characters before the position tried. Example: characters x y, then the four header
        /// characters, then z match at the third position, with JspFilename covering x y and Rest
        /// covering z. The label 0 promise continues from the next position, so later occurrences
        /// give further frames; CheckSegmentGoal uses only the first.
        /// </summary>
        public Flowable CollectStringItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable parsed = null;
            Frame startFrame = cframe;
            SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
            // there is a binding var-segment...
            cframe = cframe.addBinding(new Binding(SymbolCatalog.JspFilename, segmentAtom));
            for (; exp != Compound.nil; exp = exp.cdr, segmentAtom.setEnd(exp))
                if ((parsed = MatchStringHeader(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return parsed.interleave(new GenericPromise(this, 0, exp, iseg, startFrame, env, globals));

            return MatchStringHeader(exp, cframe, env, globals);
        }

        /// <summary>
        /// Consumes exactly Underscore, JChar, SChar and PChar in that order, comparing with
        /// equalp; a missing or different character, or reaching the end of the list, fails this
        /// position.
        /// </summary>
        public Flowable MatchStringHeader(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.car.equalp(InteropConstants.Underscore))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;

            if (exp != Compound.nil && exp.car.equalp(InteropConstants.JChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;

            if (exp != Compound.nil && exp.car.equalp(InteropConstants.SChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;

            if (exp != Compound.nil && exp.car.equalp(InteropConstants.PChar))
                exp = exp.cdr;
            else
                return KStream.theEmptyStream;

            return BindStringSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom over whatever follows the header, which is an empty segment
        /// when the header ends the string.
        /// </summary>
        public Flowable BindStringSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects built
        /// in this class. state holds the values captured at construction, in the order they were
        /// passed after the label, and arg is the value produced by the stream being continued.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Labels 0 and 1 resume a segment scan one position later: state[0] is the suffix
                // that just matched, so its cdr is the next start, and state[2] is the frame from
                // before the segment binding.
                case 0:
                    result = CollectStringItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                case 1:
                    result = CollectSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;

                case 2:
                    result = ReduceNegationStrict(arg, (Environment)state[0], (Globals)state[1]);
                    break;

                case 3:
                    result = ReduceNegationLazy(arg, (Environment)state[0], (Globals)state[1]);
                    break;

                case 4:
                    result = ReduceConditionStrict(arg, (Environment)state[0], (Globals)state[1]);
                    break;

                case 5:
                    result = ReduceConditionLazy(arg, (Environment)state[0], (Globals)state[1]);
                    break;

                // Continues EvaluateSequence with one frame of a multi-frame result as the current
                // frame.
                case 6:
                    result = EvaluateSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;

                // The CallXOperator path of apply: each frame from BuildFrame is joined onto the
                // closure's captured env, stored in InternalFunction.addjoinresult, and passed to
                // RunQuery.
                case 7:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = RunQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Set by the constructor; apply handles 0 (parse arguments, then RunQuery) and 1 (no
        /// arguments, then ExecuteRule).
        /// </summary>
        private int closureid = 0;
        public RelationClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }


        /// <summary>
        /// exp acts as a mode marker. With CallXOperator, id 0 defers RunQuery into the frame
        /// stream through label 7, and a failed match yields the empty stream. When the arguments
        /// do not match, a SymbolAtom exp is returned, and any other exp raises
        /// UnknownErrorException with its text, or with "Out of the language" when it is null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable fr = null;
            switch (closureid)
            {
                case 1:
                    // Id 1 accepts only an empty argument list; any argument makes fr the empty
                    // stream and leads to the failure handling after the switch.
                    if (args == Compound.nil)
                    {
                        fr = PairFrame.nil;
                        result = ExecuteRule(env.adjoin((Frame)fr.getHead()), globals);
                    }
                    else
                        fr = KStream.theEmptyStream;
                    break;

                case 0:
                    // The frame holds TlSymbol and WithoutMapOpt, or is the empty stream when the
                    // arguments do not fit.
                    fr = BuildFrame(args, env, globals);
                    if (fr != KStream.theEmptyStream)
                        if (exp != SymbolCatalog.CallXOperator)
                            result = RunQuery(env.adjoin((Frame)fr.getHead()), globals);
                        else
                            result = fr.flatmap(new GenericInternalFunction(this, 7, globals));
                    break;
            }

            // Failure handling shared by both ids; it runs only when fr is the empty stream, that
            // is, when the arguments did not match.
            if (fr == KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());

            return result;
        }
    }
}
