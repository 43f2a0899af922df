/*
 * A closure object that rewrites a %while loop form so that statements found before its condition
 * are also run at the end of each iteration. The first of the four procedures that apply can run
 * by closureid is RunQuery. It saves the iterative state, pushes onto the flow-control stack, and
 * builds the condition and its block through StatementsControl messages. It then uses
 * SolveGoalList/ExtendAnswers to fill ConditionPrestats, and EvaluateClauses to splice those
 * statements into the loop body. The saved variables are restored in reverse order before the
 * rewritten loop is returned. Match helpers return a Frame on success or KStream.theEmptyStream on
 * failure, and call() resumes them through numbered labels.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	using System;
	
	/// <summary>
	/// Holds four procedures selected by closureid, plus the match helpers they share; env is the
	/// environment inherited from ClosureAtom.
	/// </summary>
	public class SolverClosure:ClosureAtom
	{
		/// <summary>
		/// Runs a branch chosen by an ifinternalfunction built in EvaluateClauses (2599/2600) or
		/// SolveFirstOutput (2597/2598); an unknown label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals) 
		{
            
            Flowable returnFlow = null;
            
            switch(label)
            {
			// Wraps the single loop statement in a %seq followed by the spliced ConditionPrestats,
			// e.g. (%while c s k) with prestats (p q) becomes (%while c (%seq s p q) k).
			case 2599 :
			{
				returnFlow = env.lookupVariable(StatementSymbols.PercentWhile).apply(env.lookupVariable(StatementSymbols.Exp).cross((InternalFunction) Compound.consFunc,env.lookupVariable(StatementSymbols.PercentSeq).apply(env.lookupVariable(StatementSymbols.OneStatement).cross((InternalFunction) Compound.consFunc,env.lookupVariable(StatementSymbols.ConditionPrestats).cross((InternalFunction) Compound.appendFunc,(Flowable) Compound.nil)),(Flowable) null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(StatementSymbols.EmbeddedComments).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil))),(Flowable) null,globals);
				break;
			}

			// Rebuilds the ternary loop unchanged from its bound Exp, OneStatement and
			// EmbeddedComments.
			case 2600 :
			{
				returnFlow = env.lookupVariable(StatementSymbols.PercentWhile).apply(env.lookupVariable(StatementSymbols.Exp).cross((InternalFunction) Compound.consFunc,env.lookupVariable(StatementSymbols.OneStatement).cross((InternalFunction) Compound.consFunc,env.lookupVariable(StatementSymbols.EmbeddedComments).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil))),(Flowable) null,globals);
				break;
			}

			case 2597 :
			{
				returnFlow = env.lookupVariable(StatementSymbols.ContinueLabelName);
				break;
			}

			// Stores a fresh label from GetNewLabel in ContinueLabelName, and the result of
			// setVariable is returned.
			case 2598 :
			{
				returnFlow = env.setVariable(StatementSymbols.ContinueLabelName,env.lookupVariable(StatementSymbols.GetNewLabel).apply((Compound) Compound.nil,(Flowable) null,globals));
				break;
			}
        }
			return returnFlow;
		}
		
		/// <summary>
		/// Succeeds only for exactly one argument, binding it to Tl; an empty list or two or more
		/// arguments yield the empty stream, which apply treats as an arity mismatch.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.Tl, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Keeps the order of steps strictly: Old* variables capture state before it is
		/// overwritten, and they are restored at the end in reverse. ConditionPrestats starts as an
		/// empty segment, so EvaluateClauses still has a value if ExtendAnswers never sets it.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals)
		{

			((Sexp) env.defineVariable(StatementSymbols.OldIterativeStructure, env.lookupVariable(StatementSymbols.CurrentIterativeStructure))).forceAllSolutions();
			// Makes Self the current iterative structure for the duration of the rewrite; the
			// previous one is saved just above in OldIterativeStructure.
			env.setVariable(StatementSymbols.CurrentIterativeStructure, env.lookupVariable(StatementSymbols.Self)).forceAllSolutions();

			// Pushes a new entry onto FlowControlStatsStack via ConsSegment; it is popped with
			// SegmentRest after Result2 is computed.
			env.setVariable(StatementSymbols.FlowControlStatsStack, env.lookupVariable(StatementSymbols.ConsSegment).apply(((Sexp) PrimitiveProcedures.m24224).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.FlowControlStatsStack).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals)).forceAllSolutions();

			((Sexp) env.defineVariable(StatementSymbols.ResultantCondition, (Flowable) Compound.nil)).forceAllSolutions();

			((Sexp) env.defineVariable(StatementSymbols.ResultantConditionBlock, (Flowable) Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(StatementSymbols.ConditionPrestats, env.lookupVariable(StatementSymbols.Segment).apply((Compound) Compound.nil, (Flowable) null, globals))).forceAllSolutions();

			((Sexp) env.defineVariable(StatementSymbols.OldInsideFlowControlStatement, env.lookupVariable(StatementSymbols.InsideFlowControlStatement))).forceAllSolutions();

			// Marks that code is inside a flow-control statement while the condition is converted;
			// the old value is restored after SolveGoalList.
			env.setVariable(StatementSymbols.InsideFlowControlStatement, (Flowable) Globals.TRUE).forceAllSolutions();

			// Opens a new block in StatementsControl before the condition is converted, so
			// statements produced during conversion are collected there until CloseBlock.
			MUtils.theexecuting(new Compound((Sexp) StatementSymbols.InitNewBlock, (Compound) Compound.nil), env.lookupVariable(StatementSymbols.StatementsControl)).apply((Compound) Compound.nil, (Flowable) null, globals).forceAllSolutions();

			// ResultantCondition is the converted condition expression; SolveConsGoal later
			// compares block elements against it.
			env.setVariable(StatementSymbols.ResultantCondition, env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.Expression).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();

			// ResultantConditionBlock must be set before SolveGoalList, which reads its head to
			// find the statements preceding the condition.
			env.setVariable(StatementSymbols.ResultantConditionBlock, MUtils.theexecuting(new Compound((Sexp) StatementSymbols.ApplyChanges, (Compound) Compound.nil), env.lookupVariable(StatementSymbols.StatementsControl)).apply(env.lookupVariable(StatementSymbols.ResultantCondition).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
			// Closes the block opened by InitNewBlock; it runs only after ApplyChanges has
			// produced ResultantConditionBlock.
			MUtils.theexecuting(new Compound((Sexp) StatementSymbols.CloseBlock, (Compound) Compound.nil), env.lookupVariable(StatementSymbols.StatementsControl)).apply((Compound) Compound.nil, (Flowable) null, globals).forceAllSolutions();

			// Sets ConditionPrestats when the block is a %tempblock containing the condition;
			// EvaluateClauses below depends on that value.
			SolveGoalList(env, globals).forceAllSolutions();

			// Restored before Result is built, so PutBlockStatement and GetEmbeddedComments run
			// with the outer flag value.
			env.setVariable(StatementSymbols.InsideFlowControlStatement, env.lookupVariable(StatementSymbols.OldInsideFlowControlStatement)).forceAllSolutions();

			((Sexp) env.defineVariable(StatementSymbols.Result, env.lookupVariable(StatementSymbols.PercentWhile).apply(env.lookupVariable(StatementSymbols.ResultantCondition).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.PutBlockStatement).apply(env.lookupVariable(StatementSymbols.Statement).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.GetEmbeddedComments).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals))).forceAllSolutions();

			((Sexp) env.defineVariable(StatementSymbols.Result2, EvaluateClauses(env, globals))).forceAllSolutions();

			// Pops the entry pushed at the start; it must happen after EvaluateClauses so the
			// rewrite still sees it.
			env.setVariable(StatementSymbols.FlowControlStatsStack, env.lookupVariable(StatementSymbols.SegmentRest).apply(env.lookupVariable(StatementSymbols.FlowControlStatsStack).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();

			// Restores the iterative structure saved at the start; Result2 is returned and Result
			// stays only as an intermediate.
			env.setVariable(StatementSymbols.CurrentIterativeStructure, env.lookupVariable(StatementSymbols.OldIterativeStructure)).forceAllSolutions();

			return env.lookupVariable(StatementSymbols.Result2);
		}
		
		/// <summary>
		/// Tries three patterns on the head of Result in order, and the first that matches wins. A
		/// %while whose body is already a %seq is caught by the first pattern, so the ternary
		/// pattern only sees other bodies.
		/// </summary>
		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
            
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            // Only the first element of Result is examined.
            Sexp expr = env.lookupVariable(StatementSymbols.Result).getHead();
            
            // Example: (%while c (%seq a b) k) with ConditionPrestats (p q) binds S1Atom to (a b)
            // and returns (%while c (%seq a b p q) k).
            if((matchresult = MatchHeadAndRest(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(StatementSymbols.PercentWhile).apply(env.lookupVariable(StatementSymbols.Exp).cross((InternalFunction) Compound.consFunc,env.lookupVariable(StatementSymbols.PercentSeq).apply(env.lookupVariable(StatementSymbols.S1Atom).cross((InternalFunction) Compound.appendFunc,env.lookupVariable(StatementSymbols.ConditionPrestats).cross((InternalFunction) Compound.appendFunc,(Flowable) Compound.nil)),(Flowable) null,globals).cross((InternalFunction) Compound.consFunc,env.lookupVariable(StatementSymbols.EmbeddedComments).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil))),(Flowable) null,globals);
			}
            else if((matchresult = MatchTernaryForm(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used.
				env = env.adjoin((Frame) matchresult.getHead());
				// EmptySegmentQuery on ConditionPrestats selects which ifmethod case runs: 2600
				// keeps the loop, 2599 adds the prestats.
				return env.lookupVariable(StatementSymbols.EmptySegmentQuery).apply(env.lookupVariable(StatementSymbols.ConditionPrestats).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),(Flowable) null,globals)
						                                      .flatmap((InternalFunction) new ifinternalfunction(2600,2599, this, env, globals));
			}
            else if((matchresult = this.BindExpression(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				// The fallback BindExpression always yields a frame, so any other expression is
				// returned unchanged.
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(StatementSymbols.XAtom);
			}

			return Globals.FALSE;
		}
		
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.XAtom, (Flowable)expr));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only a %while functor form and passes its argument list on; anything else fails
		/// with the empty stream.
		/// </summary>
		public Flowable MatchTernaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.PercentWhile))!=null)
				return BindTernaryArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly three arguments, bound in order to Exp, OneStatement and
		/// EmbeddedComments.
		/// </summary>
		public Flowable BindTernaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.Exp, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(StatementSymbols.OneStatement, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(StatementSymbols.EmbeddedComments, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same %while check as MatchTernaryForm, but passes the arguments to BindHeadAndRest,
		/// which requires a %seq body.
		/// </summary>
		public Flowable MatchHeadAndRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.PercentWhile))!=null)
				return BindHeadAndRest(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument to Exp, then requires the second to be a %seq form and, through
		/// call label 3, exactly one more argument.
		/// </summary>
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.Exp, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				// Each frame from MatchFunctorTail is passed to call label 3 with the remaining
				// arguments, which BindSingleOperand must find to be a one-element list.
				return MatchFunctorTail(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for a one-element list, binding that element to EmbeddedComments; zero or
		/// extra arguments fail.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.EmbeddedComments, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires a %seq form; its whole argument list becomes the S1Atom segment.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.PercentSeq))!=null)
				return BindTailSegment(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The segment always spans from exp to the end of the list, so this never fails; iseg does
		/// not affect the result.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			cframe = cframe.addBinding(new Binding(StatementSymbols.S1Atom, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Looks for the condition inside a %tempblock and runs AssertResults on the first match
		/// found; any other head is returned as is through the XAtom fallback.
		/// </summary>
		public Flowable SolveGoalList(Environment env, Globals globals)
		{
            
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            // ResultantConditionBlock is set in RunQuery before this call.
            Sexp expr = env.lookupVariable(StatementSymbols.ResultantConditionBlock).getHead();
            
            if((matchresult = MatchSegmentForm(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				// Uses the first frame only, so PreStats covers the statements before the first
				// element equal to ResultantCondition.
				return AssertResults(env, globals);
			}

			else if((matchresult = this.BindExpressionFrame(expr, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(StatementSymbols.XAtom);
			}

			return Globals.FALSE;
		}
		
		public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.XAtom, (Flowable)expr));
			return cframe;
		}
		
		/// <summary>
		/// Sends the PreStats statements to StatementsControl via AddPreStats, then classifies them
		/// in ExtendAnswers to set ConditionPrestats.
		/// </summary>
		public Flowable AssertResults(Environment env, Globals globals)
		{

			MUtils.theexecuting(new Compound((Sexp) StatementSymbols.AddPreStats, (Compound) Compound.nil), env.lookupVariable(StatementSymbols.StatementsControl)).apply(env.lookupVariable(StatementSymbols.PreStats).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			return ExtendAnswers(env, globals);
		}
		
		public Flowable ExtendAnswers(Environment env, Globals globals)
		{
            
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            // ClassifyStatements is applied to the PreStats statements wrapped as a Segment; its
            // first answer is the form matched below.
            Sexp expr = env.lookupVariable(StatementSymbols.ClassifyStatements).apply(env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.PreStats).cross((InternalFunction) Compound.appendFunc,(Flowable) Compound.nil),(Flowable) null,globals).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),(Flowable) null,globals).getHead();

            // An Epair of declarations and non-declarations means only the non-declarations are
            // kept for repetition inside the loop.
            if((matchresult = MatchBinaryForm(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				// ConditionPrestats gets the non-declaration statements after DeleteEwiStats; the
				// result of setVariable is returned.
				return env.setVariable(StatementSymbols.ConditionPrestats,env.lookupVariable(StatementSymbols.DeleteEwiStats).apply(env.lookupVariable(StatementSymbols.NonDeclarations).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil),(Flowable) null,globals));
			}

			else if((matchresult = BindResultFrame(expr,PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(StatementSymbols.XAtom);
			}

			return Globals.FALSE;
		}
		
		public Flowable BindResultFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.XAtom, (Flowable)expr));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only an Epair functor form and passes its argument list to BindBinaryArgs.
		/// </summary>
		public Flowable MatchBinaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.Epair))!=null)
				return BindBinaryArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments, bound in order to Declarations and NonDeclarations.
		/// </summary>
		public Flowable BindBinaryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.Declarations, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(StatementSymbols.NonDeclarations, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a %tempblock functor form; its statements are scanned by SolveSegmentGoals.
		/// </summary>
		public Flowable MatchSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,StatementSymbols.PercentTempBlock))!=null)
				return BindSegmentForm(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindSegmentForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SolveSegmentGoals(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches the statement list for each element equal to ResultantCondition, binding
		/// PreStats to the statements before it and PostStats to those after. Example: (s1 s2 C s3)
		/// gives PreStats (s1 s2) and PostStats (s3).
		/// </summary>
		public Flowable SolveSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
            
            Flowable remember = null;
            // temp is a segment from iseg up to exp, and its end is moved forward as the loop
            // advances.
            SegmentAtom temp = new SegmentAtom(iseg,exp);
            Frame origenv = cframe;
            // The frame holds temp itself, so PreStats reflects whatever end temp has when a match
            // is returned.
            cframe = cframe.addBinding(new Binding(StatementSymbols.PreStats,temp));
            
            // setEnd runs after exp moves, so at each iteration temp ends at the element being
            // tested.
            for(;exp!=Compound.nil;exp = exp.cdr,temp.setEnd(exp))
			{
				if((remember = SolveEachGoal(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					// Returns at once, leaving temp fixed at this match; later matches come lazily
					// from call label 2, which restarts from the next element with origenv and a
					// new segment.
					return remember.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, origenv, env, globals}));
				}
			}
			// exp is nil here, so this yields the empty stream when no element matched.
			return SolveEachGoal(exp,cframe,env,globals);
		}
		
		/// <summary>
		/// Tests only the first element of exp; on success the rest of the list is bound as
		/// PostStats through call label 1.
		/// </summary>
		public Flowable SolveEachGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The element is bound to XAtom and kept only if SolveConsGoal finds it equal to
				// ResultantCondition.
				return FilterMatchResults(BindSingleExpression(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindSegmentExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The segment runs from exp to the end of the list, so this always succeeds.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			cframe = cframe.addBinding(new Binding(StatementSymbols.PostStats, (Flowable)new SegmentAtom(exp, (Compound) Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Keeps the candidate frame only where SolveConsGoal does not answer FALSE; the frame
		/// itself is returned rather than the answer.
		/// </summary>
		public Flowable FilterMatchResults(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				
				Flowable consistency = null;
				// matchresult is a single Frame here, so it is adjoined directly without taking
				// its head.
				consistency = SolveConsGoal(env.adjoin((Frame) matchresult), globals);
				if(consistency == KStream.theEmptyStream)
					consistency = KStream.theEmptyStream;
				else if(consistency.isSingletonStream())
				{
					// A single answer decides at once: FALSE drops the frame, any other answer
					// keeps it.
					if(consistency != Globals.FALSE)
						consistency = matchresult;
					else
						consistency = KStream.theEmptyStream;
				}
				else
				{
					// With several answers, call label 0 keeps the frame for each non-FALSE answer
					// and drops it for each FALSE one.
					consistency = consistency.flatmap((InternalFunction) new GenericInternalFunction(this, 0, new object[]{matchresult}));
				}
				return consistency;
			}
		}
		
		/// <summary>
		/// Asks EqualQuery whether the element bound to XAtom equals ResultantCondition.
		/// </summary>
		public Flowable SolveConsGoal(Environment env, Globals globals)
		{
			return env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.XAtom).cross((InternalFunction) Compound.consFunc,env.lookupVariable(StatementSymbols.ResultantCondition).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),(Flowable) null,globals);

		}
		
		public Flowable BindSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			cframe = cframe.addBinding(new Binding(StatementSymbols.XAtom, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// Zero-argument procedure (closureid 2) that returns the current EmbeddedComments.
		/// </summary>
		public Flowable ReturnOutput(Environment env, Globals globals)
		{
			return env.lookupVariable(StatementSymbols.EmbeddedComments);
		}
		
		/// <summary>
		/// Succeeds only for exactly one argument, binding it to Comments for AssignOutput.
		/// </summary>
		public Flowable BindSingleGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.Comments, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One-argument procedure (closureid 1) that stores the argument in EmbeddedComments and
		/// returns the stored value.
		/// </summary>
		public Flowable AssignOutput(Environment env, Globals globals)
		{

			env.setVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.Comments)).forceAllSolutions();

			return env.lookupVariable(StatementSymbols.EmbeddedComments);
		}
		
		/// <summary>
		/// Zero-argument procedure (closureid 0) that compares ContinueLabelName with a fixed
		/// primitive value. Depending on the answer, ifmethod either returns the current label or
		/// stores a new one.
		/// </summary>
		public Flowable SolveFirstOutput(Environment env, Globals globals)
		{
			return env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.ContinueLabelName).cross((InternalFunction) Compound.consFunc,((Sexp) PrimitiveProcedures.m22978).cross((InternalFunction) Compound.consFunc,(Flowable) Compound.nil)),(Flowable) null,globals).flatmap((InternalFunction) new ifinternalfunction(2598,2597, this, env, globals));
		}

		/// <summary>
		/// Selects which of the four procedures apply runs; it is set once in the constructor.
		/// </summary>
		private int closureid = 0;
		
		public SolverClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Resumes a stream step with the values captured in state; the label numbers match those
		/// passed to GenericInternalFunction and GenericPromise in this class.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable consistency=null;
			
			switch( label )
			{
			   // Filter step for FilterMatchResults: state[0] is the candidate frame, kept unless
			   // the answer is FALSE.
			   case 0:
			   {
			   	 if(arg!=Globals.FALSE)
				   consistency = (Flowable)state[0];
				 else
				   return KStream.theEmptyStream;
				 break;
			   }

			   // Binds the statements after the matched element to PostStats, extending the frame
			   // produced for it.
			   case 1:
			   {
			   	 consistency = this.BindSegmentExpression((Compound) state[0],  (Frame) arg, (Environment) state[1],  (Globals) state[2]);
				 break;
			   }

			   // Continues the search one element after the last match; state[2] is the frame
			   // without PreStats.
			   case 2:
			   {
			   	 consistency = this.SolveSegmentGoals(((Compound) state[0]).cdr , (Compound) state[1],  (Frame) state[2], (Environment) state[3],  (Globals) state[4]);
				 break;
			   }

			   // Requires exactly one argument after the %seq body and binds it to
			   // EmbeddedComments.
			   case 3:
			   {
			   	 consistency = this.BindSingleOperand((Compound) state[0],  (Frame) arg, (Environment) state[1],  (Globals) state[2]);
				 break;
			   }
		    }
			return consistency;
		}
		/// <summary>
		/// Checks the argument count for the procedure chosen by closureid and runs it in the
		/// closure environment extended with the argument bindings.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnFlow = null;
			Flowable bindings = null;
			
			switch( closureid )
			{
			   case 3:
			   {
				 bindings = BindSingleArgument(args, env, globals);
				 if(bindings!=KStream.theEmptyStream)
				   returnFlow = RunQuery(env.adjoin((Frame) bindings.getHead()), globals);
				 break;
			   }

			   case 2:
			   {
				 if(args==Compound.nil)
				 {
				   bindings = PairFrame.nil;
				   returnFlow = ReturnOutput(env.adjoin((Frame) bindings.getHead()), globals);
				 }
				 else
				   bindings = KStream.theEmptyStream;
				 break;
			   }

			   case 1:
			   {
				 bindings = BindSingleGoal(args, env, globals);
				 if(bindings!=KStream.theEmptyStream)
				   returnFlow = AssignOutput(env.adjoin((Frame) bindings.getHead()), globals);
				 break;
			   }

			   case 0:
			   {
				 if(args==Compound.nil)
				 {
				   bindings = PairFrame.nil;
				   returnFlow = SolveFirstOutput(env.adjoin((Frame) bindings.getHead()), globals);
				 }
				 else
				   bindings = KStream.theEmptyStream;
				 break;
			   }
			}
			
			// Reached when the arguments do not fit: the CallXOperator marker gives an empty
			// stream, a symbol is returned as is, and anything else throws.
			if(bindings==KStream.theEmptyStream)
			{
				if(exp==StatementSymbols.CallXOperator)
					returnFlow = KStream.theEmptyStream;
				else if(exp is SymbolAtom)
					returnFlow = exp;
				else
					throw new UnknownErrorException(exp==null ? "Out of the language" : exp.ToString());
			}
			return returnFlow;
		}
	}
}
