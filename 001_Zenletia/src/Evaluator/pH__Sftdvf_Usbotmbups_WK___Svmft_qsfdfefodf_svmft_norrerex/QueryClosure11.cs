/*
 * Rewrites a call's argument list by finding an element that is a compound headed by EqualSymbol
 * or NotEqualSymbol (bare or as a typed expression) and rebuilding the list around it. The closure
 * id picks one of four rule families. The families differ only in their continuation labels and in
 * the operator their Join method looks up. A query walks the argument list lazily, and each match
 * is a frame binding Slot1 to the elements before the candidate, Slot2 to those after it, Slot3 to
 * the candidate's arguments and FunctionTwo to its head. Deferred work is carried by
 * GenericPromise and GenericInternalFunction objects that hold this closure, an integer label and
 * a state array, and the call override dispatches on that label. apply then adjoins the first
 * frame, or every frame under CallXOperatorSymbol, onto the closure environment and evaluates the
 * family's Join.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	/// <summary>
	/// Closure whose behaviour is chosen by closureid in apply: 0 runs Choice, 1 Sequence, 2
	/// Alternative and 3 Disjunction. Matching state travels in the frames passed between methods
	/// rather than in fields; the one shared value is the static InternalFunction.addjoinresult
	/// written by call.
	/// </summary>
	public class QueryClosure11 : ClosureAtom
	{
		/// <summary>
		/// Entry point for family 3. It starts the scan at the head of the argument list with an
		/// empty frame, and passes the same list both as the scan position and as the fixed start
		/// of the Slot1 segment.
		/// </summary>
		public Flowable DisjunctionQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return DisjunctionQueryFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each suffix of the list in turn as the candidate position, while iseg stays at the
		/// list start so Slot1 covers everything skipped so far. The first non-empty step result is
		/// returned interleaved with a promise that resumes the scan one element further on, so
		/// later candidates are produced only on demand.
		/// </summary>
		public Flowable DisjunctionQueryFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame from before the Slot1 binding is kept for the resume promise, so the
			// resumed scan binds its own fresh Slot1 segment instead of stacking a second one on
			// this frame.
			Frame cframe_SAVEARG = cframe;
			Flowable jresult = null;
			// One segment object is bound once and then moved by setEnd as exp advances; the
			// binding already in cframe sees each new end, so no new frame is built per skipped
			// element. Example: for (a b (= x)), if the step yields nothing at a and at b, it runs
			// on ((= x)) with the segment now running from a to that position, so Slot1 holds a
			// and b.
			SegmentAtom segarg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segarg));
			while ((object)exp != (object)Compound.nil)
			{
				// No match is detected by identity against the shared KStream.theEmptyStream
				// instance; any other result ends the loop at this position.
				if ((object)(jresult = DisjunctionStep(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
					return jresult.interleave(new GenericPromise(this, 22, new object[] { exp, iseg, cframe_SAVEARG, env, globals }));
				exp = exp.cdr;
				segarg.setEnd(exp);
			}
			// Reached only when no position matched, so exp is nil here and the step returns the
			// empty stream.
			return DisjunctionStep(exp, cframe, env, globals);
		}
		/// <summary>
		/// Evaluates the candidate element exp.car. For each frame that yields, label 21 binds
		/// Slot2 to the elements after the candidate, which travel in state as exp.cdr.
		/// </summary>
		public Flowable DisjunctionStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
				return DisjunctionEvaluate(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
			// A nil position has no candidate, so nothing can match.
			return KStream.theEmptyStream;
		}
		public Flowable DisjunctionStepFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return DisjunctionExtendFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 21 target: Slot2 becomes a segment from the given list to its end, the elements
		/// following the candidate.
		/// </summary>
		public Flowable DisjunctionExtendFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			// The extended frame is itself returned as the Flowable result.
			return cframe;
		}
		/// <summary>
		/// Only elements accepted by WfeHelper.wfeCheckExpression go on, and a null from it gives
		/// an empty result. The cast relies on any non-null result being a Compound.
		/// </summary>
		public Flowable DisjunctionEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return DisjunctionEvaluateCompound((Compound)(object)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Splits the candidate compound into head and arguments. The head goes through the
		/// operator test, and for each frame that passes, label 20 binds Slot3 to the arguments
		/// (exp.cdr). An empty compound gives no match.
		/// </summary>
		public Flowable DisjunctionEvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
				return DisjunctionEvaluateFlatten(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable DisjunctionBodyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return DisjunctionExtendBodyFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 20 target: Slot3 becomes the candidate's argument list, from the given point to
		/// its end.
		/// </summary>
		public Flowable DisjunctionExtendBodyFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Runs the operator test on the head. Through label 19 it then binds FunctionTwo to that
		/// head for every frame the test yields, so Join can re-apply the same operator.
		/// </summary>
		public Flowable DisjunctionEvaluateFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable jresult = null;
			jresult = DisjunctionPromise(exp, cframe, env, globals);
			return jresult.flatmap(new GenericInternalFunction(this, 19, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Label 19 target: exp is the head saved in state, and cframe is the frame handed in as
		/// arg.
		/// </summary>
		public Flowable DisjunctionBindAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Offers two alternatives in interleaved order, both against the same incoming frame: the
		/// Equal test runs now and the NotEqual test is deferred in promise 18. Each test returns
		/// the frame unchanged or the empty stream, so this step adds no bindings.
		/// </summary>
		public Flowable DisjunctionPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_SAVEARG = cframe;
			Flowable jresult = null;
			jresult = DisjunctionMatchRequired(exp, cframe, env, globals);
			return jresult.interleave(new GenericPromise(this, 18, new object[] { exp, cframe_SAVEARG, env, globals }));
		}
		/// <summary>
		/// Label 18 target: the frame passes when exp is NotEqualSymbol itself, or a typed
		/// expression whose inner expression is NotEqualSymbol. Any other exp yields the empty
		/// stream.
		/// </summary>
		public Flowable DisjunctionMatchOptional(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The typed check runs only after the plain comparison fails, and getExpression is
			// reached only when typedExpressionp is true.
			if (!exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same test as the optional one, but for EqualSymbol; this one runs eagerly while the
		/// NotEqual branch waits in the promise.
		/// </summary>
		public Flowable DisjunctionMatchRequired(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.EqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Entry point for family 2 (closureid 2). The Alternative methods mirror the Disjunction
		/// ones step for step, using labels 12 to 17.
		/// </summary>
		public Flowable AlternativeQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return AlternativeQueryFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as the Disjunction one; its resume promise uses label 16.
		/// </summary>
		public Flowable AlternativeQueryFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_SAVEARG = cframe;
			Flowable jresult = null;
			SegmentAtom segarg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segarg));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(jresult = AlternativeStep(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
					return jresult.interleave(new GenericPromise(this, 16, new object[] { exp, iseg, cframe_SAVEARG, env, globals }));
				exp = exp.cdr;
				segarg.setEnd(exp);
			}
			return AlternativeStep(exp, cframe, env, globals);
		}
		/// <summary>
		/// Candidate step for family 2; label 15 binds Slot2 to the elements after the candidate.
		/// </summary>
		public Flowable AlternativeStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
				return AlternativeEvaluate(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable AlternativeStepFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AlternativeExtendFrame(exp, exp, cframe, env, globals);
		}
		public Flowable AlternativeExtendFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot2 binding for family 2, reached through label 15.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable AlternativeEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same compound gate as the Disjunction family, feeding AlternativeEvaluateCompound.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return AlternativeEvaluateCompound((Compound)(object)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable AlternativeEvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Head and argument split for family 2; label 14 binds Slot3 to the arguments.
			if ((object)exp != (object)Compound.nil)
				return AlternativeEvaluateFlatten(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable AlternativeBodyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AlternativeExtendBodyFrame(exp, exp, cframe, env, globals);
		}
		public Flowable AlternativeExtendBodyFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot3 binding for family 2, reached through label 14.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Operator test on the head, then FunctionTwo is bound through label 13.
		/// </summary>
		public Flowable AlternativeEvaluateFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable jresult = null;
			jresult = AlternativePromise(exp, cframe, env, globals);
			return jresult.flatmap(new GenericInternalFunction(this, 13, new object[] { exp, env, globals }));
		}
		public Flowable AlternativeBindAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Equal test now, with the NotEqual test deferred through promise label 12.
		/// </summary>
		public Flowable AlternativePromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_SAVEARG = cframe;
			Flowable jresult = null;
			jresult = AlternativeMatchRequired(exp, cframe, env, globals);
			return jresult.interleave(new GenericPromise(this, 12, new object[] { exp, cframe_SAVEARG, env, globals }));
		}
		/// <summary>
		/// Label 12 target: NotEqualSymbol test, bare or typed.
		/// </summary>
		public Flowable AlternativeMatchOptional(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// EqualSymbol test, bare or typed, for family 2.
		/// </summary>
		public Flowable AlternativeMatchRequired(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.EqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Entry point for family 1 (closureid 1). The Sequence methods follow the same structure
		/// with labels 6 to 11.
		/// </summary>
		public Flowable SequenceQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return SequenceQueryFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Suffix scan for family 1; its resume promise uses label 10.
		/// </summary>
		public Flowable SequenceQueryFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_SAVEARG = cframe;
			Flowable jresult = null;
			SegmentAtom segarg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segarg));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(jresult = SequenceStep(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
					return jresult.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, cframe_SAVEARG, env, globals }));
				exp = exp.cdr;
				segarg.setEnd(exp);
			}
			return SequenceStep(exp, cframe, env, globals);
		}
		/// <summary>
		/// Candidate step for family 1; label 9 binds Slot2.
		/// </summary>
		public Flowable SequenceStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
				return SequenceEvaluate(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable SequenceStepFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SequenceExtendFrame(exp, exp, cframe, env, globals);
		}
		public Flowable SequenceExtendFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot2 binding for family 1, reached through label 9.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable SequenceEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Compound gate for family 1, feeding SequenceEvaluateCompound.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return SequenceEvaluateCompound((Compound)(object)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable SequenceEvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Head and argument split for family 1; label 8 binds Slot3.
			if ((object)exp != (object)Compound.nil)
				return SequenceEvaluateFlatten(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable SequenceBodyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SequenceExtendBodyFrame(exp, exp, cframe, env, globals);
		}
		public Flowable SequenceExtendBodyFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot3 binding for family 1, reached through label 8.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Operator test on the head, then FunctionTwo is bound through label 7.
		/// </summary>
		public Flowable SequenceEvaluateFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable jresult = null;
			jresult = SequencePromise(exp, cframe, env, globals);
			return jresult.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
		}
		public Flowable SequenceBindAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Equal test now, with the NotEqual test deferred through promise label 6.
		/// </summary>
		public Flowable SequencePromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_SAVEARG = cframe;
			Flowable jresult = null;
			jresult = SequenceMatchRequired(exp, cframe, env, globals);
			return jresult.interleave(new GenericPromise(this, 6, new object[] { exp, cframe_SAVEARG, env, globals }));
		}
		/// <summary>
		/// Label 6 target: NotEqualSymbol test, bare or typed.
		/// </summary>
		public Flowable SequenceMatchOptional(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// EqualSymbol test, bare or typed, for family 1.
		/// </summary>
		public Flowable SequenceMatchRequired(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.EqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Entry point for family 0 (closureid 0). The Choice methods use labels 0 to 5.
		/// </summary>
		public Flowable ChoiceQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ChoiceQueryFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Suffix scan for family 0; its resume promise uses label 4.
		/// </summary>
		public Flowable ChoiceQueryFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_SAVEARG = cframe;
			Flowable jresult = null;
			SegmentAtom segarg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segarg));
			while ((object)exp != (object)Compound.nil)
			{
				if ((object)(jresult = ChoiceStep(exp, cframe, env, globals)) != (object)KStream.theEmptyStream)
					return jresult.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, cframe_SAVEARG, env, globals }));
				exp = exp.cdr;
				segarg.setEnd(exp);
			}
			return ChoiceStep(exp, cframe, env, globals);
		}
		/// <summary>
		/// Candidate step for family 0; label 3 binds Slot2.
		/// </summary>
		public Flowable ChoiceStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
				return ChoiceEvaluate(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable ChoiceStepFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ChoiceExtendFrame(exp, exp, cframe, env, globals);
		}
		public Flowable ChoiceExtendFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot2 binding for family 0, reached through label 3.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable ChoiceEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Compound gate for family 0, feeding ChoiceEvaluateCompound.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return ChoiceEvaluateCompound((Compound)(object)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable ChoiceEvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Head and argument split for family 0; label 2 binds Slot3.
			if ((object)exp != (object)Compound.nil)
				return ChoiceEvaluateFlatten(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable ChoiceBodyFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ChoiceExtendBodyFrame(exp, exp, cframe, env, globals);
		}
		public Flowable ChoiceExtendBodyFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot3 binding for family 0, reached through label 2.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Operator test on the head, then FunctionTwo is bound through label 1.
		/// </summary>
		public Flowable ChoiceEvaluateFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable jresult = null;
			jresult = ChoicePromise(exp, cframe, env, globals);
			return jresult.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
		}
		public Flowable ChoiceBindAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Equal test now, with the NotEqual test deferred through promise label 0.
		/// </summary>
		public Flowable ChoicePromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_SAVEARG = cframe;
			Flowable jresult = null;
			jresult = ChoiceMatchRequired(exp, cframe, env, globals);
			return jresult.interleave(new GenericPromise(this, 0, new object[] { exp, cframe_SAVEARG, env, globals }));
		}
		/// <summary>
		/// Label 0 target: NotEqualSymbol test, bare or typed.
		/// </summary>
		public Flowable ChoiceMatchOptional(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.NotEqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.NotEqualSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// EqualSymbol test, bare or typed, for family 0.
		/// </summary>
		public Flowable ChoiceMatchRequired(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(OperatorSymbols.EqualSymbol))
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(OperatorSymbols.EqualSymbol))
					return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Continuation dispatcher, with six labels per family. Promise labels (0, 4, 6, 10, 12,
		/// 16, 18, 22) take all their inputs from state and ignore arg. The other labels take the
		/// frame from arg and the saved list or head, env and globals from state. Each state layout
		/// must match the array built where that label is created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable jresult = null;
			switch (label)
			{
				case 0:
					jresult = ChoiceMatchOptional((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 1:
					jresult = ChoiceBindAtom((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					jresult = ChoiceBodyFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					jresult = ChoiceStepFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					// Resumes the scan at the element after the position that already produced
					// results, keeping the original start and the frame saved before Slot1 was
					// bound. Example: after a match at the second element, the resumed scan starts
					// at the third, and its fresh Slot1 covers the first two.
					jresult = ChoiceQueryFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					// Per-frame join on the CallX path: the head of arg is taken as the frame and
					// adjoined onto the closure's env, then joined. The environment passes through
					// the static InternalFunction.addjoinresult, so that field is shared by every
					// instance.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					jresult = ChoiceJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				// Labels 6 to 11 are family 1's counterparts of 0 to 5.
				case 6:
					jresult = SequenceMatchOptional((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 7:
					jresult = SequenceBindAtom((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					jresult = SequenceBodyFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					jresult = SequenceStepFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					jresult = SequenceQueryFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					jresult = SequenceJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				// Labels 12 to 17 are family 2's counterparts of 0 to 5.
				case 12:
					jresult = AlternativeMatchOptional((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 13:
					jresult = AlternativeBindAtom((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					jresult = AlternativeBodyFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					jresult = AlternativeStepFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 16:
					jresult = AlternativeQueryFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 17:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					jresult = AlternativeJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				// Labels 18 to 23 are family 3's counterparts of 0 to 5.
				case 18:
					jresult = DisjunctionMatchOptional((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 19:
					jresult = DisjunctionBindAtom((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 20:
					jresult = DisjunctionBodyFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					jresult = DisjunctionStepFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 22:
					jresult = DisjunctionQueryFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 23:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					jresult = DisjunctionJoin(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			// A label outside 0 to 23 returns null.
			return jresult;
		}
		/// <summary>
		/// Selects the rule family in apply: 0 Choice, 1 Sequence, 2 Alternative, 3 Disjunction.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Stores the family id. env goes to the base ClosureAtom and is what apply and call later
		/// read as env.
		/// </summary>
		public QueryClosure11(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the selected family's query over args. Unless exp is CallXOperatorSymbol, only the
		/// first frame is used: it is adjoined onto the closure env and the family's Join runs
		/// once. With CallXOperatorSymbol every frame is joined lazily through the family's join
		/// label (5, 11, 17 or 23).
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable initial = null;
			switch (closureid)
			{
				case 0:
					initial = ChoiceQuery(args, env, globals);
					// The else belongs to the inner test, so the flatmap path runs only for a
					// non-empty query when exp is CallXOperatorSymbol.
					if ((object)initial != (object)KStream.theEmptyStream)
						if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
							result = ChoiceJoin(env.adjoin((Frame)(object)initial.getHead()), globals);
						else
							result = initial.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
					break;
				case 1:
					initial = SequenceQuery(args, env, globals);
					if ((object)initial != (object)KStream.theEmptyStream)
						if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
							result = SequenceJoin(env.adjoin((Frame)(object)initial.getHead()), globals);
						else
							result = initial.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
					break;
				case 2:
					initial = AlternativeQuery(args, env, globals);
					if ((object)initial != (object)KStream.theEmptyStream)
						if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
							result = AlternativeJoin(env.adjoin((Frame)(object)initial.getHead()), globals);
						else
							result = initial.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
					break;
				case 3:
					initial = DisjunctionQuery(args, env, globals);
					if ((object)initial != (object)KStream.theEmptyStream)
						if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
							result = DisjunctionJoin(env.adjoin((Frame)(object)initial.getHead()), globals);
						else
							result = initial.flatmap(new GenericInternalFunction(this, 23, new object[] { globals }));
					break;
			}
			// No match: under CallXOperatorSymbol the result is the empty stream, and a SymbolAtom
			// exp is returned unchanged. Any other exp, including null, raises
			// UnknownErrorException with exp's text or a fixed message for null. A closureid
			// outside 0 to 3 leaves initial null, so this block is skipped and null is returned.
			if ((object)initial == (object)KStream.theEmptyStream)
			{
				if ((object)exp == (object)OperatorSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if ((object)exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((object)exp == null ? "Out of the language" : ((object)exp).ToString());
			}
			return result;
		}
		/// <summary>
		/// Rebuilds the argument list and applies the operator bound to PreIncrementSymbol in env
		/// to it. Working from the inside out, the Slot3 arguments are gathered into a list and
		/// passed to the FunctionTwo head. That result, wrapped in a one-element list, goes to the
		/// value of ParenSymbol. The Paren result is consed onto the Slot2 elements, and the Slot1
		/// elements are appended in front. Example: for args (a (= x y) b), the operator receives
		/// a, then Paren applied to the result of = on (x y), then b. Every inner apply passes null
		/// as exp.
		/// </summary>
		public Flowable ChoiceJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PreIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same rebuild as ChoiceJoin, with the result handed to the operator bound to
		/// PreDecrementSymbol.
		/// </summary>
		public Flowable SequenceJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PreDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same rebuild as ChoiceJoin, with the result handed to the operator bound to CastSymbol.
		/// </summary>
		public Flowable AlternativeJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.CastSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Same rebuild as ChoiceJoin, with the result handed to the operator bound to DotSymbol.
		/// </summary>
		public Flowable DisjunctionJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.DotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
	}
}
