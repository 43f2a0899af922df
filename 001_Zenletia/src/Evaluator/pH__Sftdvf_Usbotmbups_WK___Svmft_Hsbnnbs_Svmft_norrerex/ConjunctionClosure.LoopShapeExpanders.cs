/*
 * Matches the For, While and Do loop forms against rule patterns and yields lazy streams of
 * binding frames. Each keyword entry point answers the empty stream when the form's head differs.
 * The While clause path splits the arguments into Components, the Seq body into Slot3, and operand
 * lists into Inits and Slot4. Each split tries the shortest segment first and hands the longer
 * ones to numbered promises.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// The loop shapes that Evaluate2 rewrites. Each binds Slot3 to the body of the Seq form; the
	/// for and while bodies share the Components / Seq / EmbComments match of EvaluateConjunction.
	/// </summary>
	public partial class ConjunctionClosure
	{
		/// <summary>
		/// A For form sends its whole argument list to EvaluateConjunction; any other expression
		/// gives no solution.
		/// </summary>
		public Flowable ExpandCheckedTerminal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ForKeyword)) != null)
				return EvaluateConjunction(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Like ExpandCheckedTerminal, but for While; ExpandCheckedClauses also accepts While,
		/// under a different pattern.
		/// </summary>
		public Flowable ExpandCheckedBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.WhileKeyword)) != null)
				return EvaluateConjunction(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// (Do (Seq Slot3...) Expression EmbComments...): the body first, then label 32 binds the
		/// test and the rest.
		/// </summary>
		public Flowable ExpandCheckedTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The cdr check means cdr.car is never read on a Do form with no arguments; such a
			// form yields no solution instead.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoKeyword)) != null && ((Compound) exp).cdr != Compound.nil)
				return EvaluateHead(((Compound) exp).cdr.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, new object[]{((Compound) exp).cdr.cdr, env, globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// (While Components... (Seq Slot3... (TempBlockUpdate) Inits... Slot4...) EmbComments...),
		/// the shape of EvaluateGuardedAltClause with Slot3/Slot4 and a Components prefix. Every
		/// split of a segment is tried, the later ones lazily through the promise labels 29, 27
		/// and 25.
		/// </summary>
		public Flowable ExpandCheckedClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.WhileKeyword)) != null)
				return InterleaveClauses(((Compound) exp).cdr, ((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Components starts empty, since iseg and exp are the same list, and grows by one element
		/// per pass because setEnd changes the SegmentAtom already bound in the frame. For (A (Seq
		/// ...) B), the pass with Components () tries A as the Seq and fails; the pass with
		/// Components (A) matches, and that stream is returned with the longer splits left to
		/// promise 29.
		/// </summary>
		public Flowable InterleaveClauses(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// This is the frame before the Components binding; the promise gets it so that a
			// resumed search binds Components afresh.
			Frame aframe = cframe;
			Flowable result = null;
			SegmentAtom segmentation = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Components, segmentation));
			for (; exp != Compound.nil; exp = exp.cdr, segmentation.setEnd(exp))
				if ((result = ExpandClausesHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 29, new object[]{exp, iseg, aframe, env, globals}));
			// Reached only when no split matched before the end of the list; ExpandClausesHead
			// answers the empty stream for nil.
			return ExpandClausesHead(exp, cframe, env, globals);
		}

		public Flowable ExpandClausesHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp body = null;
			// The element after Components must be a Seq form. Its arguments are split by
			// InterleaveAlternatives, and each solution goes on at label 28 with what follows the
			// Seq.
			if (exp != Compound.nil && (body = WfeHelper.wfeFunctorCheckExpression(exp.car, SymbolCatalog.SeqKeyword)) != null)
				return InterleaveAlternatives(((Compound) body).cdr, ((Compound) body).cdr, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The same splitting as InterleaveClauses, but it binds Slot3 and tries each following
		/// element with ExpandClausesMarker; the later splits go to promise 27.
		/// </summary>
		public Flowable InterleaveAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aframe = cframe;
			Flowable result = null;
			SegmentAtom segmentation = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot3, segmentation));
			for (; exp != Compound.nil; exp = exp.cdr, segmentation.setEnd(exp))
				if ((result = ExpandClausesMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 27, new object[]{exp, iseg, aframe, env, globals}));
			return ExpandClausesMarker(exp, cframe, env, globals);
		}

		public Flowable ExpandClausesMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The element after Slot3 is matched by EvaluateNotFormGoal, and each solution goes on
			// at label 26 with the elements after it.
			if (exp != Compound.nil)
				return EvaluateNotFormGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 26, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts with Inits empty, using the whole list as the segment's start.
		/// </summary>
		public Flowable ExpandCheckedOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveOperands(exp, exp, cframe, env, globals);
		}

		public Flowable InterleaveOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame aframe = cframe;
			SegmentAtom segmentation = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Inits, segmentation));
			// Slot4 takes whatever follows Inits, so every split matches once.
			Flowable result = cframe.addBinding(new Binding(SymbolCatalog.Slot4, new SegmentAtom(exp, Compound.nil)));
			// When exp is nil, Inits holds every operand and Slot4 is empty; that is the last
			// split, so no promise is added. A list of n operands therefore gives n + 1 frames: (x
			// y) gives Inits (), then (x), then (x y).
			if (exp != Compound.nil)
				return result.interleave(new GenericPromise(this, 25, new object[]{exp, iseg, aframe, env, globals}));
			return result;
		}
	}
}
