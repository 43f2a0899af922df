/*
 * Pattern-matching routines for a rule closure: most take an expression, a binding frame, an
 * environment and globals, and return a stream that holds the frame on success or the empty stream
 * on failure. Functor matchers call wfeFunctorCheckExpression to test the head symbol, then a nil
 * check on the argument list, so a form matches only when it has that head and no arguments. List
 * walkers match the first element and pass the rest to a numbered GenericInternalFunction through
 * flatmap. The interleave helpers combine one matcher's stream with a deferred GenericPromise
 * built from the same expression and frame. Two query methods read environment variables, build an
 * expression, and answer Globals.TRUE or Globals.FALSE by whichever matcher succeeds first.
 */
namespace Zenletia.JLCA.Closures4
{
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class RuleAtom:ClosureAtom
	{
		/// <summary>
		/// Matches an expression whose functor is DollarByte and which has no arguments; for
		/// example a form with head DollarByte and one argument fails, because its cdr is not nil.
		/// </summary>
		public Flowable RunSingleArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment replaces exp with the checked compound, so the cast below reads the
			// argument list of the matched form rather than the raw input.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarByte)) != null)
				return RequireEmptyArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on an empty argument list. The unchanged frame is returned as the single
		/// result, so the match adds no bindings.
		/// </summary>
		public Flowable RequireEmptyArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as RunSingleArgForm but keyed on DollarFloat: the head must match and the
		/// argument list must be empty.
		/// </summary>
		public Flowable RunSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarFloat)) != null)
				return RequireEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Empty-list test for the DollarFloat form; any remaining argument yields the empty
		/// stream.
		/// </summary>
		public Flowable RequireEmptyTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs a side-effecting statement first, then turns the outcome of AssertRuleOutcome into
		/// the final stream.
		/// </summary>
		public Flowable SolveRuleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds a one-element list from LogmNarrowConv1042 with cross and consFunc, applies
			// PrintWarning to it, wraps that result the same way, and applies the executing
			// closure for an AddPreStats compound under StatementsControl. forceAllSolutions
			// drains the whole lazy stream so every side effect runs; the stream itself is
			// discarded.
			Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(SymbolNames.AddPreStats, (Compound) Compound.nil), env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.PrintWarning).apply(env.lookupVariable(SymbolNames.LogmNarrowConv1042).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The TRUE or FALSE value from AssertRuleOutcome is passed through flatmap to an
			// ifinternalfunction that carries this closure, env and globals.
			return AssertRuleOutcome(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1880, 1879, this, env, globals));
		}
		
		/// <summary>
		/// Takes the head of the Expression variable and tests it against two alternatives in
		/// order, starting each from an empty PairFrame.
		/// </summary>
		public Flowable AssertRuleOutcome(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolNames.Expression).getHead();
			Flowable evalues = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First alternative: the expression passes the VjConstantExpression type test, and the
			// answer is TRUE.
			if ((evalues = CheckIsType3(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame changes only this method's copy of env; the caller's
				// environment is left as it was.
				env = env.adjoin((Frame) evalues.getHead());
				return Globals.TRUE;
			}
			// Second alternative: ReturnFrameOnly returns the frame it is given, so whenever this
			// branch runs the answer is FALSE, the same as the fall-through below.
			if ((evalues = ReturnFrameOnly(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) evalues.getHead());
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Unconditional match: gives back the incoming frame without examining the expression.
		/// </summary>
		public Flowable ReturnFrameOnly(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Type guard: succeeds with the incoming frame only when AMHelper.isType reports the
		/// expression as VjConstantExpression.
		/// </summary>
		public Flowable CheckIsType3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.VjConstantExpression, expr, env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Builds a pair expression and answers TRUE when the interleaved matcher yields at least
		/// one frame, and FALSE otherwise.
		/// </summary>
		public Flowable RunConsQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ExpressionType and AType are joined into a two-element list with cross and consFunc,
			// Epair is applied to that list, and the first solution of the result becomes the
			// expression under test.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.ExpressionType).cross(Compound.consFunc, env.lookupVariable(SymbolNames.AType).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
			Flowable evalues = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The interleaved matcher runs first so that its success decides the TRUE answer; the
			// fall-back below can only lead to FALSE.
			if ((evalues = InterleaveWithPromise2(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) evalues.getHead());
				return Globals.TRUE;
			}
			if ((evalues = ReturnEnvFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) evalues.getHead());
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Like ReturnFrameOnly: passes the frame through unchanged and acts as the catch-all
		/// alternative.
		/// </summary>
		public Flowable ReturnEnvFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Runs EvalSequenceForm on the expression, then interleaves its stream with a promise, id
		/// 35, that holds the same expression, frame, env and globals, so the second alternative is
		/// built only when the promise is forced.
		/// </summary>
		public Flowable InterleaveWithPromise2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame is saved before any evaluation so that the promise keeps the original
			// bindings.
			Frame frozenCFrame = cframe;
			Flowable evalues = null;
			evalues = EvalSequenceForm(exp, cframe, env, globals);
			return evalues.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 35, new object[]{exp, frozenCFrame, env, globals}));
		}
		
		/// <summary>
		/// Thin entry point that forwards unchanged to RunFunctorChain.
		/// </summary>
		public Flowable DispatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RunFunctorChain(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Forwards unchanged to RunLeadingForm.
		/// </summary>
		public Flowable DispatchFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RunLeadingForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Forwards unchanged to RunOptionalForm.
		/// </summary>
		public Flowable DispatchOptional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RunOptionalForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only an Epair form and hands its argument list to EvalArgList.
		/// </summary>
		public Flowable RunFunctorChain(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
				return EvalArgList(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Walks a non-empty argument list: the first element must match RunKeywordForm, and each
		/// resulting frame is passed with the remaining list to internal function 32. An empty list
		/// fails instead of matching vacuously.
		/// </summary>
		public Flowable EvalArgList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return RunKeywordForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one element: a list of length zero or of length two or more gives the
		/// empty stream.
		/// </summary>
		public Flowable RunSingleArgDispatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return RunNamedForm(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches a DollarLong form that takes no arguments.
		/// </summary>
		public Flowable RunNamedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarLong)) != null)
				return RequireNilTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when nothing follows the DollarLong head.
		/// </summary>
		public Flowable RequireNilTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches a DollarDouble form that takes no arguments; used on the first element in
		/// EvalArgList.
		/// </summary>
		public Flowable RunKeywordForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarDouble)) != null)
				return RequireNilArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Empty-argument check for the DollarDouble form.
		/// </summary>
		public Flowable RequireNilArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second Epair matcher, whose argument walk uses EvalArgSequence instead of EvalArgList.
		/// </summary>
		public Flowable RunLeadingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
				return EvalArgSequence(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same walk as EvalArgList, except that the first element must match RunPrefixForm
		/// (DollarFloat) and the rest continues through internal function 31.
		/// </summary>
		public Flowable EvalArgSequence(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return RunPrefixForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one element is allowed; that element goes to InterleaveSelection.
		/// </summary>
		public Flowable RunPairExpression(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return InterleaveSelection(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Interleaves the DollarInteger match from RunBranchForm with a deferred promise, id 30,
		/// over the same expression and the saved frame.
		/// </summary>
		public Flowable InterleaveSelection(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame frozenCFrame = cframe;
			Flowable evalues = null;
			evalues = RunBranchForm(exp, cframe, env, globals);
			return evalues.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 30, new object[]{exp, frozenCFrame, env, globals}));
		}
		
		/// <summary>
		/// Forwards to RunTailForm, the DollarDouble matcher.
		/// </summary>
		public Flowable ForwardOneForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RunTailForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Forwards to RunAltForm, the DollarLong matcher.
		/// </summary>
		public Flowable ForwardTwoForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RunAltForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Duplicates RunKeywordForm: a DollarDouble head with an empty tail.
		/// </summary>
		public Flowable RunTailForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarDouble)) != null)
				return RequireNilRest(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds with the frame only for a nil tail.
		/// </summary>
		public Flowable RequireNilRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Duplicates RunNamedForm: a DollarLong head with an empty tail.
		/// </summary>
		public Flowable RunAltForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarLong)) != null)
				return RequireNilList(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Nil-tail check for RunAltForm.
		/// </summary>
		public Flowable RequireNilList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches a DollarInteger form that takes no arguments; this is the first branch in
		/// InterleaveSelection.
		/// </summary>
		public Flowable RunBranchForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarInteger)) != null)
				return RequireNilEnd(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Nil-tail check for the DollarInteger form.
		/// </summary>
		public Flowable RequireNilEnd(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches a DollarFloat form that takes no arguments; applied to the first element in
		/// EvalArgSequence.
		/// </summary>
		public Flowable RunPrefixForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarFloat)) != null)
				return RequireNilPrefix(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Nil-tail check for the DollarFloat prefix form.
		/// </summary>
		public Flowable RequireNilPrefix(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third Epair matcher; its arguments go to EvalArgSequenceLast.
		/// </summary>
		public Flowable RunOptionalForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
				return EvalArgSequenceLast(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first element with EvalTaggedForm and passes each resulting frame, together
		/// with the rest of the list, to internal function 28; an empty list fails.
		/// </summary>
		public Flowable EvalArgSequenceLast(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
				return EvalTaggedForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
	}
}
