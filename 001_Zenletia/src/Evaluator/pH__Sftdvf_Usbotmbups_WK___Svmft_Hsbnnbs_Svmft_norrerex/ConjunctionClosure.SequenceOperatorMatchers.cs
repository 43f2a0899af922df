/*
 * Matches s-expression shapes against pattern rules by threading a Frame of bindings through small
 * matcher methods. Each matcher returns either a Frame, which is itself returned as a Flowable, or
 * KStream.theEmptyStream to mean no match. Functor matchers test the head of a form through
 * WfeHelper, then hand its tail to body matchers, which bind the first element or the remaining
 * list, wrapped in a SegmentAtom, to SymbolCatalog symbols. Multi-element matches chain through
 * flatmap with a GenericInternalFunction that carries the unmatched rest, env and globals under a
 * numeric context, and MatchInterleaved joins a keyword test with a deferred GenericPromise.
 * MatchDefinedPattern starts a match from an empty PairFrame and reports the outcome as
 * Globals.TRUE or FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	public partial class ConjunctionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches a list of at least two elements, step by step. The first element is bound, the
		/// second must pass MatchOperandFunctor, and the elements after that go on to a
		/// continuation for every frame the operand match yields. For (a b c d), Expression is
		/// bound to a, b goes to MatchOperandFunctor, and (c d) travels in args.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The head element is bound as is, with no test of its shape, so any first element
				// is accepted.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// A one-element list such as (a) fails here even though a was already bound, because
			// the second element is required.
			if (exp != Compound.nil)
			{
				// Matching starts from the frame that already holds the Expression binding, so
				// every frame in iflow carries that binding too.
				Flowable iflow = MatchOperandFunctor(exp.car, cframe, env, globals);
				ConjunctionClosure self = this;
				int context = 7;
				object[] args = new object[]{exp.cdr, env, globals};
				// flatmap applies the GenericInternalFunction to each frame of iflow and merges
				// the results. The tail, env and globals are fixed now in args, while context 7 is
				// stored unchanged in the function object.
				return iflow.flatmap(new GenericInternalFunction(self, context, args));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the whole list, including its head, as a single segment. Empty input is not
		/// rejected: nil yields a segment over nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindWholeSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For exp (p q r), EmbComments is bound to a SegmentAtom spanning (p q r) up to its
			// nil end, and the extended frame is the single result.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbComments, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Succeeds only when WfeHelper accepts exp against SeqKeyword. On success the result is
		/// cast to Compound, and its cdr, the elements after the head, is matched as operands. A
		/// null from the check gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqKeyword)) != null)
				return MatchOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Any operand list is accepted, including nil, since the whole list is bound as one
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindOperandsSegment2(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a segment over every operand, so (seq x y) leaves Rest spanning (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandsSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Uses the same head test as MatchOperandFunctor, but against DoKeyword. Accepted forms
		/// continue with their tail in MatchStarBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStarFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoKeyword)) != null)
				return MatchStarBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires at least one element in the body. For (a b c), Rest is bound to a and
		/// Expression to a segment over (b c). For (a), Expression gets a segment over nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStarBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Here the single first element goes into Rest, unlike MatchQuestionBody and
				// MatchOperands, which put a whole segment there.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp has already moved past the first element, so only the remainder is bound as a
			// segment.
			return BindStarSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStarSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The SegmentAtom ends at Compound.nil, so it covers every element left after the
			// first.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Shares the DoKeyword head test with MatchStarFunctor. The two differ only in how the
		/// tail is matched: here MatchPlusBody requires its first element to be a seq form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoKeyword)) != null)
				return MatchPlusBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty body fails at once. Otherwise the first element must itself match
		/// MatchQuestionFunctor before the rest of the body is considered.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each frame from this call already holds a Rest binding over the nested form's
				// operands.
				Flowable iflow = MatchQuestionFunctor(exp.car, cframe, env, globals);
				ConjunctionClosure self = this;
				int context = 6;
				object[] args = new object[]{exp.cdr, env, globals};
				// As in MatchSequence, each frame is passed to a continuation together with the
				// tail, env and globals. Here the context value is 6.
				return iflow.flatmap(new GenericInternalFunction(self, context, args));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Splits a non-empty list into head and tail. For (x y z), Expression is bound to x and
		/// EmbComments to a segment over (y z). A nil list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The head has already been consumed, so BindPairSegment sees only the tail.
			return BindPairSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds EmbComments to a segment over the tail. A tail of nil still succeeds with an empty
		/// segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.EmbComments, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts exp only when the SeqKeyword check returns non-null, then matches the cast
		/// result's tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuestionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqKeyword)) != null)
				return MatchQuestionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Has no length test, so a nil tail also matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuestionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindQuestionSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest receives the whole tail as one segment, as BindOperandsSegment2 does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuestionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Succeeds only when expr is equalp to ReservedAtoms.TwoAtom, returning the incoming frame
		/// with no new bindings. Any other value gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(ReservedAtoms.TwoAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Compares against ReservedAtoms.OneAtom. A match adds no bindings and returns the frame
		/// as given.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(ReservedAtoms.OneAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Reads the head of the value bound to Slot0 and matches it from an empty PairFrame. The
		/// first frame of a successful match is adjoined to env and the result is TRUE. Otherwise
		/// ReturnFrame's frame is tried against the empty-stream sentinel, and both remaining paths
		/// return FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinedPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes only the first element of the Slot0 value, so any later elements are
			// never matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lv = env.lookupVariable(SymbolCatalog.Slot0).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			// The match starts from no prior bindings, so earlier matches leave no trace in the
			// result.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test compares by reference against the shared theEmptyStream object, which every
			// failing matcher here returns.
			if ((bindings = MatchCheckedExpression(lv, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the head frame of the match stream is adjoined, even when the match could
				// yield more frames.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else if ((bindings = ReturnFrame(lv, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// This path adjoins the frame returned by ReturnFrame, which is the PairFrame.nil
				// passed in, and still reports FALSE.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Accepts any expression and hands back the given frame untouched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// The result of wfeCheckExpression is cast to Compound, so it is handled as a list of
		/// expressions. A null result gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return MatchExpressionList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first expression with MatchInterleaved and defers the remaining list to a
		/// continuation with context 5. An empty list fails instead of succeeding with no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each alternative that MatchInterleaved produces for the head becomes a separate
				// starting frame for the tail.
				Flowable iflow = MatchInterleaved(exp.car, cframe, env, globals);
				ConjunctionClosure self = this;
				int context = 5;
				object[] args = new object[]{exp.cdr, env, globals};
				return iflow.flatmap(new GenericInternalFunction(self, context, args));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the entire list as one segment. Nothing reached from MatchExpressionList in the
		/// code shown calls it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindExpressionSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// For exp (e1 e2), Slot1 is bound to a SegmentAtom spanning (e1 e2).
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Produces the do-keyword test result for exp and combines it with a deferred alternative
		/// built from the same input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame as it was on entry, so the deferred alternative starts from the same
			// bindings as the DoKeyword test.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame saveframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			flow = MatchTypedSymbolF(exp, cframe, env, globals);
			// interleave takes a GenericPromise instead of a finished stream, so the second
			// alternative, context 4 with exp, saveframe, env and globals, is built by the promise
			// and not computed here.
			return flow.interleave(new GenericPromise(this, 4, new object[]{exp, saveframe, env, globals}));
		}
		
		/// <summary>
		/// Succeeds when exp is SeqKeyword itself, or a typed expression whose inner expression is
		/// SeqKeyword. The incoming frame is returned unchanged, and anything else gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSymbolA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The typed-expression test runs only when the direct comparison fails, and
			// getExpression is called only after typedExpressionp succeeds.
			if (!exp.equalp(SymbolCatalog.SeqKeyword))
			    if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.SeqKeyword))
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same two-way keyword test as MatchTypedSymbolA, using IfKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSymbolB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.IfKeyword))
			    if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.IfKeyword))
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test with SwitchKeyword: a bare keyword or a typed wrapper around it keeps the
		/// frame, anything else fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSymbolC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.SwitchKeyword))
			    if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.SwitchKeyword))
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test with ForKeyword, adding no bindings on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSymbolD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.ForKeyword))
			    if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ForKeyword))
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test with WhileKeyword, returning the frame unchanged when it matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSymbolE(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.WhileKeyword))
			    if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.WhileKeyword))
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same test with DoKeyword. MatchInterleaved uses it as its immediate alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSymbolF(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.DoKeyword))
			    if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.DoKeyword))
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
	}
}
