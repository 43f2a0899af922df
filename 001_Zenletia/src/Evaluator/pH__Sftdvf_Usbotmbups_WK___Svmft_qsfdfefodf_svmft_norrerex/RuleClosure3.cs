/*
 * Rewrites an argument list by finding an element whose head is the BitOr operator, then passes
 * the rebuilt list to an operator looked up in the environment, chosen by the closure id given to
 * the constructor. apply runs one of four parallel pipelines: a From method walks each position of
 * the list, a Match method checks the element there and binds its head and arguments, an InFrame
 * method binds the elements after it, and a Resolve method rebuilds the list from those bindings
 * and applies the operator. Continuations are GenericPromise and GenericInternalFunction objects
 * that carry a label and a state array, and call maps each label back to a method. Every label
 * used when building a continuation must therefore match the case in call that reads its state
 * layout.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;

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
	/// The env read in apply and call is the environment handed to the base ClosureAtom
	/// constructor, and every Resolve runs against that environment extended with a match frame.
	/// </summary>
	public class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Starts with an empty frame and with the prefix segment beginning at the head of args, so
		/// the first candidate position has an empty prefix.
		/// </summary>
		public Flowable Conjoin(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ConjoinFrom(exp, exp, cframe, env, globals);
		}


		/// <summary>
		/// Returns at the first position that yields matches and defers later positions lazily.
		/// iseg marks where the prefix begins and stays fixed across resumptions. Example, assuming
		/// a itself does not match: for args (a (| x) b), position (| x) yields a frame with Slot1
		/// = [a], FunctionTwo = |, Slot3 = (x) and Slot2 = (b), and the promise later resumes the
		/// walk at (b).
		/// </summary>
		public Flowable ConjoinFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The resumed walk starts again from this frame without the Slot1 binding added below,
			// so each resumption binds Slot1 exactly once.
			Frame bframe = cframe;
			Flowable results = null;
			// One mutable segment spans from iseg to the current position, and the Slot1 binding
			// holds this same object, so moving its end changes the prefix that the binding names.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			// The increment advances exp first and then sets the segment end to the new exp, so
			// the prefix always ends just before the candidate element.
			for (; exp != Compound.nil; exp = exp.cdr,seg.setEnd(exp))
			{
				// The comparison is by identity with the shared empty stream, so only that exact
				// object counts as no match at this position.
				if ((results = ConjoinRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 10 makes call run ConjoinFrom again on the cdr of this position with
					// the same iseg and the saved bframe, so later positions are searched only as
					// the stream is consumed.
					return results.interleave(new GenericPromise(this,10,new object[]{exp, iseg, bframe, env, globals}));
				}
			}
			// This is reached only when no position matched; exp is nil here, so ConjoinRest
			// returns the empty stream.
			return this.ConjoinRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at the head of exp and, for each frame produced, continues with
		/// label 9 to bind the elements after it.
		/// </summary>
		public Flowable ConjoinRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return this.MatchConjunct(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,9, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reached through call label 9 with the frame built by MatchAssertion and the list that
		/// follows the matched element.
		/// </summary>
		public Flowable ConjoinInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegment(exp, exp, cframe, env, globals);
		}


		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The assignment's value is the extended frame, and that frame itself is returned as
			// the single result for this match.
			return 
				cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchConjunct(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeCheckExpression rejects the element; otherwise the expression it
			// returns, not the original, is cast to a compound and matched.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.MatchAssertion((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchAssertion(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Accepts a head equal to BitOrSymbol, or a typed expression whose inner
				// expression equals it; any other head rejects the element with the empty stream.
				if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
						return KStream.theEmptyStream;
				// The head is bound as found, so a typed head keeps its wrapper inside
				// FunctionTwo.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// exp now holds only the element's arguments, for example (x) when the element is (|
			// x).
			return this.BindRemainder(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot3 receives the segment from the first argument to the end of the element.
			return 
				cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ResolveConjunction(Environment env, Globals globals)
		{
			// Reading from the inside out: Slot3 is appended to nil and passed to FunctionTwo;
			// that result is consed onto nil and passed to Paren; Paren's result is consed onto
			// Slot2 appended to nil; and Slot1 is appended in front. The whole list then goes to
			// the operator bound to EqualSymbol. With Slot1 = [a], FunctionTwo = |, Slot3 = (x)
			// and Slot2 = (b), the list is a, then Paren applied to the result of | on (x), then
			// b.
			return env.lookupVariable(OperatorSymbols.EqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).
				cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
				env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(
				OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).
				cross(Compound.consFunc, Compound.nil), null, globals).
				cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
				Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same search as Conjoin, with continuations on labels 7 and 6; only the operator applied
		/// in ResolveDisjunction differs.
		/// </summary>
		public Flowable Disjoin(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return DisjoinFrom(exp, exp, cframe, env, globals);
		}


		public Flowable DisjoinFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Saved for the label 7 resumption so that Slot1 is not bound twice.
			Frame bframe = cframe;
			Flowable results = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for (; exp != Compound.nil; exp = exp.cdr,seg.setEnd(exp))
			{
				if ((results = DisjoinRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 7 resumes DisjoinFrom at the cdr of this position.
					return results.interleave(new GenericPromise(this,7,new object[]{exp, iseg, bframe, env, globals}));
				}
			}
			// exp is nil here, so this returns the empty stream.
			return this.DisjoinRest(exp, cframe, env, globals);
		}
		public Flowable DisjoinRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 6 makes call bind Slot2 to the elements after the matched one.
				return MatchDisjunct(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,6, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable DisjoinInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDisjoinSegment(exp, exp, cframe, env, globals);
		}


		public Flowable BindDisjoinSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchDisjunct(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchDisjunctBody((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchDisjunctBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Same head test as MatchAssertion: BitOrSymbol itself or a typed expression
				// wrapping it.
				if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindDisjunctRemainder(exp, exp, cframe, env, globals);
		}
		public Flowable BindDisjunctRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ResolveDisjunction(Environment env, Globals globals)
		{
			// Builds the list exactly as ResolveConjunction does, but applies the operator bound
			// to BitAndSymbol.
			return env.lookupVariable(OperatorSymbols.BitAndSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).
				cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
				env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(
				OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).
				cross(Compound.consFunc, Compound.nil), null, globals).
				cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
				Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same search again, with continuations on labels 4 and 3, resolved through BitXorSymbol.
		/// </summary>
		public Flowable Unique(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return UniqueFrom(exp, exp, cframe, env, globals);
		}


		public Flowable UniqueFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame bframe = cframe;
			Flowable results = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for (; exp != Compound.nil; exp = exp.cdr,seg.setEnd(exp))
			{
				if ((results = UniqueEach(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 4 resumes UniqueFrom one position past this match, starting again from
					// bframe.
					return results.interleave(new GenericPromise(this,4,new object[]{exp, iseg, bframe, env, globals}));
				}
			}
			return UniqueEach(exp, cframe, env, globals);
		}
		public Flowable UniqueEach(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 3 binds Slot2 in each frame that MatchUniqueQuery yields.
				return MatchUniqueQuery(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,3, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable UniqueInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindUniqueSegment(exp, exp, cframe, env, globals);
		}


		public Flowable BindUniqueSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchUniqueQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchUniqueBody((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchUniqueBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Only heads equal to BitOrSymbol, directly or inside a typed expression, get past
				// this test.
				if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindUniqueRemainder(exp, exp, cframe, env, globals);
		}
		public Flowable BindUniqueRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ResolveUnique(Environment env, Globals globals)
		{
			// Builds the same list as the other Resolve methods and applies the operator bound to
			// BitXorSymbol.
			return env.lookupVariable(OperatorSymbols.BitXorSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).
				cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
				env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(
				OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).
				cross(Compound.consFunc, Compound.nil), null, globals).
				cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
				Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same search once more, with continuations on labels 1 and 0, resolved through
		/// PostDecrementSymbol.
		/// </summary>
		public Flowable Negate(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return NegateFrom(exp, exp, cframe, env, globals);
		}


		public Flowable NegateFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame bframe = cframe;
			Flowable results = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for (; exp != Compound.nil; exp = exp.cdr,seg.setEnd(exp))
			{
				if ((results = NegateEach(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Label 1 resumes NegateFrom at the cdr of this position.
					return results.interleave(new GenericPromise(this,1,new object[]{exp, iseg, bframe, env, globals}));
				}
			}
			return NegateEach(exp, cframe, env, globals);
		}
		public Flowable NegateEach(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 0 binds Slot2 in each frame that MatchNegateQuery yields.
				return MatchNegateQuery(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0, new object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable NegateInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNegateSegment(exp, exp, cframe, env, globals);
		}


		public Flowable BindNegateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchNegateQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchNegateBody((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchNegateBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Same BitOr head test as the other three match bodies.
				if (!exp.car.equalp(OperatorSymbols.BitOrSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitOrSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindNegateRemainder(exp, exp, cframe, env, globals);
		}
		public Flowable BindNegateRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
				cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ResolveNegation(Environment env, Globals globals)
		{
			// Builds the same list as the other Resolve methods and applies the operator bound to
			// PostDecrementSymbol.
			return env.lookupVariable(OperatorSymbols.PostDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).
				cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(
				env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(
				OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).
				cross(Compound.consFunc, Compound.nil), null, globals).
				cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(
				Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Labels 0, 3, 6 and 9 carry state {list after the element, env, globals} and receive the
		/// matched frame as arg. Labels 1, 4, 7 and 10 carry {matched position, iseg, bframe, env,
		/// globals} and resume the walk at the next position. Labels 2, 5, 8 and 11 carry
		/// {globals}. For those last four, the head of arg is adjoined to this closure's env and
		/// the result is resolved. A label outside 0 to 11 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
		switch (label)
		{
			case 0: result = NegateInFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 1: result = NegateFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// The adjoined environment goes through the static InternalFunction.addjoinresult
			// before use, so that field holds whichever environment was adjoined most recently.
			case 2: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ResolveNegation(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 3: result = UniqueInFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 4: result = UniqueFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 5: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ResolveUnique(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 6: result = DisjoinInFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 7: result = DisjoinFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 8: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ResolveDisjunction(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 9: result = ConjoinInFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 10: result = ConjoinFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 11: InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ResolveConjunction(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
		}
			return result;
		}
		/// <summary>
		/// Selects the pipeline in apply: 3 is conjunction, 2 disjunction, 1 unique and 0 negation.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// cid becomes closureid, and env goes to the base closure, where every Resolve adjoins its
		/// match frame.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = (cid);
		}
		/// <summary>
		/// exp acts as a mode flag. When it is CallXOperatorSymbol, every match is resolved lazily
		/// through a flatmap. Otherwise only the first match's frame is adjoined and resolved once,
		/// and the result is returned directly.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable results = null, partial = null;
		switch (closureid)
		{
			// The non-empty test relies on identity with the shared empty stream, because the From
			// walks return that exact object when nothing matched.
			case 3: partial = Conjoin(args, env, globals);
				if (partial!=KStream.theEmptyStream)
					if (exp!=OperatorSymbols.CallXOperatorSymbol) results = ResolveConjunction(env.adjoin((Frame)partial.getHead()), globals);
					else results = partial.flatmap(new GenericInternalFunction(this,11,new object[]{globals}));
				break;
			// Same branching as case 3, with label 8 for the lazy per-match resolution.
			case 2: partial = Disjoin(args, env, globals);
				if (partial!=KStream.theEmptyStream)
					if (exp!=OperatorSymbols.CallXOperatorSymbol) results = ResolveDisjunction(env.adjoin((Frame)partial.getHead()), globals);
					else results = partial.flatmap(new GenericInternalFunction(this,8,new object[]{globals}));
				break;
			// Same branching as case 3, with label 5 for the lazy per-match resolution.
			case 1: partial = Unique(args, env, globals);
				if (partial!=KStream.theEmptyStream)
					if (exp!=OperatorSymbols.CallXOperatorSymbol) results = ResolveUnique(env.adjoin((Frame)partial.getHead()), globals);
					else results = partial.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));
				break;
			// Same branching as case 3, with label 2 for the lazy per-match resolution.
			case 0: partial = Negate(args, env, globals);
				if (partial!=KStream.theEmptyStream)
					if (exp!=OperatorSymbols.CallXOperatorSymbol) results = ResolveNegation(env.adjoin((Frame)partial.getHead()), globals);
					else results = partial.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));
				break;
		}
			// With no match, CallX mode yields the empty stream and a symbol exp is returned
			// unchanged. Anything else throws UnknownErrorException, whose message is "Out of the
			// language" when exp is null and exp's text otherwise.
			if (partial == KStream.theEmptyStream)
			if (exp == OperatorSymbols.CallXOperatorSymbol) results = KStream.theEmptyStream;
			else if (exp is SymbolAtom) results = exp;
			else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return results;
		}
	}
}
