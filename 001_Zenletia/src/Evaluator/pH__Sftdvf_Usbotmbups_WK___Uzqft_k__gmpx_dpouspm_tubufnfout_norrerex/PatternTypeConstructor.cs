/*
 * Defines a type constructor that takes apart a four-part form and fills an environment with query
 * closures and other definitions. match sends a non-empty list through a chain of steps, each
 * adding to a frame. The first element must be an InitsMarker form, whose arguments bind
 * ForInitExps. The second element binds Condition, the third must be an UpdateMarker form whose
 * arguments bind ForUpdateExps, and exactly one element more binds Block. Each step links to the
 * next by flatmap with a GenericInternalFunction, whose integer label is dispatched back into call
 * together with an object array of the remaining list, env and globals.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
	
	/// <summary>
	/// Built on TypeConstructor with ForMarker as its base argument and VjStatement as its type;
	/// the instance is both the pattern matcher and the value stored in the environment.
	/// </summary>
	public class PatternTypeConstructor : TypeConstructor
	{
		
		/// <summary>
		/// Declares VjStatement in env and then binds functor to a new instance; the constructor
		/// also defines VjStatement in the same env, so env receives both definitions.
		/// </summary>
		public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(StatementSymbols.VjStatement);
			return env.defineVariable(functor, new PatternTypeConstructor(env, globals));
		}
		
		/// <summary>
		/// Forces each definition group fully before starting the next, so DefineAppendRule and the
		/// closure bound to TransAtom run in an env that already holds the ContinueLabel entries.
		/// </summary>
		public  override void  execbody(Environment env, Globals globals)
		{
			DefineBaseRules(env, globals).forceAllSolutions();
			DefineAppendRule(env, globals).forceAllSolutions();
			// Closure index 3 completes the numbering that DefineBaseRules (0) and
			// DefineAppendRule (1 and 2) begin.
			env.defineVariable(StatementSymbols.TransAtom, new QueryClosure(3, env, globals));
		}
		
		/// <summary>
		/// EmbeddedComments is bound to the result of applying the DollarEmbeddedComments value to
		/// ExpandExpression's output, combined by cross with Compound.appendFunc and Compound.nil.
		/// The set and get closures (1 and 2) are defined after it, and only the get definition is
		/// returned unforced to the caller.
		/// </summary>
		public Flowable DefineAppendRule(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(StatementSymbols.EmbeddedComments, env.lookupVariable(StatementSymbols.DollarEmbeddedComments).apply(ExpandExpression(env, globals).cross(Compound.appendFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(StatementSymbols.SetEmbeddedComments, new QueryClosure(1, env, globals))).forceAllSolutions();
			return env.defineVariable(StatementSymbols.GetEmbeddedComments, new QueryClosure(2, env, globals));
		}
		
		/// <summary>
		/// Finds the first keyword marker that matches the head of ForMarker, extends env with that
		/// match, and returns Segment applied to a chain of Segment(nil) results. The number of
		/// inner results depends on the marker: If, Do and Catch give three; While, Finally,
		/// Synchronized, For and Switch give two; Try, Class, Interface, Method and Label give one;
		/// Case and the fallback give none.
		/// </summary>
		public Flowable ExpandExpression(Environment env, Globals globals)
		{
			Sexp expr = ((Sexp) StatementSymbols.ForMarker).getHead();
			Flowable seed100 = null;
			Frame cframe = PairFrame.nil;
			// The tests run in a fixed order and the first non-empty result wins, so moving a
			// branch changes which count is used whenever two markers could match the same
			// expression.
			if ((seed100 = MatchKeywordOne(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The head of the successful match is cast to Frame and adjoined, so Segment is
				// looked up in the extended env, not the one passed in.
				env = env.adjoin((Frame) seed100.getHead());
				// For a While match, this builds Segment over Segment(nil) consed onto
				// Segment(nil) consed onto nil, which makes two inner elements.
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((seed100 = MatchKeywordTen(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((seed100 = MatchKeywordTwelve(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((seed100 = MatchKeywordEight(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((seed100 = MatchKeywordSix(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((seed100 = MatchKeywordTertiary(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((seed100 = MatchKeywordSecondary(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((seed100 = MatchKeywordFive(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((seed100 = MatchKeywordSeven(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((seed100 = MatchKeywordNine(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				// Case applies Segment to nil directly, with no inner elements, just as the final
				// fallback does.
				return env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
			}
			else if ((seed100 = MatchKeywordEleven(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((seed100 = MatchKeywordThirteen(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((seed100 = MatchKeywordFifteen(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((seed100 = MatchKeywordSeventeen(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			}
			else if ((seed100 = MatchEmptyTail(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) seed100.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the given frame unchanged, so the last branch of ExpandExpression is reached
		/// only if that frame is itself the empty stream.
		/// </summary>
		public Flowable MatchEmptyTail(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Each keyword matcher accepts the expression if it equals its marker, or if it is a typed
		/// expression whose inner expression equals the marker. On success it returns the incoming
		/// frame with no new bindings, and it ignores env and globals.
		/// </summary>
		public Flowable MatchKeywordSeventeen(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.LabelStatementMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.LabelStatementMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordFifteen(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.MethodDeclMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.MethodDeclMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordThirteen(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.InterfaceDeclMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.InterfaceDeclMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordEleven(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.ClassDeclMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.ClassDeclMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordNine(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.CaseMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.CaseMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordSeven(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.SwitchMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.SwitchMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordFive(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.ForMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.ForMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordSecondary(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.DoMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.DoMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordTertiary(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.IfMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.IfMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordSix(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.SynchronizedBlockMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.SynchronizedBlockMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordEight(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.FinallyMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.FinallyMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordTwelve(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.CatchMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.CatchMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordTen(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.TryMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.TryMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchKeywordOne(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp(StatementSymbols.WhileMarker))
				if (!expr.typedExpressionp() || !expr.getExpression().equalp(StatementSymbols.WhileMarker))
					return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Binds ContinueLabelName to PrimitiveProcedures.ContinueLabel and forces that definition
		/// before defining the closure with index 0.
		/// </summary>
		public Flowable DefineBaseRules(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(StatementSymbols.ContinueLabelName, PrimitiveProcedures.ContinueLabel)).forceAllSolutions();
			return env.defineVariable(StatementSymbols.GetContinueLabel, new QueryClosure(0, env, globals));
		}
		
		/// <summary>
		/// An empty list never matches. Any other list starts the chain with an empty frame.
		/// </summary>
		public  override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame seed100 = PairFrame.nil;
			if (exp != Compound.nil)
				return writeProceduralAlternative_134(exp, seed100, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first element as the InitsMarker form, then continues with label 1
		/// (BindTailSegment) on the rest of the list.
		/// </summary>
		private Flowable writeProceduralAlternative_134(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			PatternTypeConstructor target = this;
			
			// Label 1 must agree with the case in call that reaches BindTailSegment.
			int NEWLABEL = 1;
			object cyrusVariable100 = exp.cdr;
			object cyrusVariable101 = env;
			object cyrusVariable102 = globals;
			// The array order (rest, env, globals) must match the casts of state[0], state[1] and
			// state[2] in call.
			object[] cyrusVariable103 = new object[]{cyrusVariable100, cyrusVariable101, cyrusVariable102};
			return MatchEllipsisHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(target, NEWLABEL, cyrusVariable103));
		}
		
		/// <summary>
		/// Needs at least two more elements: the first is bound as Condition, and the list after it
		/// goes to the update step. For a shorter list it returns the empty stream, so the whole
		/// match fails.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.Condition, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Checked after Condition is bound, so a list with only a condition still fails.
			if (exp != Compound.nil)
				return writeProceduralAlternative_135(exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the current head as the UpdateMarker form, then continues with label 0
		/// (BindSingleElement) on the remaining elements.
		/// </summary>
		private Flowable writeProceduralAlternative_135(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			PatternTypeConstructor target = this;
			
			int NEWLABEL = 0;
			object cyrusVariable104 = exp.cdr;
			object cyrusVariable105 = env;
			object cyrusVariable106 = globals;
			object[] cyrusVariable107 = new object[]{cyrusVariable104, cyrusVariable105, cyrusVariable106};
			return MatchEllipsisTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(target, NEWLABEL, cyrusVariable107));
		}
		
		/// <summary>
		/// Succeeds only when exactly one element remains and binds it as Block. Zero or two or
		/// more remaining elements make the match fail.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.Block, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returning null means the element is not an UpdateMarker form.
		/// Otherwise its cdr, the elements after the head, becomes the update segment.
		/// </summary>
		public Flowable MatchEllipsisTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.UpdateMarker)) != null)
				return MatchSegmentRest(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the same list both as the segment start and as the extra Compound argument.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from exp to Compound.nil, so every remaining argument is captured.
			// For example, an update form with arguments d and e binds ForUpdateExps to the
			// segment (d e).
			cframe = cframe.addBinding(new Binding(StatementSymbols.ForUpdateExps, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Same shape as MatchEllipsisTail, but checks for InitsMarker and binds the arguments to
		/// ForInitExps.
		/// </summary>
		public Flowable MatchEllipsisHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.InitsMarker)) != null)
				return MatchRestHead(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchRestHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// For an inits form with arguments a and b, ForInitExps becomes the segment (a b);
			// with no arguments it is the empty segment.
			cframe = cframe.addBinding(new Binding(StatementSymbols.ForInitExps, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Reached when a flatmap continuation fires. arg is the frame produced by the previous
		/// step, and state carries the list still to match plus env and globals. Labels other than
		/// 0 and 1 return null.
		/// </summary>
		public  override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable returnValue = null;
			switch (label)
			{
				
				// Final step, used after the update form has matched.
				case 0: 
					returnValue = BindSingleElement(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Second step, used after the inits form has matched.
				case 1: 
					returnValue = BindTailSegment(((Compound) state[0]), (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return returnValue;
		}
		
		/// <summary>
		/// Stores e and g in the inherited fields, sets the type to VjStatement, and registers this
		/// instance under VjStatement in e as part of construction.
		/// </summary>
		public PatternTypeConstructor(Environment e, Globals g) : base(StatementSymbols.ForMarker)
		{
			env = e;
			globals = g;
			type = StatementSymbols.VjStatement;
			e.defineVariable(StatementSymbols.VjStatement, this);
		}
	}
}
