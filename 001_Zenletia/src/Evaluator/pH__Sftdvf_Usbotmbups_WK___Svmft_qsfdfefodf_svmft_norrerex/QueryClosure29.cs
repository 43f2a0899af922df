/*
 * Rewrites a list of expressions by finding an element that is a compound headed by
 * ShiftLeftSymbol or ShiftRightSymbol, then rebuilding the list around that element. There are
 * four variants, and they differ only in the outer operator applied to the rebuilt list. apply
 * picks the variant by closureid and runs a lazy search that yields one frame per matching
 * position. It then builds the result from the first frame, or from every frame when called with
 * CallXOperatorSymbol. Each frame binds Slot1 (prefix before the match), Slot2 (elements after
 * it), Slot3 (the compound's tail) and FunctionTwo (its head). Deferred steps call back into call
 * by numeric label and state array, so labels and array layouts must match on both sides.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	
	/// <summary>
	/// Closure atom whose behaviour is fixed at construction by closureid: 3 selects the Disjoin
	/// pipeline, 2 Conjoin, 1 Unify and 0 Assert. Each pipeline is the same chain of methods with
	/// its own block of continuation labels in call.
	/// </summary>
	public class QueryClosure29:ClosureAtom
	{
		/// <summary>
		/// Pipeline selector read only by apply. For a value outside 0 to 3 no case runs, so
		/// tmpresult and result both stay null, the empty-stream check fails, and apply returns
		/// null without throwing.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Entry point of the Disjoin search. It starts from an empty frame, and the whole argument
		/// list serves both as the start of the prefix segment (iseg) and as the first position to
		/// try.
		/// </summary>
		public  Flowable DisjoinQueries(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			return DisjoinFrames(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans positions left to right and returns at the first one whose DisjoinItems stream is
		/// non-empty. Later positions are explored lazily through the promise under label 22, and
		/// interleave alternates their frames with this position's frames. Example for args (p q r)
		/// where only q qualifies: p gives the empty stream, so exp advances to (q r) and the
		/// prefix grows to cover p. q's frames are then returned together with a promise that
		/// resumes the scan at (r).
		/// </summary>
		public  Flowable DisjoinFrames(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			// Frame as it was before the Slot1 binding. The promise saves this frame so the
			// resumed scan binds a fresh Slot1 instead of stacking a second one on top.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable tmpresult = null;
			// Prefix segment running from iseg up to the current position. It is empty at first
			// because iseg and exp are the same list.
			SegmentAtom tmpseg = new SegmentAtom(iseg, exp);
			// The binding holds the segment object itself, so the setEnd call below widens the
			// prefix seen by later positions without rebinding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, tmpseg));
			while (exp != Compound.nil)
			{
				// Emptiness is tested by reference against the shared KStream.theEmptyStream
				// instance. Every failing step in these pipelines therefore returns that exact
				// instance; an equal but distinct empty stream would count as a match here.
				if ((tmpresult = DisjoinItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tresult = tmpresult;
					QueryClosure29 t = this;
					int tindex = 22;
					// State layout that label 22 reads back: the current position (resumed at its
					// cdr), the original list start, the frame before the Slot1 binding, env and
					// globals.
					object[] closure = new object[]{exp, iseg, frame, env, globals};
					return tresult.interleave(new GenericPromise(t, tindex, closure));
				}
				exp = exp.cdr;
				// Reached only after a failed position. Mutating the end here is what makes the
				// Slot1 prefix include every element skipped so far.
				tmpseg.setEnd(exp);
			}
			// exp is nil here, so DisjoinItems returns KStream.theEmptyStream. This covers both an
			// empty argument list and a list where no position matched.
			return DisjoinItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries the element at the current position. Each frame that element yields is passed to
		/// label 21, which records the elements after it as Slot2; the nil list yields the empty
		/// stream.
		/// </summary>
		public  Flowable DisjoinItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tresult = EvaluateDisjunct(exp.car, cframe, env, globals);
				QueryClosure29 t = this;
				int tindex = 21;
				object[] closure = new object[]{exp.cdr, env, globals};
				return tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 21. It receives the cdr of the matched position, so the remainder
		/// excludes the matched element itself.
		/// </summary>
		public  Flowable BindRemainder(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return BindRemainderFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Slot2 to the segment from exp to the end of the list. It returns the extended
		/// frame, which serves as a single-frame stream.
		/// </summary>
		public  Flowable BindRemainderFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}
		}
		/// <summary>
		/// An element qualifies only if WfeHelper.wfeCheckExpression returns non-null. That result
		/// is cast to Compound, so a non-null result that is not a Compound makes the cast throw. A
		/// null result yields no frames.
		/// </summary>
		public  Flowable EvaluateDisjunct(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return DisjoinRest((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the compound's head, then, for each surviving frame, binds the compound's
		/// remaining elements as Slot3 through label 20. An empty compound yields no frames.
		/// </summary>
		public  Flowable DisjoinRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tresult = EvaluateDisjunctHead(exp.car, cframe, env, globals);
				QueryClosure29 t = this;
				int tindex = 20;
				object[] closure = new object[]{exp.cdr, env, globals};
				return tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 20. exp is the matched compound's cdr, that is, its elements
		/// after the head.
		/// </summary>
		public  Flowable BindSegmentTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTailFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Slot3 to the segment from the compound's second element to its end; for a compound
		/// (h u v), Slot3 covers (u v).
		/// </summary>
		public  Flowable BindSegmentTailFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}
		}
		/// <summary>
		/// The keyword test yields frames for a head matching either keyword. Label 19 then records
		/// the head itself as FunctionTwo in each of those frames.
		/// </summary>
		public  Flowable EvaluateDisjunctHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Flowable tresult = null;
			tresult = InterleaveAlternative(exp, cframe, env, globals);
			Flowable tresult1 = tresult;
			QueryClosure29 t = this;
			int tindex = 19;
			object[] closure = new object[]{exp, env, globals};
			return tresult1.flatmap(new GenericInternalFunction(t, tindex, closure));
		}
		/// <summary>
		/// Binds the head exactly as written, typed wrapper included, rather than the inner
		/// expression that the keyword test compared.
		/// </summary>
		public  Flowable BindMatchedExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Runs the ShiftLeftSymbol test now and defers the ShiftRightSymbol test as a promise
		/// under label 18. The saved frame is the incoming one, so both tests see the same
		/// bindings.
		/// </summary>
		public  Flowable InterleaveAlternative(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable tresult = null;
			tresult = CheckAndKeyword(exp, cframe, env, globals);
			Flowable tresult2 = tresult;
			QueryClosure29 t = this;
			int tindex = 18;
			object[] closure = new object[]{exp, frame, env, globals};
			return tresult2.interleave(new GenericPromise(t, tindex, closure));
		}
		/// <summary>
		/// Passes by returning the frame unchanged as a single-frame stream. That happens when the
		/// head equals ShiftRightSymbol, or when it is a typed expression whose inner expression
		/// equals it. The typed check runs only after the direct comparison fails.
		/// </summary>
		public  Flowable CheckRuleKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same two-step test as CheckRuleKeyword, applied to ShiftLeftSymbol.
		/// </summary>
		public  Flowable CheckAndKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Evaluates the rewritten form from env's bindings. The FunctionTwo head is applied to the
		/// Slot3 tail. That result, wrapped in a one-element list, is passed to the ParenSymbol
		/// value. The Paren result is consed onto Slot2, Slot1 is joined in front with appendFunc,
		/// and DivideSymbol's value is applied to the whole list. Example: prefix (p), head h, tail
		/// (u v) and remainder (r) give (p P r). Here P is the ParenSymbol value applied to a list
		/// holding h applied to (u v).
		/// </summary>
		public  Flowable ApplyDisjunctionTail(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.DivideSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry point of the Conjoin search. It runs the same scan as DisjoinQueries, but its
		/// continuations use labels 12 to 17 and its tail applies MultiplySymbol.
		/// </summary>
		public  Flowable ConjoinQueries(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			return ConjoinFrames(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Resumes later positions through label 16. As in DisjoinFrames, the frame saved in
		/// state[2] is the one from before Slot1 was bound, and tmpseg's end advances only after a
		/// failed position.
		/// </summary>
		public  Flowable ConjoinFrames(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable tmpresult = null;
			SegmentAtom tmpseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, tmpseg));
			while (exp != Compound.nil)
			{
				if ((tmpresult = ConjoinItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tresult = tmpresult;
					QueryClosure29 t = this;
					int tindex = 16;
					object[] closure = new object[]{exp, iseg, frame, env, globals};
					return tresult.interleave(new GenericPromise(t, tindex, closure));
				}
				exp = exp.cdr;
				tmpseg.setEnd(exp);
			}
			// exp is nil at this point, so the result is the empty stream.
			return ConjoinItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Evaluates the element at the current position. Label 15 then binds the elements after it
		/// as Slot2.
		/// </summary>
		public  Flowable ConjoinItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tresult = EvaluateConjunct(exp.car, cframe, env, globals);
				QueryClosure29 t = this;
				int tindex = 15;
				object[] closure = new object[]{exp.cdr, env, globals};
				return tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 15. exp is the cdr of the matched position.
		/// </summary>
		public  Flowable BindRestSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegmentFrame(exp, exp, cframe, env, globals);
		}
		public  Flowable BindRestSegmentFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}
		}
		/// <summary>
		/// Accepts the element only when WfeHelper.wfeCheckExpression returns non-null, then treats
		/// that result as a Compound.
		/// </summary>
		public  Flowable EvaluateConjunct(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return ConjoinRest((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Head match followed by label 14, which binds the compound's tail as Slot3; an empty
		/// compound gives no frames.
		/// </summary>
		public  Flowable ConjoinRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tresult = EvaluateConjunctHead(exp.car, cframe, env, globals);
				QueryClosure29 t = this;
				int tindex = 14;
				object[] closure = new object[]{exp.cdr, env, globals};
				return tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 14, receiving the matched compound's elements after its head.
		/// </summary>
		public  Flowable BindTailSegment(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegmentFrame(exp, exp, cframe, env, globals);
		}
		public  Flowable BindTailSegmentFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}
		}
		/// <summary>
		/// Keyword test followed by label 13, which binds the head as FunctionTwo in each passing
		/// frame.
		/// </summary>
		public  Flowable EvaluateConjunctHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Flowable tresult = null;
			tresult = ConjoinWithKeyword(exp, cframe, env, globals);
			Flowable tresult1 = tresult;
			QueryClosure29 t = this;
			int tindex = 13;
			object[] closure = new object[]{exp, env, globals};
			return tresult1.flatmap(new GenericInternalFunction(t, tindex, closure));
		}
		/// <summary>
		/// Stores the head as written, so a typed head keeps its wrapper in the binding.
		/// </summary>
		public  Flowable BindConjunctExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Immediate ShiftLeftSymbol test merged with the ShiftRightSymbol test, which is deferred
		/// under label 12 using the same incoming frame.
		/// </summary>
		public  Flowable ConjoinWithKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable tresult = null;
			tresult = CheckConjunctAndKeyword(exp, cframe, env, globals);
			Flowable tresult2 = tresult;
			QueryClosure29 t = this;
			int tindex = 12;
			object[] closure = new object[]{exp, frame, env, globals};
			return tresult2.interleave(new GenericPromise(t, tindex, closure));
		}
		/// <summary>
		/// Single-frame stream when the head is ShiftRightSymbol directly or inside a typed
		/// expression; the empty stream otherwise.
		/// </summary>
		public  Flowable CheckConjunctRuleKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test for ShiftLeftSymbol.
		/// </summary>
		public  Flowable CheckConjunctAndKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same construction as ApplyDisjunctionTail, but with MultiplySymbol's value as the outer
		/// operator.
		/// </summary>
		public  Flowable ApplyConjunctionTail(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.MultiplySymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry point of the Unify search. Its continuations use labels 6 to 11, and its tail
		/// applies SubtractSymbol.
		/// </summary>
		public  Flowable UnifyQueries(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			return UnifyFrames(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Resumes later positions through label 10 with the pre-Slot1 frame. Slot1's segment end
		/// tracks the first position not yet tried.
		/// </summary>
		public  Flowable UnifyFrames(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable tmpresult = null;
			SegmentAtom tmpseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, tmpseg));
			while (exp != Compound.nil)
			{
				if ((tmpresult = UnifyItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tresult = tmpresult;
					QueryClosure29 t = this;
					int tindex = 10;
					object[] closure = new object[]{exp, iseg, frame, env, globals};
					return tresult.interleave(new GenericPromise(t, tindex, closure));
				}
				exp = exp.cdr;
				tmpseg.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream.
			return UnifyItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Evaluates the current element; label 9 binds the elements after it as Slot2.
		/// </summary>
		public  Flowable UnifyItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tresult = EvaluateUnifyItem(exp.car, cframe, env, globals);
				QueryClosure29 t = this;
				int tindex = 9;
				object[] closure = new object[]{exp.cdr, env, globals};
				return tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 9.
		/// </summary>
		public  Flowable BindUnifyRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return BindUnifyRestFrame(exp, exp, cframe, env, globals);
		}
		public  Flowable BindUnifyRestFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}
		}
		/// <summary>
		/// Non-null results of WfeHelper.wfeCheckExpression are cast to Compound and matched; null
		/// gives no frames.
		/// </summary>
		public  Flowable EvaluateUnifyItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return UnifyRest((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Head match, then label 8 binds the compound's tail as Slot3.
		/// </summary>
		public  Flowable UnifyRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tresult = EvaluateUnifyHead(exp.car, cframe, env, globals);
				QueryClosure29 t = this;
				int tindex = 8;
				object[] closure = new object[]{exp.cdr, env, globals};
				return tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 8.
		/// </summary>
		public  Flowable BindUnifyTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return BindUnifyTailFrame(exp, exp, cframe, env, globals);
		}
		public  Flowable BindUnifyTailFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}
		}
		/// <summary>
		/// Keyword test, then label 7 binds the head as FunctionTwo.
		/// </summary>
		public  Flowable EvaluateUnifyHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Flowable tresult = null;
			tresult = UnifyWithKeyword(exp, cframe, env, globals);
			Flowable tresult1 = tresult;
			QueryClosure29 t = this;
			int tindex = 7;
			object[] closure = new object[]{exp, env, globals};
			return tresult1.flatmap(new GenericInternalFunction(t, tindex, closure));
		}
		public  Flowable BindUnifyExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// ShiftLeftSymbol test now, ShiftRightSymbol test deferred under label 6.
		/// </summary>
		public  Flowable UnifyWithKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable tresult = null;
			tresult = CheckUnifyAndKeyword(exp, cframe, env, globals);
			Flowable tresult2 = tresult;
			QueryClosure29 t = this;
			int tindex = 6;
			object[] closure = new object[]{exp, frame, env, globals};
			return tresult2.interleave(new GenericPromise(t, tindex, closure));
		}
		/// <summary>
		/// Passes the frame through only for ShiftRightSymbol, either directly or as a typed
		/// expression's inner expression.
		/// </summary>
		public  Flowable CheckUnifyRuleKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test for ShiftLeftSymbol.
		/// </summary>
		public  Flowable CheckUnifyAndKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same construction as ApplyDisjunctionTail, but with SubtractSymbol's value as the outer
		/// operator.
		/// </summary>
		public  Flowable ApplyUnifyTail(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.SubtractSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry point of the Assert search. Its continuations use labels 0 to 5, and its tail
		/// applies AddSymbol.
		/// </summary>
		public  Flowable AssertQueries(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			return AssertFrames(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Resumes later positions through label 4 with the pre-Slot1 frame saved in state[2].
		/// </summary>
		public  Flowable AssertFrames(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable tmpresult = null;
			SegmentAtom tmpseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, tmpseg));
			while (exp != Compound.nil)
			{
				if ((tmpresult = AssertItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tresult = tmpresult;
					QueryClosure29 t = this;
					int tindex = 4;
					object[] closure = new object[]{exp, iseg, frame, env, globals};
					return tresult.interleave(new GenericPromise(t, tindex, closure));
				}
				exp = exp.cdr;
				tmpseg.setEnd(exp);
			}
			// exp is nil here, so this yields the empty stream.
			return AssertItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Evaluates the current element; label 3 binds the elements after it as Slot2.
		/// </summary>
		public  Flowable AssertItems(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tresult = EvaluateAssertItem(exp.car, cframe, env, globals);
				QueryClosure29 t = this;
				int tindex = 3;
				object[] closure = new object[]{exp.cdr, env, globals};
				return tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 3.
		/// </summary>
		public  Flowable BindAssertRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return BindAssertRestFrame(exp, exp, cframe, env, globals);
		}
		public  Flowable BindAssertRestFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}
		}
		/// <summary>
		/// Only non-null results of WfeHelper.wfeCheckExpression go on to matching, as a Compound.
		/// </summary>
		public  Flowable EvaluateAssertItem(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return AssertRest((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Head match, then label 2 binds the compound's tail as Slot3.
		/// </summary>
		public  Flowable AssertRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tresult = EvaluateAssertHead(exp.car, cframe, env, globals);
				QueryClosure29 t = this;
				int tindex = 2;
				object[] closure = new object[]{exp.cdr, env, globals};
				return tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for label 2.
		/// </summary>
		public  Flowable BindAssertTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return BindAssertTailFrame(exp, exp, cframe, env, globals);
		}
		public  Flowable BindAssertTailFrame(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}
		}
		/// <summary>
		/// Keyword test, then label 1 binds the head as FunctionTwo.
		/// </summary>
		public  Flowable EvaluateAssertHead(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Flowable tresult = null;
			tresult = AssertWithKeyword(exp, cframe, env, globals);
			Flowable tresult1 = tresult;
			QueryClosure29 t = this;
			int tindex = 1;
			object[] closure = new object[]{exp, env, globals};
			return tresult1.flatmap(new GenericInternalFunction(t, tindex, closure));
		}
		public  Flowable BindAssertExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// ShiftLeftSymbol test now, ShiftRightSymbol test deferred under label 0.
		/// </summary>
		public  Flowable AssertWithKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Flowable tresult = null;
			tresult = CheckAssertAndKeyword(exp, cframe, env, globals);
			Flowable tresult2 = tresult;
			QueryClosure29 t = this;
			int tindex = 0;
			object[] closure = new object[]{exp, frame, env, globals};
			return tresult2.interleave(new GenericPromise(t, tindex, closure));
		}
		/// <summary>
		/// Passes the frame through only for ShiftRightSymbol, either directly or as a typed
		/// expression's inner expression.
		/// </summary>
		public  Flowable CheckAssertRuleKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftRightSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftRightSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test for ShiftLeftSymbol.
		/// </summary>
		public  Flowable CheckAssertAndKeyword(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.ShiftLeftSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.ShiftLeftSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same construction as ApplyDisjunctionTail, but with AddSymbol's value as the outer
		/// operator.
		/// </summary>
		public  Flowable ApplyAssertTail(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.AddSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// env is handed to the base ClosureAtom, and apply and call later read it as env when
		/// adjoining match frames.
		/// </summary>
		public QueryClosure29(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is the list to search. exp works as both mode flag and fallback.
		/// CallXOperatorSymbol asks for one result per matching position; any other value asks for
		/// a result from the first frame only. When nothing matches, a SymbolAtom exp is returned
		/// as it is.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable tmpresult = null, result = null;
      object[] closure;
			switch (closureid)
			{
				
				case 3: 
					tmpresult = DisjoinQueries(args, env, globals);
					// Only the head frame is adjoined to env before the rewritten form is built.
					if (tmpresult != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ApplyDisjunctionTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpresult.getHead()), globals);
						else
						{
							// In CallX mode every frame passes through label 23, which repeats the
							// adjoin-and-build step for that frame.
							Flowable tresult = tmpresult;
							QueryClosure29 t = this;
							int tindex = 23;
							closure = new object[]{globals};
							result = tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
						}
					break;
				
				case 2: 
					tmpresult = ConjoinQueries(args, env, globals);
					if (tmpresult != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ApplyConjunctionTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpresult.getHead()), globals);
						else
						{
							Flowable tresult = tmpresult;
							QueryClosure29 t = this;
							int tindex = 17;
							closure = new object[]{globals};
							result = tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
						}
					break;
				
				case 1: 
					tmpresult = UnifyQueries(args, env, globals);
					if (tmpresult != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ApplyUnifyTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpresult.getHead()), globals);
						else
						{
							Flowable tresult = tmpresult;
							QueryClosure29 t = this;
							int tindex = 11;
							closure = new object[]{globals};
							result = tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
						}
					break;
				
				case 0: 
					tmpresult = AssertQueries(args, env, globals);
					if (tmpresult != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = ApplyAssertTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpresult.getHead()), globals);
						else
						{
							Flowable tresult = tmpresult;
							QueryClosure29 t = this;
							int tindex = 5;
							closure = new object[]{globals};
							result = tresult.flatmap(new GenericInternalFunction(t, tindex, closure));
						}
					break;
				
			}
			// No match was found. CallX mode propagates the empty stream, and a symbol exp comes
			// back unevaluated. Anything else, including null, raises UnknownErrorException
			// carrying exp's text or a fixed message.
			if (tmpresult == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}
		/// <summary>
		/// Continuation dispatcher. Promise labels (0, 4, 6, 10, 12, 16, 18, 22) read everything
		/// from state and do not use arg. Flatmap labels 1 to 3, 7 to 9, 13 to 15 and 19 to 21
		/// receive the upstream frame as arg. Labels 5, 11, 17 and 23 take their frame from
		/// arg.getHead().
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
					// Deferred ShiftRightSymbol test. It uses the frame captured in state[1] when
					// the promise was made.
					result = CheckAssertRuleKeyword((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 1: 
					result = BindAssertExpression((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					result = BindAssertTail((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3: 
					result = BindAssertRest((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					// Resumes the scan one position past the matched one. It starts from the frame
					// saved before Slot1 was bound and keeps the original list start, so the new
					// prefix includes the matched element.
					result = AssertFrames(((Compound) state[0]).cdr, (Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 5: 
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult and read back on the next line to build the
					// result.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyAssertTail(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 6: 
					result = CheckUnifyRuleKeyword((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 7: 
					result = BindUnifyExpression((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 8: 
					result = BindUnifyTail((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 9: 
					result = BindUnifyRest((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10: 
					// Unify counterpart of label 4: the scan continues at the cdr of the saved
					// position.
					result = UnifyFrames(((Compound) state[0]).cdr, (Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 11: 
					// Adjoins one frame of the Unify stream and builds the SubtractSymbol form
					// from it.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyUnifyTail(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 12: 
					result = CheckConjunctRuleKeyword((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 13: 
					result = BindConjunctExpression((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 14: 
					result = BindTailSegment((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 15: 
					result = BindRestSegment((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 16: 
					// Conjoin counterpart of label 4.
					result = ConjoinFrames(((Compound) state[0]).cdr, (Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 17: 
					// Adjoins one frame of the Conjoin stream and builds the MultiplySymbol form
					// from it.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyConjunctionTail(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 18: 
					result = CheckRuleKeyword((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 19: 
					result = BindMatchedExpression((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 20: 
					result = BindSegmentTail((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 21: 
					result = BindRemainder((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 22: 
					// Disjoin counterpart of label 4.
					result = DisjoinFrames(((Compound) state[0]).cdr, (Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 23: 
					// Adjoins one frame of the Disjoin stream and builds the DivideSymbol form
					// from it.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyDisjunctionTail(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
			}
			return result;
		}
	}
}
