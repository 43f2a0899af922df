/*
 * Rewrites an argument list by finding an element that is a list headed by a given operator and
 * rebuilding the whole list around it. Each of four rules, picked by the closure id in apply,
 * tries the split points of the list in order. At each one it matches the element there and yields
 * a stream of frames binding the prefix (Slot1), the matched head (FunctionTwo), the head's
 * arguments (Slot3) and the suffix (Slot2). The first position that matches is returned at once,
 * interleaved with a promise that resumes the scan one position later through call. apply adjoins
 * a frame to the closure's environment and evaluates the rule's template, and call routes each
 * continuation label back into these methods.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	
	
	/// <summary>
	/// Rules 1 to 3 match a head equal to LogicalOrSymbol and differ only in the operator applied
	/// to the rebuilt list (LogicalAnd, BitOr and BitXor respectively); rule 0 matches
	/// ConditionalSymbol and applies PostDecrementSymbol's value.
	/// </summary>
	public class QueryClosure19 : ClosureAtom
	{
		/// <summary>
		/// Entry for rule 3: starts from an empty frame with the segment start and the scan
		/// position both at the head of args.
		/// </summary>
		public Flowable EvaluateAllClauses(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateClauseSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// iseg stays fixed at the list start while exp advances, so Slot1 always covers iseg up to
		/// the current position. For args (a b (H x y) c), if a and b are not lists headed by the
		/// operator they give empty streams, and at (H x y) the frames are returned with Slot1
		/// covering (a b).
		/// </summary>
		public Flowable EvaluateClauseSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// saveframe keeps the frame without the Slot1 binding, so a resumed scan in call
			// rebinds Slot1 to a fresh segment instead of stacking a second binding.
			Frame saveframe = cframe;
			Flowable resultflow = null;
			SegmentAtom ts = new SegmentAtom(iseg, exp);
			// The frame holds ts itself and the loop moves its end with setEnd, so the binding
			// reflects the position at which the match is attempted.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, ts));
			// On the first non-empty match the remaining positions are deferred: label 10 restarts
			// from exp.cdr, and interleave merges those later matches with the current ones.
			for (; exp != Compound.nil; exp = exp.cdr, ts.setEnd(exp))
				if ((resultflow = EvaluateRemainingClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return resultflow.interleave(new GenericPromise(this, 10, new object[]{exp, iseg, saveframe, env, globals}));
			// Reached only when exp is nil, where EvaluateRemainingClauses yields the empty
			// stream, so a list with no matching element gives no frames.
			return EvaluateRemainingClauses(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateRemainingClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the element at the current position, then for each resulting frame continues
			// through label 9, which binds Slot2 to everything after that element.
			return (exp != Compound.nil)?((EvaluateExpression(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}))):KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binding the suffix needs no search; the extended frame itself is returned as the
		/// Flowable.
		/// </summary>
		public Flowable EvaluateWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeCheckExpression means this element cannot match; any other result is
			// cast to Compound and its head is checked.
			return (((exp = WfeHelper.wfeCheckExpression(exp)) != null))?(EvaluateKeywordClause((Compound) exp, cframe, env, globals)):KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a non-empty list whose head equals LogicalOrSymbol, either directly or as the
		/// expression inside a typed expression; the head, typed wrapper included, is bound to
		/// FunctionTwoSymbol and the rest of the list to Slot3.
		/// </summary>
		public Flowable EvaluateKeywordClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// An empty list or any other head yields the empty stream, which the scan treats
				// as no match at this position.
				if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot3 spans the matched list's arguments to its end, e.g. (x y) for (H x y).
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Template of rule 3, read from an environment that already holds a match frame: Slot1
		/// appended to a list whose first element is ParenSymbol's value applied to the one-element
		/// list holding FunctionTwo's value applied to Slot3, consed onto Slot2; BitXorSymbol's
		/// value is applied to that list. For prefix (a b), arguments (x y) and suffix (c) this
		/// gives BitXor applied to (a b P c), where P is Paren applied to (H applied to (x y)).
		/// </summary>
		public Flowable ComputeResult(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.BitXorSymbol)).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, (env.lookupVariable(OperatorSymbols.ParenSymbol)).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(OperatorSymbols.Slot2Symbol)).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry for rule 2, with the same scan as rule 3.
		/// </summary>
		public Flowable EvaluateQueryClauses(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateClauseList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as EvaluateClauseSequence, resuming through label 7 and matching through
		/// EvaluateHead.
		/// </summary>
		public Flowable EvaluateClauseList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable resultflow = null;
			SegmentAtom ts = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, ts));
			for (; exp != Compound.nil; exp = exp.cdr, ts.setEnd(exp))
				if ((resultflow = EvaluateHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return resultflow.interleave(new GenericPromise(this, 7, new object[]{exp, iseg, saveframe, env, globals}));
			return EvaluateHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// For each frame from the head match, label 6 binds Slot2 to the rest of the list.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp != Compound.nil)?((EvaluateSexpHead(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}))):KStream.theEmptyStream;
		}
		
		public Flowable EvaluateWithFrameList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateSexpHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (((exp = WfeHelper.wfeCheckExpression(exp)) != null))?(EvaluateKeywordHead((Compound) exp, cframe, env, globals)):KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same head test against LogicalOrSymbol as EvaluateKeywordClause.
		/// </summary>
		public Flowable EvaluateKeywordHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same list construction as ComputeResult, but the final list goes to BitOrSymbol's value.
		/// </summary>
		public Flowable ComputeJoinResult(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.BitOrSymbol)).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, (env.lookupVariable(OperatorSymbols.ParenSymbol)).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(OperatorSymbols.Slot2Symbol)).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry for rule 1, with the same scan as rule 3.
		/// </summary>
		public Flowable EvaluateTailClauses(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateClauses(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Resumes through label 4 after the first matching position.
		/// </summary>
		public Flowable EvaluateClauses(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable resultflow = null;
			SegmentAtom ts = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, ts));
			for (; exp != Compound.nil; exp = exp.cdr, ts.setEnd(exp))
				if ((resultflow = EvaluateClauseHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return resultflow.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, saveframe, env, globals}));
			return EvaluateClauseHead(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateClauseHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For each frame from the head match, label 3 binds Slot2 to the rest of the list.
			return (exp != Compound.nil)?((EvaluateSexpClause(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}))):KStream.theEmptyStream;
		}
		
		public Flowable EvaluateWithFrameAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAlt(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateSexpClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (((exp = WfeHelper.wfeCheckExpression(exp)) != null))?(EvaluateKeywordPrefixed((Compound) exp, cframe, env, globals)):KStream.theEmptyStream;
		}
		
		public Flowable EvaluateKeywordPrefixed(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalOrSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalOrSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same list construction as ComputeResult, but the final list goes to LogicalAndSymbol's
		/// value.
		/// </summary>
		public Flowable ComputeFilteredResult(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.LogicalAndSymbol)).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, (env.lookupVariable(OperatorSymbols.ParenSymbol)).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(OperatorSymbols.Slot2Symbol)).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry for rule 0, with the same scan as rule 3.
		/// </summary>
		public Flowable EvaluateBody(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return EvaluateBodyClauses(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Resumes through label 1 after the first matching position.
		/// </summary>
		public Flowable EvaluateBodyClauses(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable resultflow = null;
			SegmentAtom ts = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, ts));
			for (; exp != Compound.nil; exp = exp.cdr, ts.setEnd(exp))
				if ((resultflow = EvaluateBodyHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return resultflow.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, saveframe, env, globals}));
			return EvaluateBodyHead(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateBodyHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (exp != Compound.nil)?((EvaluateBodySexp(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}))):KStream.theEmptyStream;
		}
		
		public Flowable EvaluateBodyWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBodySegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateBodySexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (((exp = WfeHelper.wfeCheckExpression(exp)) != null))?(EvaluateBodyKeyword((Compound) exp, cframe, env, globals)):KStream.theEmptyStream;
		}
		
		public Flowable EvaluateBodyKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Rule 0 is the only rule whose head test uses ConditionalSymbol instead of
				// LogicalOrSymbol.
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindBodyTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindBodyTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same list construction as ComputeResult, but the final list goes to
		/// PostDecrementSymbol's value.
		/// </summary>
		public Flowable ComputeBodyResult(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.PostDecrementSymbol)).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, (env.lookupVariable(OperatorSymbols.ParenSymbol)).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, (env.lookupVariable(OperatorSymbols.Slot2Symbol)).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Selects which of the four rules apply runs; set only by the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The environment goes to the base class and is later read as env when match frames are
		/// adjoined.
		/// </summary>
		public QueryClosure19(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation dispatcher for the promises and internal functions created here: state is
		/// the array captured at creation and arg is the value passed on. Labels 0, 3, 6 and 9 bind
		/// the suffix after a match, labels 1, 4, 7 and 10 resume a scan one position later, and
		/// labels 2, 5, 8 and 11 evaluate a rule's template for one frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
					// state[0] is the suffix after the matched element, and arg is the frame
					// produced by the head match.
					result = EvaluateBodyWithFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					// state[0] is the position that matched; its cdr is where the scan resumes,
					// with the original list start and the frame saved before Slot1 was bound.
					result = EvaluateBodyClauses(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 2: 
					// arg's head is taken as the frame; the adjoined environment is stored in the
					// static InternalFunction.addjoinresult before the template is evaluated with
					// it.
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					result = ComputeBodyResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3: 
					result = EvaluateWithFrameAlt((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					result = EvaluateClauses(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 5: 
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					result = ComputeFilteredResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 6: 
					result = EvaluateWithFrameList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 7: 
					result = EvaluateClauseList(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 8: 
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					result = ComputeJoinResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 9: 
					result = EvaluateWithFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10: 
					result = EvaluateClauseSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 11: 
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					result = ComputeResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid on args. When exp is CallXOperatorSymbol, every frame
		/// is turned into a result through flatmap; otherwise only the first frame is used and a
		/// single result is computed.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable resulttest = null;
			switch (closureid)
			{
				
				case 3: 
					resulttest = EvaluateAllClauses(args, env, globals);
					// Only the head of the match stream is read here, so in the single-result case
					// later split points contribute nothing.
					if (resulttest != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ComputeResult(env.adjoin((Frame) (resulttest.getHead())), globals);
						else
							return resulttest.flatmap(new GenericInternalFunction(this, 11, new object[]{globals}));
					break;
				
				case 2: 
					resulttest = EvaluateQueryClauses(args, env, globals);
					if (resulttest != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ComputeJoinResult(env.adjoin((Frame) (resulttest.getHead())), globals);
						else
							return resulttest.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));
					break;
				
				case 1: 
					resulttest = EvaluateTailClauses(args, env, globals);
					if (resulttest != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ComputeFilteredResult(env.adjoin((Frame) (resulttest.getHead())), globals);
						else
							return resulttest.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
					break;
				
				case 0: 
					resulttest = EvaluateBody(args, env, globals);
					if (resulttest != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ComputeBodyResult(env.adjoin((Frame) (resulttest.getHead())), globals);
						else
							return resulttest.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
					break;
				
				}
			// When nothing matched: in CallX mode the empty stream is returned, a symbol exp is
			// returned unchanged, and anything else raises UnknownErrorException carrying exp's
			// text, or "Out of the language" when exp is null.
			if (resulttest == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					return KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			return result;
		}
	}
}
