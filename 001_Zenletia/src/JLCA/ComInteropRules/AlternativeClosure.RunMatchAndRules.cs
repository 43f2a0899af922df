/*
 * Saves, rebinds and restores a group of environment variables around a block of statement
 * processing, then pattern-matches the resulting expression to build a wrapped output call. The
 * Match/Test/Apply/Evaluate methods share one shape. Each reads the head of a variable's stream
 * and tries a primary matcher, then a fallback matcher. A result is accepted when it is not the
 * very object `KStream.theEmptyStream`, in which case its first frame is adjoined to the
 * environment; if neither matcher accepts, the method returns `Globals.FALSE`. Nearly every step
 * is forced with `forceAllSolutions`, so its side effects on the shared environment complete in
 * the written order.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.ComInteropRules {
    public partial class AlternativeClosure:ClosureAtom {
        /// <summary>
        /// Copies ComClassVar, ComRegisterVar, CurrentStatementVar and DefinitionNameVar into Old*
        /// variables before overwriting them, and writes them back after CloseBlock. A caller
        /// therefore sees the original values once this method returns, even though the block ran
        /// with ComClassVar and ComRegisterVar set to FALSE.
        /// </summary>
        public Flowable RunMatch(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(ComSymbols.OldComClass,env.lookupVariable(ComSymbols.ComClassVar)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(ComSymbols.OldComRegister,env.lookupVariable(ComSymbols.ComRegisterVar)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(ComSymbols.OldCurrentStatement,env.lookupVariable(ComSymbols.CurrentStatementVar)))).forceAllSolutions();
            // ComParametersVar is overwritten without being saved first, so unlike the four
            // variables restored below, its new value remains after the method returns.
            env.setVariable(ComSymbols.ComParametersVar,((env.lookupVariable(ComSymbols.Segment)).apply(Compound.nil,null,globals))).forceAllSolutions();
            env.setVariable(ComSymbols.ComClassVar,Globals.FALSE).forceAllSolutions();
            env.setVariable(ComSymbols.ComRegisterVar,Globals.FALSE).forceAllSolutions();
            env.setVariable(ComSymbols.CurrentStatementVar,env.lookupVariable(ComSymbols.Definition)).forceAllSolutions();
            ((Sexp)(env.defineVariable(ComSymbols.OldDefinitionName,env.lookupVariable(ComSymbols.DefinitionNameVar)))).forceAllSolutions();
            // DefinitionNameVar is set only after its old value is stored in OldDefinitionName on
            // the line above; swapping the two lines would lose the caller's name.
            env.setVariable(ComSymbols.DefinitionNameVar,SelectBranch(env,globals)).forceAllSolutions();
            (MUtils.theexecuting(new Compound(ComSymbols.InitNewBlock,Compound.nil),env.lookupVariable(ComSymbols.StatementsControlVar))).apply(Compound.nil,null,globals).forceAllSolutions();
            ((Sexp)(env.defineVariable(ComSymbols.Result,((env.lookupVariable(ComSymbols.EmptySegmentPredicate)).apply(((env.lookupVariable(ComSymbols.ComList)).cross(Compound.consFunc,Compound.nil)),null,globals)).flatmap(new ifinternalfunction(1382,1381,this,env,globals))))).forceAllSolutions();
            // Result is first defined from the ComList pipeline, then replaced by the output of
            // ApplyChanges on that value. Both run between InitNewBlock and CloseBlock on the same
            // StatementsControlVar.
            env.setVariable(ComSymbols.Result,(MUtils.theexecuting(new Compound(ComSymbols.ApplyChanges,Compound.nil),env.lookupVariable(ComSymbols.StatementsControlVar))).apply(((env.lookupVariable(ComSymbols.Result)).cross(Compound.consFunc,Compound.nil)),null,globals)).forceAllSolutions();
            (MUtils.theexecuting(new Compound(ComSymbols.CloseBlock,Compound.nil),env.lookupVariable(ComSymbols.StatementsControlVar))).apply(Compound.nil,null,globals).forceAllSolutions();
            // The restores come after CloseBlock, so any statement code run by CloseBlock still
            // sees the block-local values.
            env.setVariable(ComSymbols.ComClassVar,env.lookupVariable(ComSymbols.OldComClass)).forceAllSolutions();
            env.setVariable(ComSymbols.ComRegisterVar,env.lookupVariable(ComSymbols.OldComRegister)).forceAllSolutions();
            env.setVariable(ComSymbols.DefinitionNameVar,env.lookupVariable(ComSymbols.OldDefinitionName)).forceAllSolutions();
            env.setVariable(ComSymbols.CurrentStatementVar,env.lookupVariable(ComSymbols.OldCurrentStatement)).forceAllSolutions();
            // TryMatchRules reads Result, which is defined in the current environment and is not
            // restored, so it sees the value computed inside the block.
            return (TryMatchRules(env,globals));
        }

        /// <summary>
        /// Produces a PercentTempBlock call whose arguments are the header comments, a body and the
        /// footer comments joined with appendFunc. If Result's head is itself a PercentTempBlock
        /// form such as (PercentTempBlock a b), its arguments a b become the body, so nested
        /// wrappers are flattened instead of stacked.
        /// </summary>
        public Flowable TryMatchRules(Environment env,Globals globals) {
            Sexp expr;
            Flowable matches;
            Frame frame;
            expr = (env.lookupVariable(ComSymbols.Result)).getHead();
            matches = null;
            frame = PairFrame.nil;
            // The stream of frames from MatchFunctorBody is tested against the shared empty-stream
            // object, and only its first frame is used.
            if (((matches = MatchFunctorBody(expr,frame,env,globals)))!=KStream.theEmptyStream) {
                env = env.adjoin((Frame)(matches.getHead()));
                return ((env.lookupVariable(ComSymbols.PercentTempBlock)).apply(((env.lookupVariable(ComSymbols.GetHeaderComments)).apply(Compound.nil,null,globals)).cross(Compound.appendFunc,((env.lookupVariable(ComSymbols.ComResults)).cross(Compound.appendFunc,((env.lookupVariable(ComSymbols.GetFooterComments)).apply(Compound.nil,null,globals)).cross(Compound.appendFunc,Compound.nil)))),null,globals));
            } else if ((matches = MatchAlternative(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
                // MatchAlternative hands back the frame it was given, so this branch is taken
                // whenever that frame object is not the empty stream. The whole Result is then
                // used as the body.
                env = env.adjoin((Frame)(matches.getHead()));
                return ((env.lookupVariable(ComSymbols.PercentTempBlock)).apply(((env.lookupVariable(ComSymbols.GetHeaderComments)).apply(Compound.nil,null,globals)).cross(Compound.appendFunc,((env.lookupVariable(ComSymbols.Result)).cross(Compound.appendFunc,((env.lookupVariable(ComSymbols.GetFooterComments)).apply(Compound.nil,null,globals)).cross(Compound.appendFunc,Compound.nil)))),null,globals));
            }
            // Reached only when both matchers return the empty-stream object.
            return Globals.FALSE;
        }

        /// <summary>
        /// Makes no test on expr and binds nothing; it returns the incoming frame as its result.
        /// </summary>
        public Flowable MatchAlternative(Sexp expr,Frame cframe,Environment env,Globals globals) { return (cframe); }

        public Flowable MatchFunctorBody(Sexp exp,Frame cframe,Environment env,Globals globals) {
            // wfeFunctorCheckExpression yields null unless exp is headed by PercentTempBlock. Only
            // then are its arguments (the cdr) matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.PercentTempBlock))!=null) {
                return (MatchBody(((Compound)(exp)).cdr,cframe,env,globals));
            }
            return (KStream.theEmptyStream);
        }

        public Flowable MatchBody(Compound exp,Frame cframe,Environment env,Globals globals) { return (BindSegment(exp,exp,cframe,env,globals)); }

        /// <summary>
        /// Binds ComResults to a SegmentAtom running from exp to nil, which covers the entire
        /// argument list, and returns the extended frame as the match.
        /// </summary>
        public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { return (cframe = cframe.addBinding(new Binding(ComSymbols.ComResults,new SegmentAtom(exp,Compound.nil)))); }

        /// <summary>
        /// Builds ComMigrated by mapping a new AlternativeClosure (variant 4) over ComList,
        /// flattening the resulting segments and passing them to ProcessComList. It then forces the
        /// ProveCheck step and defines NewDefinition as Arrow applied to Definition. The order
        /// matters because TestRule reads NewDefinition.
        /// </summary>
        public Flowable ExecuteRules(Environment env,Globals globals) {
            ((Sexp)(env.defineVariable(ComSymbols.ComMigrated,(env.lookupVariable(ComSymbols.ProcessComList)).apply((env.lookupVariable(ComSymbols.SegmentFlatten)).apply((env.lookupVariable(ComSymbols.MapSegment)).apply(((Sexp)(new AlternativeClosure(4,env,globals))).cross(Compound.consFunc,(env.lookupVariable(ComSymbols.ComList)).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals)))).forceAllSolutions();
            ((ProveCheck(env,globals)).flatmap(new ifinternalfunction(1350,1349,this,env,globals))).forceAllSolutions();
            ((Sexp)(env.defineVariable(ComSymbols.NewDefinition,(env.lookupVariable(ComSymbols.Arrow)).apply((env.lookupVariable(ComSymbols.Definition)).cross(Compound.consFunc,Compound.nil),null,globals)))).forceAllSolutions();
            // TestRule's TRUE or FALSE flows through the two ifinternalfunction steps in sequence,
            // and their combined stream is the method's result.
            return (((((TestRule(env,globals)).flatmap(new ifinternalfunction(1378,1377,this,env,globals))).flatmap(new ifinternalfunction(1380,1379,this,env,globals)))));
        }

        /// <summary>
        /// Returns TRUE only when NewDefinition's head is a PercentClass form. The adjoined
        /// environment stays local, so the SAtom binding does not reach the caller; only the
        /// boolean does.
        /// </summary>
        public Flowable TestRule(Environment env,Globals globals) {
            Sexp expr;
            Flowable matches;
            Frame frame;
            expr = (env.lookupVariable(ComSymbols.NewDefinition)).getHead();
            matches = null;
            frame = PairFrame.nil;
            if (((matches = TestRuleHead(expr,frame,env,globals)))!=KStream.theEmptyStream) {
                env = env.adjoin((Frame)(matches.getHead()));
                return (Globals.TRUE);
            } else if ((matches = TestRuleAlternative(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
                env = env.adjoin((Frame)(matches.getHead()));
                return (Globals.FALSE);
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Returns its frame argument unchanged, so any non-PercentClass head ends in the FALSE
        /// branch of TestRule.
        /// </summary>
        public Flowable TestRuleAlternative(Sexp expr,Frame cframe,Environment env,Globals globals) { return (cframe); }

        public Flowable TestRuleHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,ComSymbols.PercentClass))!=null) {
                return (TestRuleBody(((Compound)(exp)).cdr,cframe,env,globals));
            }
            return (KStream.theEmptyStream);
        }

        public Flowable TestRuleBody(Compound exp,Frame cframe,Environment env,Globals globals) { return (BindRuleSegment(exp,exp,cframe,env,globals)); }

        /// <summary>
        /// Binds SAtom to the full argument list of the PercentClass form, as a segment ending at
        /// nil.
        /// </summary>
        public Flowable BindRuleSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { return (cframe = cframe.addBinding(new Binding(ComSymbols.SAtom,new SegmentAtom(exp,Compound.nil)))); }

        public Flowable RunPipeline(Environment env,Globals globals) {
            // forceAllSolutions makes sure every side effect of RewriteComMigrated has finished
            // before NewDefinition is read below.
            RewriteComMigrated(env,globals).forceAllSolutions();
            // ApplyTransform is called only after the forced rewrite, so it reads NewDefinition as
            // it stands after those side effects.
            return (ApplyTransform(env,globals));
        }

        /// <summary>
        /// The two branches differ only in which pair of ifinternalfunction steps the
        /// ComRegisterVar stream is chained through, chosen by which pattern NewDefinition's head
        /// matches.
        /// </summary>
        public Flowable ApplyTransform(Environment env,Globals globals) {
            Sexp expr;
            Flowable matches;
            Frame frame;
            expr = (env.lookupVariable(ComSymbols.NewDefinition)).getHead();
            matches = null;
            frame = PairFrame.nil;
            if (((matches = MatchPercentClass(expr,frame,env,globals)))!=KStream.theEmptyStream) {
                env = env.adjoin((Frame)(matches.getHead()));
                return ((env.lookupVariable(ComSymbols.ComRegisterVar)).flatmap(new ifinternalfunction(1368,1367,this,env,globals))).flatmap(new ifinternalfunction(1370,1369,this,env,globals));
            } else if ((matches = MatchHeadedSegment(expr,frame,env,globals))!=KStream.theEmptyStream) {
                env = env.adjoin((Frame)(matches.getHead()));
                return ((env.lookupVariable(ComSymbols.ComRegisterVar)).flatmap(new ifinternalfunction(1374,1373,this,env,globals))).flatmap(new ifinternalfunction(1376,1375,this,env,globals));
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// A segment value that matches the sequence pattern yields a PercentComRegister call built
        /// from ProgId. Otherwise the fallback calls Segment with no arguments.
        /// </summary>
        public Flowable EvaluateAtom(Environment env,Globals globals) {
            Sexp expr;
            Flowable matches;
            Frame frame;
            expr = (env.lookupVariable(ComSymbols.ComMigrated)).getHead();
            matches = null;
            frame = PairFrame.nil;
            if (((matches = MatchSegmentAtom(expr,frame,env,globals)))!=KStream.theEmptyStream) {
                env = env.adjoin((Frame)(matches.getHead()));
                return ((env.lookupVariable(ComSymbols.PercentComRegister)).apply(((env.lookupVariable(ComSymbols.ProgId)).cross(Compound.consFunc,Compound.nil)),null,globals));
            } else if ((matches = MatchSecondaryPattern(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream) {
                env = env.adjoin((Frame)(matches.getHead()));
                return ((env.lookupVariable(ComSymbols.Segment)).apply(Compound.nil,null,globals));
            }
            return Globals.FALSE;
        }

        public Flowable MatchSecondaryPattern(Sexp expr,Frame cframe,Environment env,Globals globals) { return (cframe); }

        public Flowable MatchSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals) {
            // Only SegmentAtom values are inspected; any other kind of head gives the empty
            // stream, so EvaluateAtom moves on to its fallback.
            if ((exp) is (SegmentAtom)) {
                return (MatchSegmentValue2(((SegmentAtom)(exp)).segmentValue(),cframe,env,globals));
            }
            return (KStream.theEmptyStream);
        }

        public Flowable MatchSegmentValue2(Compound exp,Frame cframe,Environment env,Globals globals) { return (MatchSegmentSequence(exp,exp,cframe,env,globals)); }

        /// <summary>
        /// Finds the shortest prefix of the list for which the rest matches. FirstString is bound
        /// to a SegmentAtom from iseg to exp, and that single atom grows through setEnd as exp
        /// advances. For (p q r) it first tries an empty FirstString with tail (p q r), then (p)
        /// with (q r), then (p q) with (r).
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            Frame startFrame = cframe;
            Flowable matches = null;
            SegmentAtom tempseg = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(ComSymbols.FirstString,tempseg));
            while (!((exp == Compound.nil))) {
                if ((matches = MatchCompoundTail(exp,cframe,env,globals))!=KStream.theEmptyStream) {
                    Flowable stream = matches;
                    AlternativeClosure target = this;
                    int callId = 35;
                    object[] args = new object[] {exp,iseg,startFrame,env,globals};
                    // On the first success, the found matches are interleaved with a lazy promise
                    // (call 35) that restarts from startFrame. Longer prefixes are therefore
                    // produced only when the consumer asks for more solutions.
                    return (stream).interleave(new GenericPromise(target,callId,args));
                }
                exp = exp.cdr;
                // The binding in cframe refers to this same tempseg, so extending its end also
                // extends FirstString for the next attempt.
                tempseg.setEnd(exp);
            }
            // After the loop exp is nil, and MatchCompoundTail returns the empty stream for nil.
            // So a list with no matching split yields no solutions, and FirstString can never take
            // the whole list.
            return (MatchCompoundTail(exp,cframe,env,globals));
        }

        /// <summary>
        /// Matches the first element with MatchSingleExpression and feeds each resulting frame into
        /// call 34 together with the remaining elements. An empty list matches nothing, so at least
        /// one element must follow the prefix.
        /// </summary>
        public Flowable MatchCompoundTail(Compound exp,Frame cframe,Environment env,Globals globals) {
            if (!((exp == Compound.nil))) {
                Flowable stream = MatchSingleExpression(exp.car,cframe,env,globals);
                AlternativeClosure target = this;
                int callId = 34;
                object[] args = new object[] {exp.cdr,env,globals};
                return (stream).flatmap(new GenericInternalFunction(target,callId,args));
            }
            return (KStream.theEmptyStream);
        }

        /// <summary>
        /// Passes the same list as both the expression and the segment start to BindWholeSegment.
        /// </summary>
        public Flowable MatchCompoundSequence(Compound exp,Frame cframe,Environment env,Globals globals) { return (BindWholeSegment(exp,exp,cframe,env,globals)); }
    }
}
