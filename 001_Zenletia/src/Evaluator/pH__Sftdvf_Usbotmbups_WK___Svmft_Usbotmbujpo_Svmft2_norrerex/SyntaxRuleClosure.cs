namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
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
	/// Each instance runs one rule, chosen by closureid in apply; env is the environment handed to
	/// the ClosureAtom base, and it is the one adjoined with matched frames both in apply and in
	/// call labels 12, 21 and 32.
	/// </summary>
	public class SyntaxRuleClosure:ClosureAtom
	{
      	/// <summary>
      	/// Starts rule 3 from an empty PairFrame.nil. The argument list must hold exactly one
      	/// expression: for args (x) the expression x is matched, while () or (x y) give
      	/// KStream.theEmptyStream, which apply then handles as no match.
      	/// </summary>
      	public Flowable EvaluateSingleOperand(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr==Compound.nil)
                return ExpandFunctorOperands(exp.car,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable ExpandFunctorOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // WfeHelper.wfeFunctorCheckExpression returning non-null for the Seq symbol is the
            // only accepted case; that result is cast to Compound and its cdr, the Seq operand
            // list, is scanned, and any other expression fails.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq)) != null)
                return ScanOperandSequence(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable ScanOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // exp and iseg are the same list here because S1 starts at the head of the Seq
            // operands.
            return InterleaveOperandSegments(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Finds the prefix bound to S1, shortest first. S1 starts empty and grows by one element
        /// each time the match of the element after it comes back as KStream.theEmptyStream. At the
        /// first length that gives a result, those frames are returned interleaved with a
        /// GenericPromise that resumes the search one element further through call label 31. For
        /// (A, D, B) where only D is a Default, S1 is tried as () against A and then as (A) against
        /// D.
        /// </summary>
        public Flowable InterleaveOperandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            // segexp is the same object held in this binding, so the setEnd calls below widen S1
            // inside the frame already built instead of adding new bindings.
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.S1,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=FlatMapOperandHead(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    // The promise carries globalcframe, the frame from before the S1 binding, so
                    // the resumed search makes its own SegmentAtom rather than widening the one
                    // that the returned frames still refer to.
                    return res.interleave(new GenericPromise(this,31,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            // Here exp is nil and FlatMapOperandHead gives KStream.theEmptyStream for nil, so an
            // S1 that spans the whole list never produces a match.
            return FlatMapOperandHead(exp,cframe,env,globals);
        }

        /// <summary>
        /// The element right after S1 must match Default; for each frame that match yields, label
        /// 30 goes on to BindSegmentEntry with the elements that follow the Default.
        /// </summary>
        public Flowable FlatMapOperandHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
                return ExpandSingleFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,30,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ExpandSegmentBindings(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Binds Blank to the run of elements after the Default that match SameLine() or
        /// BlankLine(...), taking as many as match with no later retry of a shorter run. The first
        /// element whose match is KStream.theEmptyStream, together with all elements after it, is
        /// handed to FlatMapSegmentTail, which requires that element to be the Case.
        /// </summary>
        public Flowable ExpandSegmentBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Blank,segexp));
            while (exp!=Compound.nil)
            {
                // The element that fails here is not consumed; it becomes the head of the list
                // given to the Case matcher.
                if ((res=EvaluateSegmentOperand(exp.car,cframe,env,globals))==KStream.theEmptyStream)
                    return FlatMapSegmentTail(exp,cframe,env,globals);
                exp=exp.cdr;
                // exp has already moved past the accepted element. A singleton result becomes the
                // running frame, so a Dim bound by the first BlankLine stays bound while the next
                // ones are checked; a result with several frames is instead continued through
                // label 29, which restarts this method at the advanced exp with the original iseg.
                if (res.isSingletonStream())
                    cframe=(Frame)res.getHead();
                else
                    return res.flatmap(new GenericInternalFunction(this,29,exp,iseg,env,globals));
                // The end moves only after an element is accepted, so Blank never includes the
                // element that stopped the run.
                segexp.setEnd(exp);
            }
            return FlatMapSegmentTail(exp,cframe,env,globals);
        }

        public Flowable EvaluateSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return DispatchSegmentSexp(exp,cframe,env,globals);
        }

        /// <summary>
        /// The element after the Blank run must match Case, and for each frame label 28 binds S2 to
        /// the elements after it. A nil list gives KStream.theEmptyStream, so a Seq that ends right
        /// after the Blank run does not match rule 3.
        /// </summary>
        public Flowable FlatMapSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
                return MatchTailFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,28,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindTailSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Binds S2 to everything from exp to the end of the list, which may be empty; this step
        /// cannot fail, so any tail after the Case is accepted.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding (TranslatorSymbols.S2,new SegmentAtom(exp,Compound.nil)));
        }

        public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A Case expression is the only one accepted; its operand list is passed on.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null)
                return MatchTailOperands(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// A Case with no operands fails. The first operand is bound to Val2 and the rest is split
        /// into RestVal and a final Code2, so the Case needs at least two operands: Case(v, a, b,
        /// c) gives Val2 = v, RestVal = (a b), Code2 = c, while Case(v) fails.
        /// </summary>
        public Flowable MatchTailOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
                return KStream.theEmptyStream;
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Val2,exp.car));
            exp=exp.cdr;
            return BindOperandSegmentRange(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Widens RestVal until exactly one element is left for Code2. For the rest (a b c): ()
        /// leaves three and fails, (a) leaves two and fails, (a b) leaves (c) and matches. The
        /// promise from label 27 then resumes at nil, where BindSingleTailOperand fails, so at most
        /// one frame comes out of this search.
        /// </summary>
        public Flowable BindOperandSegmentRange(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.RestVal,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=BindSingleTailOperand(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    return res.interleave(new GenericPromise(this,27,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            return BindSingleTailOperand(exp,cframe,env,globals);
        }

        /// <summary>
        /// Succeeds on a one-element list and nothing else, binding that element to Code2 and
        /// returning the extended frame itself as the result.
        /// </summary>
        public Flowable BindSingleTailOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr==Compound.nil)
            {
                cframe=cframe.addBinding(new Binding (TranslatorSymbols.Code2,exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// An element of the Blank run may be SameLine() with no operands or BlankLine(...). The
        /// SameLine test runs now, and the BlankLine test is wrapped in a GenericPromise that
        /// reaches EnterSexpMatch through call label 26, starting from the frame as it was before
        /// either test.
        /// </summary>
        public Flowable DispatchSegmentSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=CheckSegmentFunctor(exp,cframe,env,globals);
            return res.interleave(new GenericPromise(this,26,exp,globalcframe,env,globals));
        }

        public Flowable EnterSexpMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckSexpFunctor(exp,cframe,env,globals);
        }

        public Flowable CheckSexpFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A BlankLine expression is the only one accepted; its operands are matched against
            // Dim.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null)
                return CompareSegmentBindings(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first BlankLine in a run binds Dim to all of its operands, and each later one is
        /// compared with that binding instead, so every BlankLine in one run must carry equal
        /// operands. With BlankLine(a) followed by BlankLine(b), the second comparison gives
        /// KStream.theEmptyStream.
        /// </summary>
        public Flowable CompareSegmentBindings(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (cframe.getValue(TranslatorSymbols.Dim) != null)
                return MatchSegmentLiterals(exp,cframe,env,globals);
            return InterleaveSegmentMatch(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Although written as a segment search, only the segment covering every operand can
        /// succeed, because ValidateEmptyOperands accepts only an empty remainder. For operands (a
        /// b): () leaves (a b) and (a) leaves (b), both fail inside the loop, and after it Dim = (a
        /// b) and the frame is returned. No promise is created, and with no operands Dim is bound
        /// to an empty segment.
        /// </summary>
        public Flowable InterleaveSegmentMatch(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Dim,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=ValidateEmptyOperands(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    return res.interleave(new GenericPromise(this,25,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            return ValidateEmptyOperands(exp,cframe,env,globals);
        }

        /// <summary>
        /// Walks the bound Dim segment from its start to its end, comparing each element with the
        /// next operand by equalp. With Dim = (a b), the operands (a b) match, (a) fails on
        /// reaching nil too early, and (a b c) fails because ReturnEmptyMatchFrame rejects the
        /// leftover (c).
        /// </summary>
        public Flowable MatchSegmentLiterals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound end=null;
            Compound start=null;
            // The first value of the Dim binding is read; if it is not a SegmentAtom the method
            // throws a System.Exception rather than failing the match.
            Sexp value=cframe.getBinding(TranslatorSymbols.Dim).firstValue();
            if (value is SegmentAtom)
            {
                SegmentAtom segment=(SegmentAtom)value;
                end=segment.getEnd();
                start=segment.getStart();
            }
            else
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            while (start!=end)
            {
                if (exp==Compound.nil || !exp.car.equalp(start.car))
                    return KStream.theEmptyStream;
                start=start.cdr;
                exp=exp.cdr;
            }
            return ReturnEmptyMatchFrame(exp,cframe,env,globals);
        }

        public Flowable ReturnEmptyMatchFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable ValidateEmptyOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable CheckSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // SameLine is accepted only with no operands; SameLine(x) reaches
            // ReturnIfOperandsEmpty with a non-empty list and gives KStream.theEmptyStream.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SameLine)) != null)
                return ReturnIfOperandsEmpty(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable ReturnIfOperandsEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable ExpandSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The Default must have at least one operand and the first must match SeqTransition;
            // each frame from that goes through label 24, which binds EmbeddedComments to the
            // Default's remaining operands.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Default)) != null)
                return ExpandOperandRest(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable ExpandOperandRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
                return CheckEllipsisFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,24,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindEllipsisSegment(exp,exp,cframe,env,globals);
        }

        public Flowable BindEllipsisSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds EmbeddedComments to all remaining Default operands, possibly none; this step
            // cannot fail.
            return cframe.addBinding(new Binding (TranslatorSymbols.EmbeddedComments,new SegmentAtom(exp,Compound.nil)));
        }

        public Flowable CheckEllipsisFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A SeqTransition expression is the only one accepted; its operands are split around a
            // GotoNext().
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
                return MatchEllipsisTail(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchEllipsisTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveEllipsisMatch(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Splits the SeqTransition operands at a GotoNext() with no operands: Code1 takes what
        /// comes before it and S3, bound through label 22, takes what follows. Each such GotoNext()
        /// gives a solution, earliest first, with later ones reached through label 23. For (a,
        /// GotoNext(), b, GotoNext()) the first solution is Code1 = (a), S3 = (b, GotoNext()), and
        /// the next is Code1 = (a, GotoNext(), b), S3 = (). A SeqTransition with no GotoNext()
        /// gives none.
        /// </summary>
        public Flowable InterleaveEllipsisMatch(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Code1,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=FlatMapEllipsisOperand(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    return res.interleave(new GenericPromise(this,23,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            return FlatMapEllipsisOperand(exp,cframe,env,globals);
        }

        public Flowable FlatMapEllipsisOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The element after Code1 must be GotoNext with no operands; GotoNext(x) is not a
            // split point.
            if (exp!=Compound.nil)
                return CheckEllipsisBindingFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,22,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindEllipsisTailOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindEllipsisTailSegment(exp,exp,cframe,env,globals);
        }

        public Flowable BindEllipsisTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S3 is the part of the SeqTransition after the chosen GotoNext(), possibly empty.
            return cframe.addBinding(new Binding (TranslatorSymbols.S3,new SegmentAtom(exp,Compound.nil)));
        }

        public Flowable CheckEllipsisBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext)) != null)
                return ReturnEllipsisFrame(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable ReturnEllipsisFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds rule 3's output from the adjoined environment, looking each variable up by
        /// symbol, joining segments with appendFunc and single items with consFunc. The shape is
        /// UseGotosForCasesCs(Seq(S1..., Default(SeqTransition(Code1..., Goto(CaseLabel(Val2)),
        /// S3...), EmbeddedComments...), Blank..., Case(Val2, RestVal..., Code2), S2...)).
        /// Everything matched comes back in place, except the GotoNext() that became
        /// Goto(CaseLabel(Val2)), built from the following Case's first operand.
        /// </summary>
        public Flowable BuildRuleResultStream(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslatorSymbols.UseGotosForCasesCs).apply(
                env.lookupVariable(TranslatorSymbols.Seq).apply(
                    env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc,
                        env.lookupVariable(TranslatorSymbols.Default).apply(
                            env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
                                env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc,
                                    env.lookupVariable(TranslatorSymbols.Goto).apply(
                                        env.lookupVariable(TranslatorSymbols.CaseLabel).apply(
                                            env.lookupVariable(TranslatorSymbols.Val2).cross(Compound.consFunc,Compound.nil),null,globals
                                        ).cross(Compound.consFunc,Compound.nil),null,globals
                                    ).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.S3).cross(Compound.appendFunc,Compound.nil))
                                ),null,globals
                            ).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.EmbeddedComments).cross(Compound.appendFunc,Compound.nil)),null,globals
                        ).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc,
                            env.lookupVariable(TranslatorSymbols.Case).apply(
                                env.lookupVariable(TranslatorSymbols.Val2).cross(Compound.consFunc,
                                    env.lookupVariable(TranslatorSymbols.RestVal).cross(Compound.appendFunc,
                                        env.lookupVariable(TranslatorSymbols.Code2).cross(Compound.consFunc,Compound.nil))),null,globals
                            ).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.S2).cross(Compound.appendFunc,Compound.nil))
                        ))
                    ),null,globals
                ).cross(Compound.consFunc,Compound.nil),null,globals);
        }

        /// <summary>
        /// Rule 2 matches the same Seq(S1..., Default(SeqTransition(Code1..., GotoNext(), S3...),
        /// EmbeddedComments...), Blank...) prefix as rule 3, but the Blank run must reach the end
        /// of the Seq: only SameLine() and BlankLine(...) elements may follow the Default.
        /// </summary>
        public Flowable ExpandSingleArgumentRule(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr==Compound.nil)
                return CheckArgumentFunctor(exp.car,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable CheckArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A Seq is the only top-level expression accepted, as in rule 3.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq)) != null)
                return MatchArgumentOperands(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchArgumentOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveArgumentSegments(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Same shortest-first S1 search as in rule 3, resumed through label 20; an S1 over the
        /// whole list never matches.
        /// </summary>
        public Flowable InterleaveArgumentSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.S1,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=FlatMapArgumentOperand(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    return res.interleave(new GenericPromise(this,20,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            return FlatMapArgumentOperand(exp,cframe,env,globals);
        }

        public Flowable FlatMapArgumentOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The element after S1 must be a Default; label 19 takes the frames on to the Blank
            // run after it.
            if (exp!=Compound.nil)
                return EvaluateHeadArgument(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,19,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindArgumentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindArgumentSegment(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Greedy Blank run like rule 3's, but when an element fails, or the list ends,
        /// ReturnArgumentFrame accepts only an empty remainder. A Case or any other element after
        /// the run therefore makes rule 2 fail. Results with several frames continue through label
        /// 18 from the advanced exp.
        /// </summary>
        public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Blank,segexp));
            while (exp!=Compound.nil)
            {
                if ((res=EvaluateArgumentOperand(exp.car,cframe,env,globals))==KStream.theEmptyStream)
                    return ReturnArgumentFrame(exp,cframe,env,globals);
                exp=exp.cdr;
                if (res.isSingletonStream())
                    cframe=(Frame)res.getHead();
                else
                    return res.flatmap(new GenericInternalFunction(this,18,exp,iseg,env,globals));
                segexp.setEnd(exp);
            }
            return ReturnArgumentFrame(exp,cframe,env,globals);
        }

        public Flowable EvaluateArgumentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return DispatchArgumentSexp(exp,cframe,env,globals);
        }

        public Flowable ReturnArgumentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The same SameLine()/BlankLine(...) choice as in rule 3, with the BlankLine branch
        /// resumed through label 17 from the frame as it was before both tests.
        /// </summary>
        public Flowable DispatchArgumentSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=CheckArgumentFunctorSexp(exp,cframe,env,globals);
            return res.interleave(new GenericPromise(this,17,exp,globalcframe,env,globals));
        }

        public Flowable EnterArgumentSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckArgumentSexpFunctor(exp,cframe,env,globals);
        }

        public Flowable CheckArgumentSexpFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null)
                return MatchArgumentSegment(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchArgumentSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Dim is shared across the run as in rule 3: the first BlankLine binds it and later
            // ones are compared with it.
            if (cframe.getValue(TranslatorSymbols.Dim) != null)
                return CompareArgumentBindings(exp,cframe,env,globals);
            return ExpandArgumentSegment(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Only a Dim covering every operand succeeds; the label 16 promise is never created,
        /// because ReturnArgumentEnd fails on the non-empty remainder seen inside the loop.
        /// </summary>
        public Flowable ExpandArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Dim,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=ReturnArgumentEnd(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    return res.interleave(new GenericPromise(this,16,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            return ReturnArgumentEnd(exp,cframe,env,globals);
        }

        /// <summary>
        /// Compares the operands element by element with the bound Dim segment by equalp; they must
        /// end exactly where the segment ends, and a binding that is not a SegmentAtom throws.
        /// </summary>
        public Flowable CompareArgumentBindings(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound end=null;
            Compound start=null;
            Sexp value=cframe.getBinding(TranslatorSymbols.Dim).firstValue();
            if (value is SegmentAtom)
            {
                SegmentAtom segment=(SegmentAtom)value;
                end=segment.getEnd();
                start=segment.getStart();
            }
            else
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            while (start!=end)
            {
                if (exp==Compound.nil || !exp.car.equalp(start.car))
                    return KStream.theEmptyStream;
                start=start.cdr;
                exp=exp.cdr;
            }
            return ValidateArgumentEnd(exp,cframe,env,globals);
        }

        public Flowable ValidateArgumentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable ReturnArgumentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable CheckArgumentFunctorSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // SameLine is accepted here only with no operands.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SameLine)) != null)
                return ReturnEmptyArgument(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable ReturnEmptyArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateHeadArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same Default(SeqTransition(...), EmbeddedComments...) match as in rule 3; label 15
            // binds EmbeddedComments to the Default's other operands.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Default)) != null)
                return FlatMapHeadArguments(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable FlatMapHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
                return EvaluateHeadSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,15,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindHeadSegmentRange(exp,exp,cframe,env,globals);
        }

        public Flowable BindHeadSegmentRange(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding (TranslatorSymbols.EmbeddedComments,new SegmentAtom(exp,Compound.nil)));
        }

        public Flowable EvaluateHeadSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
                return ExpandHeadSegment(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable ExpandHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveHeadSegments(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Code1 search up to each GotoNext() with no operands, earliest first, resumed through
        /// label 14; label 13 binds S3 to the rest.
        /// </summary>
        public Flowable InterleaveHeadSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Code1,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=FlatMapHeadSegment(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    return res.interleave(new GenericPromise(this,14,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            return FlatMapHeadSegment(exp,cframe,env,globals);
        }

        public Flowable FlatMapHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
                return CheckHeadSegmentFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,13,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindHeadSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindHeadTailSegment(exp,exp,cframe,env,globals);
        }

        public Flowable BindHeadTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding (TranslatorSymbols.S3,new SegmentAtom(exp,Compound.nil)));
        }

        public Flowable CheckHeadSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext)) != null)
                return ReturnHeadSegmentEnd(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable ReturnHeadSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 2's output is UseGotosForCasesCs(Seq(S1..., Default(SeqTransition(Code1..., S3...),
        /// EmbeddedComments...), Blank...)), which drops the matched GotoNext() and keeps
        /// everything else in place. For SeqTransition(a, GotoNext(), b) the output holds
        /// SeqTransition(a, b).
        /// </summary>
        public Flowable BuildHeadSegmentResult(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslatorSymbols.UseGotosForCasesCs).apply(
                env.lookupVariable(TranslatorSymbols.Seq).apply(
                    env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc,
                        env.lookupVariable(TranslatorSymbols.Default).apply(
                            env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
                                env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc,
                                    env.lookupVariable(TranslatorSymbols.S3).cross(Compound.appendFunc,Compound.nil)),null,globals
                            ).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.EmbeddedComments).cross(Compound.appendFunc,Compound.nil)),null,globals
                        ).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc,Compound.nil))
                    ),null,globals
                ).cross(Compound.consFunc,Compound.nil),null,globals);
        }

        /// <summary>
        /// Rule 1 binds SymbolX to the single argument, whatever its shape; any one-element list
        /// matches and any other list gives KStream.theEmptyStream.
        /// </summary>
        public Flowable ExpandSingleHeadRule(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr==Compound.nil)
            {
                cframe=cframe.addBinding(new Binding (TranslatorSymbols.SymbolX,exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Returns the bound argument as the result, so rule 1 gives back its input expression.
        /// </summary>
        public Flowable LookupHeadBinding(Environment env, Globals globals)
        {
            return env.lookupVariable(TranslatorSymbols.SymbolX);
        }

        /// <summary>
        /// Rule 0 matches Seq(S1..., Default(SeqTransition(Code1..., GotoNext(), S3...),
        /// EmbeddedComments1...), Blank..., Case(Val, RestVal..., SeqTransition(...),
        /// EmbeddedComments2...), Blank2...), where the Case must be followed only by
        /// BlankLine(...) elements.
        /// </summary>
        public Flowable ExpandSingleOperandRule(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr==Compound.nil)
                return CheckOperandFunctor(exp.car,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable CheckOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq)) != null)
                return MatchOperandSequence(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveOperandMatch(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Same S1 search as in the other rules, resumed through label 11; label 10 takes each
        /// frame on to the part after the Default.
        /// </summary>
        public Flowable InterleaveOperandMatch(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.S1,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=FlatMapOperandSequence(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    return res.interleave(new GenericPromise(this,11,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            return FlatMapOperandSequence(exp,cframe,env,globals);
        }

        public Flowable FlatMapOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
                return EvaluateOperandHeadFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,10,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindOperandEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOperandSegmentEntry(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Binds Blank to the greedy run after the Default. Unlike rules 2 and 3, only
        /// BlankLine(...) elements are accepted, since EvaluateOperandSexp goes straight to
        /// CheckOperandHeadSexp; a SameLine() there ends the run and then fails the Case test.
        /// Results with several frames continue through label 9.
        /// </summary>
        public Flowable BindOperandSegmentEntry(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Blank,segexp));
            while (exp!=Compound.nil)
            {
                if ((res=EvaluateOperandSexp(exp.car,cframe,env,globals))==KStream.theEmptyStream)
                    return FlatMapOperandTail(exp,cframe,env,globals);
                exp=exp.cdr;
                if (res.isSingletonStream())
                    cframe=(Frame)res.getHead();
                else
                    return res.flatmap(new GenericInternalFunction(this,9,exp,iseg,env,globals));
                segexp.setEnd(exp);
            }
            return FlatMapOperandTail(exp,cframe,env,globals);
        }

        public Flowable EvaluateOperandSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckOperandHeadSexp(exp,cframe,env,globals);
        }

        public Flowable FlatMapOperandTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The element that ends the Blank run must match Case; label 8 then matches everything
            // after it as Blank2.
            if (exp!=Compound.nil)
                return CheckOperandHeadFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,8,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindOperandTailEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOperandTailSegment(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Binds Blank2 to the BlankLine(...) elements after the Case; the run must reach the end
        /// of the list, so any other element after the Case makes rule 0 fail. Results with several
        /// frames continue through label 7.
        /// </summary>
        public Flowable BindOperandTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Blank2,segexp));
            while (exp!=Compound.nil)
            {
                if ((res=EvaluateOperandTailSexp(exp.car,cframe,env,globals))==KStream.theEmptyStream)
                    return ReturnOperandTailFrame(exp,cframe,env,globals);
                exp=exp.cdr;
                if (res.isSingletonStream())
                    cframe=(Frame)res.getHead();
                else
                    return res.flatmap(new GenericInternalFunction(this,7,exp,iseg,env,globals));
                segexp.setEnd(exp);
            }
            return ReturnOperandTailFrame(exp,cframe,env,globals);
        }

        public Flowable EvaluateOperandTailSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return CheckOperandTailFunctor(exp,cframe,env,globals);
        }

        public Flowable ReturnOperandTailFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable CheckOperandTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null)
                return MatchOperandTailRest(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchOperandTailRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Blank2 uses Dim2, a binding apart from Dim, so the BlankLines after the Case must
            // agree with one another but not with those before it.
            if (cframe.getValue(TranslatorSymbols.Dim2) != null)
                return CompareOperandTailBindings(exp,cframe,env,globals);
            return InterleaveOperandTailMatch(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Binds Dim2 to all operands; shorter segments fail inside the loop, as in the Dim
        /// searches, so the label 6 promise is not reached.
        /// </summary>
        public Flowable InterleaveOperandTailMatch(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Dim2,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=ValidateOperandTailEnd(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    return res.interleave(new GenericPromise(this,6,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            return ValidateOperandTailEnd(exp,cframe,env,globals);
        }

        /// <summary>
        /// Compares operands with the bound Dim2 segment by equalp, requiring an exact end, and
        /// throws when the binding is not a SegmentAtom.
        /// </summary>
        public Flowable CompareOperandTailBindings(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound end=null;
            Compound start=null;
            Sexp value=cframe.getBinding(TranslatorSymbols.Dim2).firstValue();
            if (value is SegmentAtom)
            {
                SegmentAtom segment=(SegmentAtom)value;
                end=segment.getEnd();
                start=segment.getStart();
            }
            else
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            while (start!=end)
            {
                if (exp==Compound.nil || !exp.car.equalp(start.car))
                    return KStream.theEmptyStream;
                start=start.cdr;
                exp=exp.cdr;
            }
            return ReturnOperandTailEnd(exp,cframe,env,globals);
        }

        public Flowable ReturnOperandTailEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable ValidateOperandTailEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable CheckOperandHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null)
                return BindOperandHeadRest(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The Case needs at least one operand, bound to Val. RestVal is then searched shortest
        /// first up to an element that matches SeqTransition, with later SeqTransition positions
        /// reached through label 5, and label 4 binds EmbeddedComments2 to the Case operands after
        /// it. Case(v, a, SeqTransition(c), d) gives Val = v, RestVal = (a), Code3 = (c),
        /// EmbeddedComments2 = (d).
        /// </summary>
        public Flowable BindOperandHeadRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
                return KStream.theEmptyStream;
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Val,exp.car));
            exp=exp.cdr;
            return InterleaveOperandHeadMatch(exp,exp,cframe,env,globals);
        }

        public Flowable InterleaveOperandHeadMatch(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.RestVal,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=FlatMapOperandHeadStream(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    return res.interleave(new GenericPromise(this,5,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            return FlatMapOperandHeadStream(exp,cframe,env,globals);
        }

        public Flowable FlatMapOperandHeadStream(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
                return EvaluateOperandHeadSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,4,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindOperandHeadEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOperandHeadSegment(exp,exp,cframe,env,globals);
        }

        public Flowable BindOperandHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding (TranslatorSymbols.EmbeddedComments2,new SegmentAtom(exp,Compound.nil)));
        }

        public Flowable EvaluateOperandHeadSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The element after RestVal must be a SeqTransition; its whole operand list goes to
            // BindOperandHeadRange, which cannot fail.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
                return MatchOperandHeadRest(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchOperandHeadRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOperandHeadRange(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Code3 leaves out the last case's trailing (GotoNext) run, its fall off the switch's end,
        /// as the rules that move the default behind a last case leave out its GotoN
        /// (PatternClosure.GreedySegmentEvaluators, SegmentMatchClosure.SequenceMatchers): behind it the moved default would take it.
        /// </summary>
        public Flowable BindOperandHeadRange(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // end starts at exp, so an empty list or a list made only of GotoNext() elements gives
            // an empty Code3.
            Compound end=exp;
            for (Compound rest=exp; rest!=Compound.nil; rest=rest.cdr)
            {
                // An element counts as trailing only when it is GotoNext with no operands; any
                // other element, GotoNext(x) included, moves end past itself. For (a, GotoNext(),
                // b, GotoNext(), GotoNext()) end finishes just after b, so Code3 = (a, GotoNext(),
                // b).
                Sexp gotoNext=WfeHelper.wfeFunctorCheckExpression(rest.car, TranslatorSymbols.GotoNext);
                if (gotoNext==null || ((Compound)gotoNext).cdr!=Compound.nil)
                    end=rest.cdr;
            }
            return cframe.addBinding(new Binding (TranslatorSymbols.Code3,new SegmentAtom(exp,end)));
        }

        public Flowable CheckOperandHeadSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null)
                return MatchOperandHeadFunctor(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchOperandHeadFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Dim for rule 0's Blank run: the first BlankLine binds it to its operands and later
            // ones are compared with it.
            if (cframe.getValue(TranslatorSymbols.Dim) != null)
                return ExpandOperandHeadSegment(exp,cframe,env,globals);
            return InterleaveOperandHeadRange(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Binds Dim to all operands of the BlankLine; only the full segment succeeds, so the label
        /// 3 promise is not reached.
        /// </summary>
        public Flowable InterleaveOperandHeadRange(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Dim,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=ValidateOperandHeadEnd(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    return res.interleave(new GenericPromise(this,3,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            return ValidateOperandHeadEnd(exp,cframe,env,globals);
        }

        /// <summary>
        /// Compares operands with the bound Dim segment by equalp, requiring an exact end, and
        /// throws when the binding is not a SegmentAtom.
        /// </summary>
        public Flowable ExpandOperandHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound end=null;
            Compound start=null;
            Sexp value=cframe.getBinding(TranslatorSymbols.Dim).firstValue();
            if (value is SegmentAtom)
            {
                SegmentAtom segment=(SegmentAtom)value;
                end=segment.getEnd();
                start=segment.getStart();
            }
            else
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            while (start!=end)
            {
                if (exp==Compound.nil || !exp.car.equalp(start.car))
                    return KStream.theEmptyStream;
                start=start.cdr;
                exp=exp.cdr;
            }
            return ReturnOperandHeadEnd(exp,cframe,env,globals);
        }

        public Flowable ReturnOperandHeadEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable ValidateOperandHeadEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateOperandHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same Default shape as in the other rules; label 2 binds EmbeddedComments1 to the
            // Default's operands after its SeqTransition.
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Default)) != null)
                return FlatMapOperandHeadFunctor(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable FlatMapOperandHeadFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
                return EvaluateOperandRestSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindOperandRestEntry(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOperandRestSegment(exp,exp,cframe,env,globals);
        }

        public Flowable BindOperandRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding (TranslatorSymbols.EmbeddedComments1,new SegmentAtom(exp,Compound.nil)));
        }

        public Flowable EvaluateOperandRestSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
                return MatchOperandRestSequence(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable MatchOperandRestSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveOperandRestMatch(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Code1 search up to each GotoNext() with no operands, resumed through label 1; label 0
        /// binds S3 to the rest of the SeqTransition.
        /// </summary>
        public Flowable InterleaveOperandRestMatch(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame globalcframe=cframe;
            Flowable res=null;
            SegmentAtom segexp=new SegmentAtom(iseg, exp);
            cframe=cframe.addBinding(new Binding (TranslatorSymbols.Code1,segexp));
            while (exp!=Compound.nil)
            {
            	if ((res=FlatMapOperandRestSequence(exp,cframe,env,globals))!=KStream.theEmptyStream)
            	{
                    return res.interleave(new GenericPromise(this,1,exp,iseg,globalcframe,env,globals));
                }
                exp=exp.cdr;
            	segexp.setEnd(exp);
            }
            return FlatMapOperandRestSequence(exp,cframe,env,globals);
        }

        public Flowable FlatMapOperandRestSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp!=Compound.nil)
                return EvaluateOperandRestTail(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
            return KStream.theEmptyStream;
        }

        public Flowable BindOperandRestTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOperandRestTailSegment(exp,exp,cframe,env,globals);
        }

        public Flowable BindOperandRestTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding (TranslatorSymbols.S3,new SegmentAtom(exp,Compound.nil)));
        }

        public Flowable EvaluateOperandRestTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext)) != null)
                return ReturnOperandRestTail(((Compound)exp).cdr,cframe,env,globals);
            return KStream.theEmptyStream;
        }

        public Flowable ReturnOperandRestTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp==Compound.nil)
            	return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds rule 0's output. GenLabel is defined in the adjoined environment before anything
        /// else, from GetNewLabel applied to nil, so the three later lookups of GenLabel in this
        /// build all read that one value.
        /// </summary>
        public Flowable BuildOperandRestResult(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(TranslatorSymbols.GenLabel,env.lookupVariable(TranslatorSymbols.GetNewLabel).apply(Compound.nil,null,globals))).forceAllSolutions();
            // The output is UseGotosForCasesVb(Seq(S1..., Case(...), Blank2..., Default(...),
            // Blank...)), so the Case and its trailing BlankLines now come before the Default and
            // its own. The Case keeps Val and RestVal, and its SeqTransition becomes
            // (PrintWarning(LogNewCodeGenerated, IdsLabelToken, GenLabel), Label(GenLabel,
            // EmbeddedCommentsToken(Segment())), BlankLine(1), Code3...), followed by
            // EmbeddedComments2. The Default keeps Code1, S3 and EmbeddedComments1, with its
            // GotoNext() replaced by Goto(CaseLabel(GenLabel)), carrying the same GenLabel as the
            // Label.
            return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(
                env.lookupVariable(TranslatorSymbols.Seq).apply(
                    env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc,
                        env.lookupVariable(TranslatorSymbols.Case).apply(
                            env.lookupVariable(TranslatorSymbols.Val).cross(Compound.consFunc,
                                env.lookupVariable(TranslatorSymbols.RestVal).cross(Compound.appendFunc,
                                    env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
                                        env.lookupVariable(TranslatorSymbols.PrintWarning).apply(
                                            env.lookupVariable(TranslatorSymbols.LogNewCodeGenerated).cross(Compound.consFunc,
                                                env.lookupVariable(TranslatorSymbols.IdsLabelToken).cross(Compound.consFunc,
                                                    env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc,Compound.nil))),null,globals
                                        ).cross(Compound.consFunc,
                                            env.lookupVariable(TranslatorSymbols.Label).apply(
                                                env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc,
                                                    env.lookupVariable(TranslatorSymbols.EmbeddedCommentsToken).apply(
                                                        env.lookupVariable(TranslatorSymbols.Segment).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals
                                                    ).cross(Compound.consFunc,Compound.nil)),null,globals
                                            ).cross(Compound.consFunc,
                                                env.lookupVariable(TranslatorSymbols.BlankLine).apply(
                                                    AtomConstants.OneAtom.cross(Compound.consFunc,Compound.nil),null,globals
                                                ).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.Code3).cross(Compound.appendFunc,Compound.nil)))),null,globals
                                    ).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.EmbeddedComments2).cross(Compound.appendFunc,Compound.nil)))),null,globals
                        ).cross(Compound.consFunc,
                            env.lookupVariable(TranslatorSymbols.Blank2).cross(Compound.appendFunc,
                                env.lookupVariable(TranslatorSymbols.Default).apply(
                                    env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
                                        env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc,
                                            env.lookupVariable(TranslatorSymbols.Goto).apply(
                                                env.lookupVariable(TranslatorSymbols.CaseLabel).apply(
                                                    env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc,Compound.nil),null,globals
                                                ).cross(Compound.consFunc,Compound.nil),null,globals
                                            ).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.S3).cross(Compound.appendFunc,Compound.nil))),null,globals
                                    ).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.EmbeddedComments1).cross(Compound.appendFunc,Compound.nil)),null,globals
                                ).cross(Compound.consFunc,env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc,Compound.nil))))
                    ),null,globals
                ).cross(Compound.consFunc,Compound.nil),null,globals);
        }

        /// <summary>
        /// Resumes matching for the GenericPromise and GenericInternalFunction objects made in this
        /// class, with state in the order given at creation. Promise labels 1, 3, 5, 6, 11, 14, 16,
        /// 20, 23, 25, 27 and 31 get (exp, iseg, frame, env, globals); labels 17 and 26 get (sexp,
        /// frame, env, globals). Labels 7, 9, 18 and 29 get (exp, iseg, env, globals), labels 12,
        /// 21 and 32 get globals alone, and the rest get (list, env, globals); these all take the
        /// frame from arg. A label not in the switch returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res=null;
            switch (label)
            {
                case 0:
                    res=BindOperandRestTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 1:
                    // Promise labels pass state[0].cdr, so the resumed segment search starts one
                    // element past the point where the returned match was found, while iseg keeps
                    // the segment's start.
                    res=InterleaveOperandRestMatch(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 2:
                    res=BindOperandRestEntry((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 3:
                    res=InterleaveOperandHeadRange(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 4:
                    res=BindOperandHeadEntry((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 5:
                    res=InterleaveOperandHeadMatch(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 6:
                    res=InterleaveOperandTailMatch(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 7:
                    // Here state[0] was taken after exp moved past the accepted element, so the
                    // restarted run keeps iseg as Blank2's start and goes on from there.
                    res=BindOperandTailSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                    break;
                case 8:
                    res=BindOperandTailEntry((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 9:
                    res=BindOperandSegmentEntry((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                    break;
                case 10:
                    res=BindOperandEntry((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 11:
                    res=InterleaveOperandMatch(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 12:
                    // Labels 12, 21 and 32 build one output per frame when apply asks for every
                    // match. The frame comes from arg.getHead() and is adjoined to the closure's
                    // env, and that result is stored in the static InternalFunction.addjoinresult
                    // before it is handed to the builder.
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    res=BuildOperandRestResult(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                case 13:
                    res=BindHeadSegmentTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 14:
                    res=InterleaveHeadSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 15:
                    res=BindHeadSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 16:
                    res=ExpandArgumentSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 17:
                    res=EnterArgumentSexp((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                    break;
                case 18:
                    res=BindArgumentSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                    break;
                case 19:
                    res=BindArgumentEntry((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 20:
                    res=InterleaveArgumentSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 21:
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    // Label 21 is the per-frame build for rule 2, set up the same way as label 12.
                    res=BuildHeadSegmentResult(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                case 22:
                    res=BindEllipsisTailOperand((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 23:
                    res=InterleaveEllipsisMatch(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 24:
                    res=BindOperandSequence((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 25:
                    res=InterleaveSegmentMatch(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 26:
                    res=EnterSexpMatch((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                    break;
                case 27:
                    res=BindOperandSegmentRange(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 28:
                    res=BindTailSegmentEntry((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 29:
                    res=ExpandSegmentBindings((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                    break;
                case 30:
                    res=BindSegmentEntry((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 31:
                    res=InterleaveOperandSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                case 32:
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    // Label 32 is the per-frame build for rule 3, set up the same way as label 12.
                    res=BuildRuleResultStream(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
            }
            return res;
        }

        /// <summary>
        /// Set once by the constructor; apply reads it to choose among rules 0 to 3.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// cid fixes which rule apply runs, and env goes to the ClosureAtom base, where apply and
        /// call read it.
        /// </summary>
        public SyntaxRuleClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid against args. exp chooses the mode: the CallXOperator
        /// symbol asks for every match, and anything else asks for the first. exp also decides what
        /// is returned when nothing matches.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res=null;
            Flowable bindings=null;
            switch (closureid)
            {
                case 3:
                    bindings=EvaluateSingleOperand(args,env,globals);
                    if (bindings!=KStream.theEmptyStream)
                    {
                        // Without CallXOperator only the first frame is adjoined and the build
                        // runs once; with it, label 32 runs the build for each frame in the
                        // stream.
                        if (exp!=TranslatorSymbols.CallXOperator)
                            res=BuildRuleResultStream(env.adjoin((Frame)bindings.getHead()),globals);
                        else
                            res=bindings.flatmap(new GenericInternalFunction(this,32,globals));
                    }
                    break;
                case 2:
                    bindings=ExpandSingleArgumentRule(args,env,globals);
                    if (bindings!=KStream.theEmptyStream)
                    {
                        // Same choice as rule 3: the first frame alone, or label 21 for every
                        // frame.
                        if (exp!=TranslatorSymbols.CallXOperator)
                            res=BuildHeadSegmentResult(env.adjoin((Frame)bindings.getHead()),globals);
                        else
                            res=bindings.flatmap(new GenericInternalFunction(this,21,globals));
                    }
                    break;
                case 1:
                    bindings=ExpandSingleHeadRule(args,env,globals);
                    // Rule 1 can match in one way only, so it uses the first frame in either mode.
                    if (bindings!=KStream.theEmptyStream)
                        res=LookupHeadBinding(env.adjoin((Frame)bindings.getHead()),globals);
                    break;
                case 0:
                    bindings=ExpandSingleOperandRule(args,env,globals);
                    if (bindings!=KStream.theEmptyStream)
                    {
                        // Same choice as the other rules: the first frame alone, or label 12 for
                        // every frame.
                        if (exp!=TranslatorSymbols.CallXOperator)
                            res=BuildOperandRestResult(env.adjoin((Frame)bindings.getHead()),globals);
                        else
                            res=bindings.flatmap(new GenericInternalFunction(this,12,globals));
                    }
                    break;
            }
            // With no match, CallXOperator gives an empty stream, and a SymbolAtom exp is returned
            // as it was. Any other exp throws UnknownErrorException carrying its text, or "Out of
            // the language" when exp is null.
            if (bindings==KStream.theEmptyStream)
            {
                if (exp==TranslatorSymbols.CallXOperator)
                    res=KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    res=exp;
                else
                    throw new UnknownErrorException(exp==null ? "Out of the language" : exp.ToString());
            }
            return res;
        }
	}
}
