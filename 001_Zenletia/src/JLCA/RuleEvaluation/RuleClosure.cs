/*
 * Rewrites s-expressions through a closure whose integer id picks one of four behaviours in apply:
 * expanding a query goal, expanding a goal, expanding a rule head, or rewriting a field
 * declaration. Each behaviour pattern-matches its arguments into binding frames, which are
 * PairFrame chains of symbol-to-value Bindings. It adjoins the chosen frame onto the closure's
 * environment and builds the result by looking up functions and values by symbol and applying
 * them. Every matcher returns either a Frame or KStream.theEmptyStream, so a run of tries acts as
 * an ordered cond in which the first non-empty match wins. Segment matchers try each split of a
 * list and return the first success interleaved with a GenericPromise that resumes the search
 * lazily. Those promises and the GenericInternalFunction continuations come back in through call,
 * with a numeric label and a state array whose layout each label fixes.
 */
using System;
namespace Zenletia.JLCA.RuleEvaluation
{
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
    /// All matching and building runs against the env field inherited from ClosureAtom. Every
    /// method receives globals from its caller rather than from a stored field.
    /// </summary>
    public class RuleClosure : ClosureAtom
    {
        
        /// <summary>
        /// Set once by the constructor and read only by apply: 0 expands a query goal, 1 a goal, 2
        /// a rule head and 3 rewrites a declaration.
        /// </summary>
        private int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; only the closure id and the environment passed to
        /// the base constructor are kept.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the matcher chosen by closureid over args and, if it matches, evaluates the body in
        /// env extended with the match frame. For an ordinary operator only the first frame of the
        /// match stream is used. When exp is CallXOperatorSymbol, every frame is expanded through
        /// flatmap, re-entering call with label 2, 4 or 6.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Both start as null; initResult is compared with the empty stream after the switch,
            // so each case must assign it before leaving.
            Flowable result = null;
            Flowable initResult = null;
            switch (this.closureid)
            {
                // The declaration rewrite has no CallX variant and always commits to the single
                // frame from BuildSingleFrame.
                case 3:
                    initResult = BuildSingleFrame(args, env, globals);
                    if ((initResult != KStream.theEmptyStream))
                    {
                        // The argument is bound under FieldsConvSymbol in the adjoined
                        // environment, which is where RunAssertion and EvaluateQuery read it.
                        result = RunAssertion(env.adjoin((Frame)initResult.getHead()), globals);
                    }
                    break;
                case 2:
                    initResult = ExpandRuleHead(args, env, globals);
                    if ((initResult != KStream.theEmptyStream))
                    {
                        // Ordinary call: takes only the head frame, committing to the first way
                        // the arguments matched.
                        if ((exp != SymbolAtoms.CallXOperatorSymbol))
                        {
                            result = ExpandRuleBody(env.adjoin((Frame)initResult.getHead()), globals);
                        }
                        else
                        {
                            // CallX form: each frame goes to call label 6, which adjoins it and
                            // runs ExpandRuleBody, so the result is a stream of all expansions.
                            result = initResult.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    initResult = ExpandGoal(args, env, globals);
                    if ((initResult != KStream.theEmptyStream))
                    {
                        // Same split as the rule-head case: the first frame for an ordinary call,
                        // all frames under CallX.
                        if ((exp != SymbolAtoms.CallXOperatorSymbol))
                        {
                            result = ExpandGoalBody(env.adjoin((Frame)initResult.getHead()), globals);
                        }
                        else
                        {
                            // Label 4 adjoins each frame and runs ExpandGoalBody.
                            result = initResult.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    initResult = ExpandQueryGoal(args, env, globals);
                    if ((initResult != KStream.theEmptyStream))
                    {
                        if ((exp != SymbolAtoms.CallXOperatorSymbol))
                        {
                            // Ordinary call: only the first frame that passed the IsString test is
                            // expanded.
                            result = ExpandGoalTail(env.adjoin((Frame)initResult.getHead()), globals);
                        }
                        else
                        {
                            // Label 2 adjoins each frame and runs ExpandGoalTail.
                            result = initResult.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
            }
            // A failed match never reaches a body. Under CallX it yields an empty stream, meaning
            // no solutions. With a symbol operator the symbol itself is returned, leaving the call
            // unevaluated. Anything else raises UnknownErrorException carrying the operator's
            // text, or the fixed text when exp is null.
            if ((initResult == KStream.theEmptyStream))
            {
                if ((exp == SymbolAtoms.CallXOperatorSymbol))
                {
                    result = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom))
                {
                    result = exp;
                }
                else
                    throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            }
            return result;
        }
        
        /// <summary>
        /// Continuation entry for the GenericInternalFunction and GenericPromise objects created in
        /// this class; the label picks the step and state holds the values captured when it was
        /// created. Labels 1, 3 and 5 finish the argument match for closure ids 0, 1 and 2, with
        /// state {rest of args, env, globals} and arg being the frame from the first argument.
        /// Labels 2, 4 and 6 expand one frame of a CallX match. Labels 7 to 15 resume a segment
        /// search, with state {cell that matched, start cell, frame before the segment binding,
        /// env, globals}.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    // Label 0 filters a multi-valued IsString result: state[0] is the candidate
                    // frame, contributed for every value of arg that is not FALSE and dropped
                    // otherwise.
                    if ((arg != Globals.FALSE))
                    {
                        result = (Flowable)state[0];
                    }
                    else
                        return KStream.theEmptyStream;
                    break;
                case 1:
                    // Binds Str to the one remaining argument on top of the frame that passed the
                    // IsString filter.
                    result = MatchQueryGoalSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    // Adjoins onto the closure's own env rather than a captured one; the adjoined
                    // environment is stored in the static InternalFunction.addjoinresult and then
                    // handed to the body builder.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ExpandGoalTail(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    // Binds Str to the one argument after the PercentId form, on top of the frame
                    // carrying Name.
                    result = MatchGoalSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ExpandGoalBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 5:
                    // Binds Str to the one argument after the PercentDot form, on top of the frame
                    // carrying Id and Name.
                    result = MatchExpandSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ExpandRuleBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 7:
                    // Restarts from the cell after the one that last matched (state[0].cdr), with
                    // the original start cell and the frame from before the segment binding. The
                    // resumed run therefore creates a fresh SegmentAtom and leaves the binding
                    // inside the frame already returned untouched.
                    result = MatchInitialSegmentsRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 8:
                    result = MatchRuleQuerySegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 9:
                    result = MatchQueryFactSegmentsRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 10:
                    result = MatchQuerySegmentsRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    result = MatchQuerySegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 12:
                    result = MatchAssertionSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 13:
                    result = MatchFactSegmentsRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 14:
                    result = MatchRuleStringSegmentsRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 15:
                    result = MatchRuleSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Matches closure 3's argument list, which must hold exactly one element, and binds that
        /// element to FieldsConvSymbol. An empty list or one with two or more elements gives the
        /// empty stream, which apply treats as a failed call.
        /// </summary>
        public Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.FieldsConvSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Performs its side effects in a fixed order before rewriting. The function bound to
        /// WdSymbol is called first with a one-element list holding
        /// ThreadingAtoms.ChangeCallbackDeclText, then with a one-element list holding the
        /// argument. Each call is forced with forceAllSolutions, so it runs now rather than when a
        /// lazy stream is read.
        /// </summary>
        public Flowable RunAssertion(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolAtoms.WdSymbol).apply(ThreadingAtoms.ChangeCallbackDeclText.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolAtoms.WdSymbol).apply(env.lookupVariable(SymbolAtoms.FieldsConvSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolAtoms.RenamedNameSymbol, ComputeDefinition(env, globals)))).forceAllSolutions();
            return EvaluateQuery(env, globals);
        }
        
        /// <summary>
        /// Rewrites the first value of FieldsConvSymbol by trying three clauses in order.
        /// MatchRuleQueryHead accepts only a PercentFieldsDecl form whose field initializer has the
        /// full nested PercentNew, PercentCall, PercentParam, PercentNew, PercentDot shape ending
        /// in CallbackText. MatchAssertionHead accepts any PercentFieldsDecl form whose last
        /// element is a PercentFieldDecl. Every form the narrower test accepts also passes the
        /// broader one, so the narrower test must come first.
        /// </summary>
        public Flowable EvaluateQuery(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolAtoms.FieldsConvSymbol).getHead();
            Flowable matchResult = null;
            Frame cframe = PairFrame.nil;
            matchResult = MatchRuleQueryHead(exp, cframe, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                return ProcessAssertionDeclaration(env.adjoin((Frame)matchResult.getHead()), globals);
            }
            matchResult = MatchAssertionHead(exp, cframe, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                return ProcessDeclaration(env.adjoin((Frame)matchResult.getHead()), globals);
            }
            // Catch-all clause: X is bound to the expression itself, so a form neither clause
            // accepts is returned unchanged.
            matchResult = BindResultFrame(exp, PairFrame.nil, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)matchResult.getHead());
                return env.lookupVariable(SymbolAtoms.XSymbol);
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Never fails; it returns a fresh frame with the single X binding on the frame it is
        /// given, which EvaluateQuery passes as PairFrame.nil.
        /// </summary>
        public Flowable BindResultFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// Builds a block of two declarations from a plain field declaration. DelegateSymbol is
        /// defined as the type rewritten by ProcessRuleBody and GeneratedNameTransSymbol as the
        /// name from ProcessTemplate, and InheritsFromCallbackSymbol is set to TRUE. Each step is
        /// forced, so all three take effect before the lookups in the final expression read them.
        /// </summary>
        public Flowable ProcessDeclaration(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(SymbolAtoms.DelegateSymbol, ProcessRuleBody(env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolAtoms.GeneratedNameTransSymbol, ProcessTemplate(env, globals)))).forceAllSolutions();
            env.setVariable(SymbolAtoms.InheritsFromCallbackSymbol, (Flowable)(Globals.TRUE)).forceAllSolutions();
            // appendFunc splices a segment element by element while consFunc adds a single item.
            // With Modif = (m1 m2) and Init = (i), the second argument list given to the
            // PercentFieldsDecl function is (m1 m2 Type r), where r is the PercentFieldDecl
            // function applied to (Name i). The first declaration has the same layout, with
            // Delegate in place of Type and the generated name in place of Name.
            return env.lookupVariable(SymbolAtoms.PercentTempBlockSymbol).apply(env.lookupVariable(SymbolAtoms.PercentFieldsDeclSymbol).apply(env.lookupVariable(SymbolAtoms.ModifSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.DelegateSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolAtoms.GeneratedNameTransSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.InitSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentFieldsDeclSymbol).apply(env.lookupVariable(SymbolAtoms.ModifSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.InitSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Calls the function bound to GetHashSymbol with (Name CallbackChanged) and takes its
        /// first value. If that value is a PercentId form with exactly one argument, the argument
        /// is returned; anything else gives FALSE.
        /// </summary>
        public Flowable ProcessTemplate(Environment env, Globals globals)
        {
            Sexp clause = env.lookupVariable(SymbolAtoms.GetHashSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CallbackChangedSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
            Flowable matchResult = null;
            Frame cframe = PairFrame.nil;
            matchResult = MatchTemplateHead(clause, cframe, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)matchResult.getHead());
                // NName is bound only by MatchTemplateSingle, so this is the single argument of
                // the PercentId form.
                return env.lookupVariable(SymbolAtoms.NNameSymbol);
            }
            return Globals.FALSE;
        }
        
        public Flowable MatchTemplateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result means the functor check passed; it is cast to Compound and its cdr
            // is used as the argument list. A null result means the check failed.
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentIdSymbol);
            if ((wfeExpression != null))
            {
                return MatchTemplateSingle(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchTemplateSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one argument: an empty list and a list of two or more both fail.
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.NNameSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rewrites the looked-up type by stripping a fixed six-character suffix, the characters
        /// named CharUnderscore, CharC, CharL, CharA, CharS and CharS in ThreadingAtoms. A
        /// PercentId form holding such a string is rebuilt around the String function applied to
        /// the prefix. A PercentDot form whose last element is such a string keeps the earlier
        /// elements and rebuilds only the last. Any other value is returned unchanged through the X
        /// binding.
        /// </summary>
        public Flowable ProcessRuleBody(Environment env, Globals globals)
        {
            // Only the first value of TypeSymbol is examined.
            Sexp exp = env.lookupVariable(SymbolAtoms.TypeSymbol).getHead();
            Flowable matchResult = null;
            Frame cframe = PairFrame.nil;
            matchResult = MatchFactHead(exp, cframe, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)matchResult.getHead());
                // S1 is a segment of character atoms; appendFunc splices those characters into the
                // argument list of the String function, and the result is wrapped in a one-element
                // list for PercentId.
                return env.lookupVariable(SymbolAtoms.PercentIdSymbol).apply(env.lookupVariable(SymbolAtoms.StringSymbol).apply(env.lookupVariable(SymbolAtoms.S1Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            matchResult = MatchRuleHead(exp, cframe, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)matchResult.getHead());
                // Ids, the leading elements, is spliced back in front and followed by the rebuilt
                // prefix string, so (PercentDot a b s) gives the PercentDot function applied to (a
                // b rebuilt-s).
                return env.lookupVariable(SymbolAtoms.PercentDotSymbol).apply(env.lookupVariable(SymbolAtoms.IdsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.StringSymbol).apply(env.lookupVariable(SymbolAtoms.S1Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            // Reached only when neither suffix form matched; binding X to the original makes this
            // the identity case.
            matchResult = BindRuleResultFrame(exp, PairFrame.nil, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)matchResult.getHead());
                return env.lookupVariable(SymbolAtoms.XSymbol);
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Never fails; returns the given frame with X bound to the type.
        /// </summary>
        public Flowable BindRuleResultFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// Accepts a PercentDot form whose last argument is a string ending in the six-character
        /// suffix; the earlier arguments become Ids.
        /// </summary>
        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentDotSymbol);
            if ((wfeExpression != null))
            {
                return MatchRuleBody(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRuleSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each split of the argument list: Ids is bound to a SegmentAtom running from iseg
        /// up to the current cell, and MatchRuleSingle must accept the rest, which happens only
        /// when exactly one element remains. For arguments (a b s), the attempts at (a b s) and (b
        /// s) fail, and the one at (s) succeeds with Ids = (a b).
        /// </summary>
        public Flowable MatchRuleSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame = cframe;
            Flowable matchResult = null;
            // The segment starts empty (start and end both at exp); the frame gains the Ids
            // binding once, and later steps only move the segment's end.
            SegmentAtom segMatch = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.IdsSymbol, ((Flowable)(segMatch))));
            // The comma clause advances exp before calling setEnd, so the segment always ends at
            // the cell about to be tested; segMatch is mutated in place while the loop runs.
            for (; (exp != Compound.nil); exp = exp.cdr, segMatch.setEnd(exp))
            {
                if ((matchResult = MatchRuleSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Returns on the first success, so the returned frame keeps this segment's
                    // end. The label 15 promise continues from the next cell lazily, and
                    // interleave merges any later matches into the same stream.
                    return matchResult.interleave(new GenericPromise(this, 15, new object[] { exp, iseg, oldFrame, env, globals }));
                }
            }
            // After the loop exp is nil, so Ids covers the whole list and the test is made on an
            // empty rest, which MatchRuleSingle rejects.
            return MatchRuleSingle(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only on a one-element rest, handing that element to the string test.
        /// </summary>
        public Flowable MatchRuleSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
                return MatchRuleStringAtom(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only a string atom qualifies; toCharList turns it into a list of character atoms so the
        /// segment search can walk it.
        /// </summary>
        public Flowable MatchRuleStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
                return MatchRuleStringSegments(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleStringSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRuleStringSegmentsRun(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same split search over characters: S1 is the prefix before the current cell, and the
        /// rest must be exactly the six-character suffix, so only the split leaving six characters
        /// can succeed. For a ten-character string ending in the suffix, offsets 0 to 3 fail on
        /// length (10, 9, 8, 7), and offset 4 binds S1 to the first four characters. Resumes
        /// through label 14.
        /// </summary>
        public Flowable MatchRuleStringSegmentsRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame = cframe;
            Flowable matchResult = null;
            SegmentAtom segMatch = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, ((Flowable)(segMatch))));
            for (; (exp != Compound.nil); exp = exp.cdr, segMatch.setEnd(exp))
            {
                if ((matchResult = MatchRuleSixPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchResult.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, oldFrame, env, globals }));
                }
            }
            return MatchRuleSixPattern(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the list has exactly six elements equal by equalp, in order, to the
        /// six ThreadingAtoms characters. The length check comes first, so the car and cdr walk
        /// never passes the end. On success it returns the frame it was given without adding a
        /// binding.
        /// </summary>
        public Flowable MatchRuleSixPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 6))
            {
                if ((exp.car.equalp(ThreadingAtoms.CharUnderscore) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharC) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharL) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharA) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharS) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharS) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First clause of ProcessRuleBody: a PercentId form with exactly one argument, which must
        /// be a string ending in the six-character suffix.
        /// </summary>
        public Flowable MatchFactHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentIdSymbol);
            if ((wfeExpression != null))
            {
                return MatchFactSingle(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly one argument after PercentId.
        /// </summary>
        public Flowable MatchFactSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
                return MatchFactExpression(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A non-string argument fails here, sending ProcessRuleBody on to its PercentDot clause.
        /// </summary>
        public Flowable MatchFactExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
                return MatchFactStringSegments(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchFactStringSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFactSegmentsRun(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same character split as MatchRuleStringSegmentsRun, binding S1 to the prefix and
        /// resuming through label 13.
        /// </summary>
        public Flowable MatchFactSegmentsRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame = cframe;
            Flowable matchResult = null;
            SegmentAtom segMatch = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, ((Flowable)(segMatch))));
            for (; (exp != Compound.nil); exp = exp.cdr, segMatch.setEnd(exp))
            {
                if ((matchResult = MatchFactSixPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchResult.interleave(new GenericPromise(this, 13, new object[] { exp, iseg, oldFrame, env, globals }));
                }
            }
            return MatchFactSixPattern(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same six-element suffix check as MatchRuleSixPattern, returning the frame unchanged on
        /// success.
        /// </summary>
        public Flowable MatchFactSixPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 6))
            {
                if ((exp.car.equalp(ThreadingAtoms.CharUnderscore) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharC) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharL) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharA) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharS) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharS) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts a PercentFieldsDecl form laid out as (m... Type (PercentFieldDecl Name
        /// init...)): any run of leading elements, then exactly two more. It binds Modif, Type,
        /// Name and Init.
        /// </summary>
        public Flowable MatchAssertionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentFieldsDeclSymbol);
            if ((wfeExpression != null))
            {
                return MatchAssertionBody(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchAssertionBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAssertionSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Modif grows one cell per step, and MatchAssertionPair accepts only when exactly two
        /// cells remain, so Modif becomes every element but the last two. With five arguments,
        /// Modif covers the first three. Resumes through label 12.
        /// </summary>
        public Flowable MatchAssertionSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame = cframe;
            Flowable matchResult = null;
            SegmentAtom segMatch = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ModifSymbol, ((Flowable)(segMatch))));
            for (; (exp != Compound.nil); exp = exp.cdr, segMatch.setEnd(exp))
            {
                if ((matchResult = MatchAssertionPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchResult.interleave(new GenericPromise(this, 12, new object[] { exp, iseg, oldFrame, env, globals }));
                }
            }
            return MatchAssertionPair(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Type to the first remaining element and requires exactly one more, which must be a
        /// PercentFieldDecl form. An empty rest fails.
        /// </summary>
        public Flowable MatchAssertionPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
                return MatchAssertionTail(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The last argument must be a PercentFieldDecl form; its arguments go to
        /// MatchAssertionRest.
        /// </summary>
        public Flowable MatchAssertionTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentFieldDeclSymbol);
            if ((wfeExpression != null))
            {
                return MatchAssertionRest(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Needs at least the name. Everything after it, possibly nothing, becomes Init.
        /// </summary>
        public Flowable MatchAssertionRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.NameSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            return BindAssertionSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Never fails. Init covers the cells from exp to the end of the list, and iseg is not
        /// used, so a declaration without an initializer gets an empty Init.
        /// </summary>
        public Flowable BindAssertionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.InitSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// Counterpart of ProcessDeclaration for the nested initializer shape matched by
        /// MatchRuleQueryHead. Delegate is defined from ProcessQueryDeclaration and the generated
        /// name from ProcessAssertionTemplate, each forced before use, and
        /// InheritsFromCallbackSymbol is set to TRUE.
        /// </summary>
        public Flowable ProcessAssertionDeclaration(Environment env, Globals globals)
        {
            ((Sexp)(env.defineVariable(SymbolAtoms.DelegateSymbol, ProcessQueryDeclaration(env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolAtoms.GeneratedNameTransSymbol, ProcessAssertionTemplate(env, globals)))).forceAllSolutions();
            env.setVariable(SymbolAtoms.InheritsFromCallbackSymbol, (Flowable)(Globals.TRUE)).forceAllSolutions();
            // The matched declaration comes first, with its initializer reduced to the PercentNew
            // function applied to (Call). The delegate declaration comes second, and its
            // initializer rebuilds the PercentNew, PercentCall, PercentParam nesting with Class
            // kept. In it the inner PercentNew is dropped, and Call is replaced by the PercentId
            // function applied to (Name), paired with CallbackText under PercentDot. This puts the
            // pair in the reverse order to ProcessDeclaration.
            return env.lookupVariable(SymbolAtoms.PercentTempBlockSymbol).apply(env.lookupVariable(SymbolAtoms.PercentFieldsDeclSymbol).apply(env.lookupVariable(SymbolAtoms.ModifSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentNewSymbol).apply(env.lookupVariable(SymbolAtoms.CallSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentFieldsDeclSymbol).apply(env.lookupVariable(SymbolAtoms.ModifSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.DelegateSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolAtoms.GeneratedNameTransSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentNewSymbol).apply(env.lookupVariable(SymbolAtoms.PercentCallSymbol).apply(env.lookupVariable(SymbolAtoms.ClassSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.PercentParamSymbol).apply(env.lookupVariable(SymbolAtoms.PercentDotSymbol).apply(env.lookupVariable(SymbolAtoms.PercentIdSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ThreadingAtoms.CallbackText.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Same lookup as ProcessTemplate: the first value of the GetHash function applied to (Name
        /// CallbackChanged), unwrapped from a one-argument PercentId form, or FALSE.
        /// </summary>
        public Flowable ProcessAssertionTemplate(Environment env, Globals globals)
        {
            Sexp clause = env.lookupVariable(SymbolAtoms.GetHashSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.CallbackChangedSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
            Flowable matchResult = null;
            Frame cframe = PairFrame.nil;
            matchResult = MatchAssertionTemplateHead(clause, cframe, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)matchResult.getHead());
                // NName here is bound only by MatchAssertionTemplateSingle.
                return env.lookupVariable(SymbolAtoms.NNameSymbol);
            }
            return Globals.FALSE;
        }
        
        public Flowable MatchAssertionTemplateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentIdSymbol);
            if ((wfeExpression != null))
            {
                return MatchAssertionTemplateSingle(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly one argument after PercentId.
        /// </summary>
        public Flowable MatchAssertionTemplateSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.NNameSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The same three-clause type rewrite as ProcessRuleBody, using its own matcher chain,
        /// which resumes through labels 9, 10 and 11.
        /// </summary>
        public Flowable ProcessQueryDeclaration(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolAtoms.TypeSymbol).getHead();
            Flowable matchResult = null;
            Frame cframe = PairFrame.nil;
            matchResult = MatchQueryFactHead(exp, cframe, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)matchResult.getHead());
                // A PercentId type holding a suffixed string becomes a PercentId of the String
                // function applied to the prefix characters.
                return env.lookupVariable(SymbolAtoms.PercentIdSymbol).apply(env.lookupVariable(SymbolAtoms.StringSymbol).apply(env.lookupVariable(SymbolAtoms.S1Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
            }
            matchResult = MatchQueryHead(exp, cframe, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)matchResult.getHead());
                // A PercentDot type keeps its leading Ids and rebuilds only the trailing string.
                return env.lookupVariable(SymbolAtoms.PercentDotSymbol).apply(env.lookupVariable(SymbolAtoms.IdsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.StringSymbol).apply(env.lookupVariable(SymbolAtoms.S1Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
            }
            // Fallback: the type is returned unchanged through X.
            matchResult = BindQueryResult(exp, PairFrame.nil, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)matchResult.getHead());
                return env.lookupVariable(SymbolAtoms.XSymbol);
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Never fails; binds X to the type on the frame it is given.
        /// </summary>
        public Flowable BindQueryResult(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// Accepts a PercentDot form whose last argument is a suffixed string.
        /// </summary>
        public Flowable MatchQueryHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentDotSymbol);
            if ((wfeExpression != null))
            {
                return MatchQueryBody(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchQueryBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchQuerySegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Ids ends up as all arguments but the last, because MatchQuerySingle accepts only a
        /// one-element rest; resumes through label 11.
        /// </summary>
        public Flowable MatchQuerySegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame = cframe;
            Flowable matchResult = null;
            SegmentAtom segMatch = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.IdsSymbol, ((Flowable)(segMatch))));
            for (; (exp != Compound.nil); exp = exp.cdr, segMatch.setEnd(exp))
            {
                if ((matchResult = MatchQuerySingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchResult.interleave(new GenericPromise(this, 11, new object[] { exp, iseg, oldFrame, env, globals }));
                }
            }
            return MatchQuerySingle(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only on a one-element rest.
        /// </summary>
        public Flowable MatchQuerySingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
                return MatchQueryExpression(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only a string atom is split into characters; anything else fails.
        /// </summary>
        public Flowable MatchQueryExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
                return MatchQueryStringSegments(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchQueryStringSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchQuerySegmentsRun(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S1 is the character prefix before the six-character suffix; resumes through label 10.
        /// </summary>
        public Flowable MatchQuerySegmentsRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame = cframe;
            Flowable matchResult = null;
            SegmentAtom segMatch = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, ((Flowable)(segMatch))));
            for (; (exp != Compound.nil); exp = exp.cdr, segMatch.setEnd(exp))
            {
                if ((matchResult = MatchQuerySixPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchResult.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, oldFrame, env, globals }));
                }
            }
            return MatchQuerySixPattern(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same six-element suffix check as MatchRuleSixPattern.
        /// </summary>
        public Flowable MatchQuerySixPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 6))
            {
                if ((exp.car.equalp(ThreadingAtoms.CharUnderscore) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharC) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharL) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharA) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharS) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharS) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// First clause of ProcessQueryDeclaration: a PercentId form with one suffixed-string
        /// argument.
        /// </summary>
        public Flowable MatchQueryFactHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentIdSymbol);
            if ((wfeExpression != null))
            {
                return MatchQueryFactSingle(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly one argument after PercentId.
        /// </summary>
        public Flowable MatchQueryFactSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
                return MatchQueryFactExpression(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A non-string argument fails here.
        /// </summary>
        public Flowable MatchQueryFactExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
                return MatchQueryFactStrings(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchQueryFactStrings(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchQueryFactSegmentsRun(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same character split, resuming through label 9.
        /// </summary>
        public Flowable MatchQueryFactSegmentsRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame = cframe;
            Flowable matchResult = null;
            SegmentAtom segMatch = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, ((Flowable)(segMatch))));
            for (; (exp != Compound.nil); exp = exp.cdr, segMatch.setEnd(exp))
            {
                if ((matchResult = MatchQueryFactSixPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchResult.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, oldFrame, env, globals }));
                }
            }
            return MatchQueryFactSixPattern(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same six-element suffix check; the frame is returned unchanged on success.
        /// </summary>
        public Flowable MatchQueryFactSixPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 6))
            {
                if ((exp.car.equalp(ThreadingAtoms.CharUnderscore) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharC) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharL) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharA) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharS) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharS) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts the deepest declaration shape: (PercentFieldsDecl m... Type (PercentFieldDecl
        /// Name (PercentNew (PercentCall Class (PercentParam (PercentNew (PercentDot Call
        /// CallbackText))))))). Each wrapper must have exactly the arguments shown, and the match
        /// binds Modif, Type, Name, Class and Call.
        /// </summary>
        public Flowable MatchRuleQueryHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentFieldsDeclSymbol);
            if ((wfeExpression != null))
            {
                return MatchRuleQueryBody(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleQueryBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchRuleQuerySegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Modif becomes all arguments but the last two; resumes through label 8.
        /// </summary>
        public Flowable MatchRuleQuerySegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame = cframe;
            Flowable matchResult = null;
            SegmentAtom segMatch = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.ModifSymbol, ((Flowable)(segMatch))));
            for (; (exp != Compound.nil); exp = exp.cdr, segMatch.setEnd(exp))
            {
                if ((matchResult = MatchRuleQueryPair(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchResult.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, oldFrame, env, globals }));
                }
            }
            return MatchRuleQueryPair(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Type, then requires exactly one more element, a PercentFieldDecl form.
        /// </summary>
        public Flowable MatchRuleQueryPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
                return MatchRuleQueryTail(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleQueryTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentFieldDeclSymbol);
            if ((wfeExpression != null))
            {
                return MatchRuleQueryRest(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Unlike MatchAssertionRest, this requires exactly one element after the name, the
        /// initializer.
        /// </summary>
        public Flowable MatchRuleQueryRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.NameSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
                return MatchRuleQueryPattern(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The initializer must be a PercentNew form with a single argument.
        /// </summary>
        public Flowable MatchRuleQueryPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentNewSymbol);
            if ((wfeExpression != null))
            {
                return MatchRuleQueryPatternTail(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleQueryPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
                return MatchRuleQueryVariable(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// That argument must be a PercentCall form: its first argument becomes Class and exactly
        /// one more must follow.
        /// </summary>
        public Flowable MatchRuleQueryVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentCallSymbol);
            if ((wfeExpression != null))
            {
                return MatchRuleQueryVariableRest(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleQueryVariableRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ClassSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
                return MatchRuleQueryVariableEnd(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The remaining PercentCall argument must be a PercentParam form with one argument.
        /// </summary>
        public Flowable MatchRuleQueryVariableEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentParamSymbol);
            if ((wfeExpression != null))
            {
                return MatchRuleQueryApply(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleQueryApply(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
                return MatchRuleQueryApplyArg(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// That argument must again be a PercentNew form with one argument.
        /// </summary>
        public Flowable MatchRuleQueryApplyArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentNewSymbol);
            if ((wfeExpression != null))
            {
                return MatchRuleQueryApplyRest(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRuleQueryApplyRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
                return MatchRuleQueryApplyEnd(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The innermost form must be PercentDot.
        /// </summary>
        public Flowable MatchRuleQueryApplyEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentDotSymbol);
            if ((wfeExpression != null))
            {
                return MatchRuleQueryPair2(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two arguments: the first becomes Call and the second must equal
        /// ThreadingAtoms.CallbackText by equalp.
        /// </summary>
        public Flowable MatchRuleQueryPair2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.CallSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CallbackText) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Supplies RunAssertion's value for RenamedNameSymbol. When the type is a string ending in
        /// the six-character suffix, FinishInitialRun runs and returns the S1 prefix as bound, a
        /// character segment rather than a rebuilt string. Any other type value comes back
        /// unchanged.
        /// </summary>
        public Flowable ComputeDefinition(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(SymbolAtoms.TypeSymbol).getHead();
            Flowable matchResult = null;
            Frame cframe = PairFrame.nil;
            matchResult = MatchInitialHead(exp, cframe, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                return FinishInitialRun(env.adjoin((Frame)matchResult.getHead()), globals);
            }
            matchResult = BindInitialResult(exp, PairFrame.nil, env, globals);
            if ((matchResult != KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)matchResult.getHead());
                return env.lookupVariable(SymbolAtoms.XSymbol);
            }
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Never fails; binds X to the type on the frame it is given.
        /// </summary>
        public Flowable BindInitialResult(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)(expr))));
            return cframe;
        }
        
        public Flowable FinishInitialRun(Environment env, Globals globals)
        {
            // Forces every solution of the value bound to AtSymbol, for its effects, before the
            // prefix is returned.
            env.lookupVariable(SymbolAtoms.AtSymbol).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.S1Symbol);
        }
        
        /// <summary>
        /// Unlike the other suffix matchers, the type itself must be the string, not wrapped in a
        /// PercentId or PercentDot form.
        /// </summary>
        public Flowable MatchInitialHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
                return MatchInitialStrings(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchInitialStrings(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchInitialSegmentsRun(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same character split, resuming through label 7.
        /// </summary>
        public Flowable MatchInitialSegmentsRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame oldFrame = cframe;
            Flowable matchResult = null;
            SegmentAtom segMatch = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.S1Symbol, ((Flowable)(segMatch))));
            for (; (exp != Compound.nil); exp = exp.cdr, segMatch.setEnd(exp))
            {
                if ((matchResult = MatchInitialSixPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return matchResult.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, oldFrame, env, globals }));
                }
            }
            return MatchInitialSixPattern(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same six-element suffix check as MatchRuleSixPattern.
        /// </summary>
        public Flowable MatchInitialSixPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 6))
            {
                if ((exp.car.equalp(ThreadingAtoms.CharUnderscore) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharC) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharL) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharA) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharS) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if ((exp.car.equalp(ThreadingAtoms.CharS) != true))
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches closure 2's arguments as ((PercentDot Id Name) Str). The first argument must be
        /// a two-argument PercentDot form, then label 5 requires exactly one more argument, bound
        /// to Str on top of that frame. An empty argument list fails at once.
        /// </summary>
        public Flowable ExpandRuleHead(Compound exp, Environment env, Globals globals)
        {
            Frame bcont = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                return MatchExpandHead(exp.car, bcont, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Two or more remaining arguments, or none, fail.
        /// </summary>
        public Flowable MatchExpandSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.StrSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchExpandHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentDotSymbol);
            if ((wfeExpression != null))
            {
                return MatchExpandPair(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly two arguments: the first is bound to Id and the second to Name.
        /// </summary>
        public Flowable MatchExpandPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.NameSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds the PercentDot function applied to (Id r), where r is the RenameType function
        /// applied to (Name Str); Id passes through unchanged.
        /// </summary>
        public Flowable ExpandRuleBody(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.PercentDotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.RenameTypeSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.StrSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Matches closure 1's arguments as ((PercentId Name) Str); the first argument must be a
        /// one-argument PercentId form, and label 3 binds the single remaining argument to Str.
        /// </summary>
        public Flowable ExpandGoal(Compound exp, Environment env, Globals globals)
        {
            Frame bcont = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                return MatchGoalHead(exp.car, bcont, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchGoalSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.StrSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds Name to the single argument of the PercentId form.
        /// </summary>
        public Flowable MatchGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp wfeExpression = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PercentIdSymbol);
            if ((wfeExpression != null))
            {
                return MatchGoalTail(((Compound)(wfeExpression)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.NameSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds the PercentId function applied to the result of the StringAppend function on
        /// (Name Str), wrapping the appended value back in PercentId.
        /// </summary>
        public Flowable ExpandGoalBody(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.PercentIdSymbol).apply(env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.StrSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Matches closure 0's arguments as (Name Str). Unlike ExpandGoal and ExpandRuleHead, the
        /// first argument is bound without a structural check and then filtered by
        /// ResolveGoalMatches, which can turn the single frame into none or several. Label 1 then
        /// binds the one remaining argument to Str.
        /// </summary>
        public Flowable ExpandQueryGoal(Compound exp, Environment env, Globals globals)
        {
            Frame bcont = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                return ResolveGoalMatches(BindGoalTerm(exp.car, bcont, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly one argument after Name.
        /// </summary>
        public Flowable MatchQueryGoalSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.StrSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Guards a frame with the IsString predicate. An empty predicate result rejects the frame,
        /// and a single value keeps it unless that value is FALSE. A stream of several values keeps
        /// the frame once for every non-FALSE value, through label 0; for values (TRUE FALSE TRUE)
        /// the frame is contributed twice.
        /// </summary>
        public Flowable ResolveGoalMatches(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable result = null;
                // The predicate sees Name through an environment extended with the candidate
                // frame; the frame itself, not that environment, is what is kept.
                result = TryGoalMatch(env.adjoin((Frame)matchresult), globals);
                if ((result == KStream.theEmptyStream))
                {
                    result = KStream.theEmptyStream;
                }
                else if (result.isSingletonStream())
                {
                    if ((result != Globals.FALSE))
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
                }
                return result;
            }
        }
        
        /// <summary>
        /// Calls the function bound to IsStringSymbol on the one-element list (Name).
        /// </summary>
        public Flowable TryGoalMatch(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.IsStringSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Never fails; binds Name to the first argument as it stands.
        /// </summary>
        public Flowable BindGoalTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.NameSymbol, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Returns the StringAppend function applied to (Name Str) directly, without the PercentId
        /// wrapper that ExpandGoalBody adds.
        /// </summary>
        public Flowable ExpandGoalTail(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.StringAppendSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.StrSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
    }
}
