/*
 * Builds a rule-set entry in the evaluator's environment by classifying the symbol
 * FinallyDeclSymbol.getHead() against fourteen statement-kind symbols. Each kind produces a
 * Segment value of a different shape. Install declares the VjStatementSymbol type and binds a new
 * instance, and the constructor also binds VjStatementSymbol to that instance. execbody calls
 * BuildRuleSet, which calls DispatchPattern and stores the results under several StatementSymbols
 * entries. Every MatchFormPart method has the same shape: on a hit it returns the incoming frame
 * unchanged, and on a miss it returns KStream.theEmptyStream. DispatchPattern uses that difference
 * to choose its branch, and match binds BlockSymbol when the argument list has exactly one
 * element.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__puifs_tubufnfout_norrerex
{
	/// <summary>
	/// A TypeConstructor whose functor is FinallyDeclSymbol and whose type is VjStatementSymbol;
	/// its fields env, globals and type are set in the constructor.
	/// </summary>
	public class PatternTypeConstructor : TypeConstructor
	{
		
		/// <summary>
		/// The constructor has a side effect: it binds VjStatementSymbol to the new instance in e.
		/// Building a second instance on the same environment therefore calls defineVariable on
		/// that symbol again.
		/// </summary>
		public PatternTypeConstructor(Environment e, Globals g) : base(StatementSymbols.FinallyDeclSymbol)
		{
			env = e;
			globals = g;
			type = StatementSymbols.VjStatementSymbol;
			// The binding goes into the environment passed in, not into one created here, so
			// callers see it after construction.
			e.defineVariable(StatementSymbols.VjStatementSymbol, this);
		}
		
		/// <summary>
		/// Registers the constructor under a caller-chosen functor symbol and returns the Flowable
		/// that defineVariable produces. Together with the constructor's own binding, this leaves
		/// both functor and VjStatementSymbol referring to the same instance.
		/// </summary>
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			// The type is declared before the instance is created, so it already exists when the
			// constructor binds VjStatementSymbol.
			env.declareType(StatementSymbols.VjStatementSymbol);
			return env.defineVariable(functor, new PatternTypeConstructor(env, globals));
		}
		
		/// <summary>
		/// Runs the body: it builds the rule set first, then sets OldInsideFinallyClauseSymbol to
		/// FALSE and TransSymbol to a ChoiceFlowable with selector 2. It does this in the given
		/// env, not in the env captured by the constructor.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			// forceAllSolutions drives the Flowable returned by BuildRuleSet, which is the
			// GetEmbeddedCommentsSymbol definition, before the later bindings are made.
			BuildRuleSet(env, globals).forceAllSolutions();
			env.defineVariable(StatementSymbols.OldInsideFinallyClauseSymbol, Globals.FALSE);
			env.defineVariable(StatementSymbols.TransSymbol, new ChoiceFlowable(2, env, globals));
		}
		
		/// <summary>
		/// Defines three entries in order. EmbeddedCommentsSymbol holds the function bound to
		/// EmbeddedCommentsDeclSymbol, applied to DispatchPattern's result cross-combined with
		/// Compound.appendFunc and nil. SetEmbeddedCommentsSymbol holds ChoiceFlowable 0, and
		/// GetEmbeddedCommentsSymbol holds ChoiceFlowable 1. The first two are forced inside this
		/// method, while the third is returned unforced for the caller to drive.
		/// </summary>
		public Flowable BuildRuleSet(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(StatementSymbols.EmbeddedCommentsSymbol, (Flowable) env.lookupVariable(StatementSymbols.EmbeddedCommentsDeclSymbol).apply(DispatchPattern(env, globals).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(StatementSymbols.SetEmbeddedCommentsSymbol, (Flowable) new ChoiceFlowable(0, env, globals))).forceAllSolutions();
			// Returns the defineVariable result, which is why execbody forces it.
			return env.defineVariable(StatementSymbols.GetEmbeddedCommentsSymbol, (Flowable) new ChoiceFlowable(1, env, globals));
		}
		
		/// <summary>
		/// Classifies one expression by trying the matchers from MatchFormPart14 down to
		/// MatchFormPart01, then MatchEverything. The first matcher that returns something other
		/// than the empty stream wins, and its branch builds the result. Most branches apply the
		/// Segment function to a list of one to three Segment-of-nil values; the Case and catch-all
		/// branches apply Segment to nil directly.
		/// </summary>
		public Flowable DispatchPattern(Environment env, Globals globals)
		{
			// The expression comes from the functor symbol's head, not from a caller argument, so
			// every call classifies the same input.
			Sexp expr = StatementSymbols.FinallyDeclSymbol.getHead();
			Flowable newTail;
			// The frame starts empty, and the matchers here add no bindings, so any frame that
			// gets adjoined carries nothing new.
			Frame cframe = PairFrame.nil;
			// Worked case: if expr equals WhileDeclSymbol, this branch is taken and the Segment
			// function receives a two-element list. Both elements are Segment applied to nil.
			if ((unchecked(newTail = MatchFormPart14(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				// Reassigning env affects only this method's local parameter. The adjoined frame
				// is visible to the Segment lookups in this branch and not to the caller.
				env = env.adjoin((Frame) newTail.getHead());
				// Two nested cross steps with consFunc, ending in Compound.nil, give a list of two
				// Segment(nil) values, and Segment is then applied to that list.
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart13(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				// Try branch: a single cross with consFunc onto nil gives a one-element list, so
				// Segment sees a list holding one Segment(nil).
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart12(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				// Catch branch: three nested cross/consFunc steps give three Segment(nil)
				// elements. If and Do build the same three-element shape, and Finally,
				// Synchronized, For and Switch build the two-element shape.
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart11(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart10(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart09(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart08(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart07(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart06(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart05(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				// Case is the only kind-specific branch with no list: Segment is applied straight
				// to nil, the same result as the catch-all.
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart04(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				// Class, Interface, Method and Label all produce the one-element shape used by the
				// Try branch.
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart03(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart02(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchFormPart01(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) newTail.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply(env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals);
			}
			else if ((unchecked(newTail = MatchEverything(expr, cframe, env, globals))) != KStream.theEmptyStream)
			{
				// MatchEverything accepts any expression, so it comes last; putting it earlier
				// would hide every later kind-specific branch.
				env = env.adjoin((Frame) newTail.getHead());
				return env.lookupVariable(StatementSymbols.SegmentSymbol).apply((Compound) Compound.nil, (Flowable) null, globals);
			}
			else
			{
				// Reached only when MatchEverything also returns the empty stream.
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all matcher: it ignores expr and returns the incoming frame unchanged.
		/// </summary>
		public Flowable MatchEverything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Succeeds when expr equals LabelStatementSymbol, or when expr is a typed expression whose
		/// inner expression equals it. It returns the frame unchanged on success and the empty
		/// stream otherwise. MatchFormPart02 to MatchFormPart14 follow the same pattern, each with
		/// its own symbol.
		/// </summary>
		public Flowable MatchFormPart01(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// The nested if checks the wrapped form only after the direct comparison fails, so a
			// plain symbol never needs typedExpressionp to be true.
			if (!expr.equalp((Sexp) StatementSymbols.LabelStatementSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.LabelStatementSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart02(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.MethodDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.MethodDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart03(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.InterfaceDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.InterfaceDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart04(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.ClassDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.ClassDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart05(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.CaseDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.CaseDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart06(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.SwitchDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.SwitchDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart07(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.ForDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.ForDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart08(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.DoDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.DoDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart09(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.IfDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.IfDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart10(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.SynchronizedBlockDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.SynchronizedBlockDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart11(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// The symbol this matcher tests is the same FinallyDeclSymbol this class uses as its
			// functor.
			if (!expr.equalp((Sexp) StatementSymbols.FinallyDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.FinallyDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart12(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.CatchDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.CatchDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchFormPart13(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.TryDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.TryDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Tried first by DispatchPattern, so a While match takes priority over every other kind.
		/// </summary>
		public Flowable MatchFormPart14(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) StatementSymbols.WhileDeclSymbol)) if (!expr.typedExpressionp() || !expr.getExpression().equalp((Sexp) StatementSymbols.WhileDeclSymbol)) return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Accepts an argument list of exactly one element and returns a new frame that binds
		/// BlockSymbol to that element. For example, the list (x) yields BlockSymbol = x, while an
		/// empty list or (x y) yields the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Checking exp against nil first means exp.cdr is read only on a non-empty list.
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				// addBinding's result is used as the new frame, so the returned frame holds only
				// this one binding on top of PairFrame.nil.
				cframe = cframe.addBinding(new Binding(StatementSymbols.BlockSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
