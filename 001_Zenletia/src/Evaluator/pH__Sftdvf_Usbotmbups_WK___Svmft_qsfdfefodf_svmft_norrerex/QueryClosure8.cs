/*
 * Rewrites an argument list by finding an element that is a list headed by
 * OperatorSymbols.BitXorSymbol, either directly or as a typed expression wrapping it, and splicing
 * a computed value in its place. The matcher scans the list from the left and builds frames that
 * bind four things: Slot1Symbol to the prefix, FunctionTwoSymbol to the head, Slot3Symbol to the
 * head's arguments and Slot2Symbol to the suffix. Each pipeline then looks these up in an
 * environment extended with that frame. It applies the head to its arguments, wraps that result
 * with the ParenSymbol value, and applies a per-family operator to prefix, wrapped value and
 * suffix. The four method families (SimpleQuery, Negation, Disjunction, Conjunction) are identical
 * except for that operator symbol and their continuation labels. Lazy continuations re-enter
 * through call, which dispatches on the label each GenericPromise or GenericInternalFunction was
 * built with.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// Closure whose apply behaviour is chosen by closureid: 0 SimpleQuery, 1 Negation, 2
	/// Disjunction, 3 Conjunction; any other value makes apply return null.
	/// </summary>
	public class QueryClosure8:ClosureAtom
	{
		public QueryClosure8(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Chosen at construction and read only by apply's switch.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// Re-entry point for deferred work; label groups of three per family (0-2, 3-5, 6-8, 9-11)
		/// map to bind-suffix, resume-scan and run-pipeline steps, and the state array layout must
		/// match what the creating call site packed.
		/// </summary>
		public override Flowable  call(int label, System.Object[] state, Sexp arg)
		{
			Flowable res = null;
			
			switch (label)
			{
				
				// arg is a frame already holding FunctionTwoSymbol and Slot3Symbol; state[0] is
				// the list after the matched element, which becomes Slot2Symbol.
				case 0: 
					res = SimpleQuerySegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Promise resumption: state holds the list position that last matched, the list
				// start and the frame without Slot1Symbol, so scanning restarts one element
				// further right to yield later matches.
				case 1: 
					res = SimpleQueryFrames(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				// Each match frame is adjoined to the closure's environment, kept in the shared
				// static InternalFunction.addjoinresult, and fed to the pipeline.
				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = EvaluateSimpleQueryPipeline(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3: 
					res = NegateSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					res = NegateFrames(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 5: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = EvaluateNegationPipeline(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 6: 
					res = DisjoinSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 7: 
					res = DisjoinFrames(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 8: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = EvaluateDisjunctionPipeline(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 9: 
					res = ConjoinSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10: 
					res = ConjoinFrames(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 11: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = EvaluateAppendPipeline(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
			
			return res;
		}
		
		
		/// <summary>
		/// With the CallX operator symbol as exp, every match is mapped through the pipeline; with
		/// any other exp only the first match frame is used.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			
			Flowable res = null;
			Flowable matmatch = null;
			switch (closureid)
			{
				
				// Each case computes the match stream first; the pipeline runs only if at least
				// one frame matched.
				case 3: 
					matmatch = EvaluateConjunction(args, env, globals);
					// The inner else binds to the exp test, so a non-empty stream with CallX
					// flatmaps the pipeline over every frame lazily.
					if (matmatch != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = EvaluateAppendPipeline(env.adjoin((Frame) matmatch.getHead()), globals);
						else
							res = matmatch.flatmap(new GenericInternalFunction(this, 11, globals));
					break;
				
				case 2: 
					matmatch = EvaluateDisjunction(args, env, globals);
					if (matmatch != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = EvaluateDisjunctionPipeline(env.adjoin((Frame) matmatch.getHead()), globals);
						else
							res = matmatch.flatmap(new GenericInternalFunction(this, 8, globals));
					break;
				
				case 1: 
					matmatch = EvaluateNegation(args, env, globals);
					if (matmatch != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = EvaluateNegationPipeline(env.adjoin((Frame) matmatch.getHead()), globals);
						else
							res = matmatch.flatmap(new GenericInternalFunction(this, 5, globals));
					break;
				
				case 0: 
					matmatch = EvaluateSimpleQuery(args, env, globals);
					if (matmatch != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = EvaluateSimpleQueryPipeline(env.adjoin((Frame) matmatch.getHead()), globals);
						else
							res = matmatch.flatmap(new GenericInternalFunction(this, 2, globals));
					break;
				}
			
			// No match: CallX yields the shared empty stream, a symbol exp is returned unchanged,
			// and anything else throws; the pipelines pass a null exp, so a nested closure of this
			// kind that finds no match throws with "Out of the language".
			if (matmatch == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					res = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					res = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			
			return res;
		}
		
		/// <summary>
		/// Starts the scan at the head of the argument list with an empty frame.
		/// </summary>
		public  Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ConjoinFrames(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans exp from left to right for the first element that matches; zzcframe keeps the
		/// incoming frame so the resumption promise starts without this call's Slot1Symbol binding.
		/// </summary>
		public  Flowable ConjoinFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame zzcframe = cframe;
			
			Flowable zzres = null;
			// The segment runs from iseg up to exp and starts empty; for the list (a b (H x y) c),
			// where H stands for the head symbol, it grows to (a b) by the time the third element
			// is tried.
			SegmentAtom stream = new SegmentAtom(iseg, exp);
			// The binding holds the segment object itself, so the setEnd calls below change what
			// Slot1Symbol denotes in cframe without rebinding.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, stream));
			while (exp != Compound.nil)
			{
				// On the first match, the results are interleaved with a promise that resumes from
				// the next element, which enumerates every split point of the list lazily.
				if ((zzres = ConjoinTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return zzres.interleave(new GenericPromise(this, 10, exp, iseg, zzcframe, env, globals));
				exp = exp.cdr;
				// Moves the prefix end past the element that just failed to match.
				stream.setEnd(exp);
			}
			// Reached only after the whole list is consumed; ConjoinTail on nil returns the empty
			// stream.
			return ConjoinTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches one element against the headed-expression pattern, then binds the rest of the
		/// list through label 9.
		/// </summary>
		public  Flowable ConjoinTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return EvaluateExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		public  Flowable ConjoinSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Slot2Symbol to the whole remainder after the matched element; the frame is
		/// returned as the single result.
		/// </summary>
		public  Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// A null from WfeHelper.wfeCheckExpression rejects the element; otherwise it is treated as
		/// a compound.
		/// </summary>
		public  Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateHeadedExpression((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a non-empty compound whose head equals BitXorSymbol, or is a typed expression
		/// whose inner expression equals it.
		/// </summary>
		public  Flowable EvaluateHeadedExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.BitXorSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol))
						return KStream.theEmptyStream;
				// The original head, including any type wrapper, is bound, not the unwrapped
				// symbol.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindExpressionRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot3Symbol gets everything after the head; for (H x y) that is (x y).
		/// </summary>
		public  Flowable BindExpressionRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// Builds Slot1 ++ [Paren(FunctionTwo(Slot3...))] ++ Slot2 with appendFunc and consFunc
		/// through cross, then applies the NotSymbol value to it.
		/// </summary>
		public  Flowable EvaluateAppendPipeline(Environment env, Globals globals)
		{
			// Evaluated inside out: the head is applied to its argument list, the result is consed
			// into a one-element list and passed to the ParenSymbol value, that value is consed
			// onto the suffix and the prefix is appended in front; every apply gets a null exp.
			return env.lookupVariable(OperatorSymbols.NotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same scan as EvaluateConjunction, with Disjunction labels 6 to 8.
		/// </summary>
		public  Flowable EvaluateDisjunction(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return DisjoinFrames(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same algorithm as ConjoinFrames; label 7 resumes the scan one element past the current
		/// match.
		/// </summary>
		public  Flowable DisjoinFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame zzcframe = cframe;
			
			Flowable zzres = null;
			SegmentAtom stream = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, stream));
			while (exp != Compound.nil)
			{
				if ((zzres = DisjoinTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return zzres.interleave(new GenericPromise(this, 7, exp, iseg, zzcframe, env, globals));
				exp = exp.cdr;
				stream.setEnd(exp);
			}
			return DisjoinTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// On a match, label 6 binds the remainder to Slot2Symbol.
		/// </summary>
		public  Flowable DisjoinTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return DisjoinExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		public  Flowable DisjoinSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDisjoinRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Slot2Symbol to the list after the matched element.
		/// </summary>
		public  Flowable BindDisjoinRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// Elements rejected by WfeHelper.wfeCheckExpression give the empty stream, so the scan
		/// moves on.
		/// </summary>
		public  Flowable DisjoinExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return DisjoinHeadedExpression((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same head test as EvaluateHeadedExpression; FunctionTwoSymbol receives the head as
		/// written.
		/// </summary>
		public  Flowable DisjoinHeadedExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.BitXorSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindDisjoinArguments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3Symbol to the matched element's arguments after its head.
		/// </summary>
		public  Flowable BindDisjoinArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// Same splice as EvaluateAppendPipeline, but the final operator is the value bound to
		/// ModuloSymbol.
		/// </summary>
		public  Flowable EvaluateDisjunctionPipeline(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.ModuloSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same scan as the other families, with Negation labels 3 to 5.
		/// </summary>
		public  Flowable EvaluateNegation(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return NegateFrames(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Prefix scan identical to ConjoinFrames; label 4 resumes from the element after the
		/// current match.
		/// </summary>
		public  Flowable NegateFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame zzcframe = cframe;
			
			Flowable zzres = null;
			SegmentAtom stream = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, stream));
			while (exp != Compound.nil)
			{
				if ((zzres = NegateTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return zzres.interleave(new GenericPromise(this, 4, exp, iseg, zzcframe, env, globals));
				exp = exp.cdr;
				stream.setEnd(exp);
			}
			return NegateTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 3 binds the rest of the list to Slot2Symbol in each match frame.
		/// </summary>
		public  Flowable NegateTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return NegateExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		public  Flowable NegateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNegateRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The frame carrying the Slot2Symbol suffix is returned as the one result.
		/// </summary>
		public  Flowable BindNegateRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// An element rejected by WfeHelper.wfeCheckExpression yields no frames.
		/// </summary>
		public  Flowable NegateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return NegateHeadedExpression((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the head to be BitXorSymbol or a typed expression over it; otherwise the result
		/// is the empty stream.
		/// </summary>
		public  Flowable NegateHeadedExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.BitXorSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindNegateArguments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot3Symbol receives the arguments after the head.
		/// </summary>
		public  Flowable BindNegateArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// Same splice as the other pipelines, but the final operator is the value bound to
		/// DivideSymbol.
		/// </summary>
		public  Flowable EvaluateNegationPipeline(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.DivideSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Starts the SimpleQuery scan from the list head with an empty frame.
		/// </summary>
		public  Flowable EvaluateSimpleQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return SimpleQueryFrames(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Prefix scan identical to ConjoinFrames; label 1 resumes from the element after the
		/// current match.
		/// </summary>
		public  Flowable SimpleQueryFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame zzcframe = cframe;
			
			Flowable zzres = null;
			SegmentAtom stream = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, stream));
			while (exp != Compound.nil)
			{
				if ((zzres = SimpleQueryTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return zzres.interleave(new GenericPromise(this, 1, exp, iseg, zzcframe, env, globals));
				exp = exp.cdr;
				stream.setEnd(exp);
			}
			return SimpleQueryTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 0 binds the remainder to Slot2Symbol after a match.
		/// </summary>
		public  Flowable SimpleQueryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return SimpleQueryExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			return KStream.theEmptyStream;
		}
		
		public  Flowable SimpleQuerySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSimpleQueryRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Slot2Symbol to the suffix and returns the frame.
		/// </summary>
		public  Flowable BindSimpleQueryRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// Elements rejected by WfeHelper.wfeCheckExpression produce the empty stream.
		/// </summary>
		public  Flowable SimpleQueryExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return SimpleQueryHeadedExpression((Compound) exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The same head test as the other families; the head as written is bound to
		/// FunctionTwoSymbol.
		/// </summary>
		public  Flowable SimpleQueryHeadedExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.BitXorSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSimpleQueryArguments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot3Symbol receives the arguments that follow the head.
		/// </summary>
		public  Flowable BindSimpleQueryArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		
		/// <summary>
		/// Same splice as the other pipelines, but the final operator is the value bound to
		/// MultiplySymbol.
		/// </summary>
		public  Flowable EvaluateSimpleQueryPipeline(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.MultiplySymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
	}
}
