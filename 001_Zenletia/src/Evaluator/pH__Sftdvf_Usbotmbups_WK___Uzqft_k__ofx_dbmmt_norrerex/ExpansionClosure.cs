/*
 * Implements four closure bodies that rewrite syntax forms held in environment variables and
 * lazily create and cache class-related values. The closure id given at construction picks which
 * body runs. `apply` binds its arguments into a frame, adjoins that frame to the captured
 * environment and runs the chosen body; an argument list that does not fit falls back to an empty
 * stream, the passed symbol, or an exception. Pattern matching is a chain of methods that each
 * return either a frame of bindings or the empty stream. Searches with several solutions continue
 * lazily through `call`, using numbered continuations. Bodies share state only through environment
 * variables, such as the flag that `CompileRuleSet` sets to TRUE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;
using TranslationSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex.TranslationSymbols;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
	/// <summary>
	/// A closure atom whose behaviour depends entirely on `closureid`; the same class serves as the
	/// callback target for the `ifinternalfunction`, `GenericInternalFunction` and `GenericPromise`
	/// continuations it creates.
	/// </summary>
	public class ExpansionClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Runs the branch an `ifinternalfunction` continuation selected, identified by its label:
		/// 2327 and 2328 map the done flag to its opposite boolean, 2329 and 2330 either yield TRUE
		/// or compile the rule set, and 2325 and 2326 return or compute the cached TypeKeyword
		/// value. An unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
			switch (label)
			{
				
				case 2329: 
					retval = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 2330: 
					retval = CompileRuleSet(env, globals);
					break;
				
				case 2327: 
					retval = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				
				case 2328: 
					retval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				
				case 2325: 
					retval = env.lookupVariable(TranslationSymbols.TypeKeywordSymbol);
					break;
				
				case 2326: 
					// Calls CalcType with an empty argument list and stores the result in
					// TypeKeyword, so the value is computed here and read back by label 2325
					// afterwards.
					retval = env.setVariable(TranslationSymbols.TypeKeywordSymbol, env.lookupVariable(TranslationSymbols.CalcTypeSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
					break;
				}
			return retval;
		}
		
		/// <summary>
		/// Body for closure id 3: expands the BlockOpt syntax into Result, then calls the
		/// SetContextClassification method on that result with TypeName as its only argument, and
		/// returns Result. Each step is forced with `forceAllSolutions` so its side effects happen
		/// before the next step reads the environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRecursiveProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(TranslationSymbols.ResultSymbol, ExpandSyntaxRule(env, globals))).forceAllSolutions();
			// `theexecuting` builds a method-call target from the zero-argument form headed by
			// SetContextClassification and the Result object; the forced call matters only for its
			// effect, since Result is looked up again afterwards.
			Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.SetContextClassificationSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TranslationSymbols.ResultSymbol)).apply(env.lookupVariable(TranslationSymbols.TypeNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(TranslationSymbols.ResultSymbol);
		}
		
		/// <summary>
		/// Tries two patterns in order on the head of BlockOpt. The first is a segment holding
		/// exactly one `(DollarAnonymousClass name body)` form, which runs `RunRuleBody` with name
		/// and body bound. The second matches anything and returns BaseType. FALSE is returned only
		/// if both yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSyntaxRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of BlockOpt is examined; `cframe` starts as the empty frame
			// that the pattern methods extend.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(TranslationSymbols.BlockOptSymbol).getHead(); Zenletia.Kablok.Runtime.evaluator.streams.Flowable readfs = null; Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first frame of a successful match is adjoined; any further solutions are
			// ignored.
			if ((readfs = MatchSegment(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return RunRuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) readfs.getHead()), globals);
			else if ((readfs = BindNothing(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The frame from `BindNothing` has no bindings, so this adjoin only adds an empty
				// scope before BaseType is read.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) readfs.getHead());
				return env.lookupVariable(TranslationSymbols.BaseTypeSymbol);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all pattern: accepts any expression and returns the incoming frame unchanged, so
		/// it never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNothing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Calls InitAnonymousClass with the matched InternalName and forces it, then returns the
		/// lazy result of DollarId applied to the current AnonymousClassName. The forcing order
		/// matters: InitAnonymousClass may update AnonymousClassName through `DispatchByLabel` and
		/// `CompileRuleSet` before it is read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(TranslationSymbols.InitAnonymousClassSymbol).apply(env.lookupVariable(TranslationSymbols.InternalNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(TranslationSymbols.DollarIdSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousClassNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// First pattern step: the expression must be a segment atom; its element list is passed
		/// on, otherwise the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a list of exactly one element, for example `(x)` but not `()` or `(x y)`, and
		/// matches that element as a functor form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchFunctorForm(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continues with the argument list only when the helper accepts the expression as a form
		/// headed by DollarAnonymousClass and returns it as a non-null compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DollarAnonymousClassSymbol)) != null)
				return BindArgumentPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments and binds them in order, the first as InternalName and
		/// the second as Body. For `(DollarAnonymousClass Foo (b))`, InternalName is Foo and Body
		/// is `(b)`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.InternalNameSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.BodySymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Argument matcher for closure id 2: the call must have exactly one argument, which is
		/// bound as Params in a fresh frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ParamsSymbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closure id 2; it simply delegates to `ExpandSingleRule`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSingleRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExpandSingleRule(env, globals);
		}
		
		/// <summary>
		/// Rewrites the head of Params. If it is a segment containing an element `(Id p)` with p
		/// equal to IdPatternValue, the segment is rebuilt with that element replaced. Otherwise
		/// the expression is bound as Else and returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(TranslationSymbols.ParamsSymbol).getHead(); Zenletia.Kablok.Runtime.evaluator.streams.Flowable readfs = null; Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((readfs = MatchSegmentForm(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) readfs.getHead());
				// Builds the argument list for Segment as the elements before the match, then the
				// result of calling Id on IdReplacementValue, then the elements after it. For a
				// segment `[a (Id P) b (Id P)]` with P equal to IdPatternValue, the first frame
				// has Segment1 `[a]` and Segment2 `[b (Id P)]`, giving `[a Id(R) b (Id P)]`, where
				// R is IdReplacementValue. Only the first match is replaced, because only the head
				// frame was adjoined.
				return env.lookupVariable(TranslationSymbols.SegmentSymbol).apply(env.lookupVariable(TranslationSymbols.Segment1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(TranslationSymbols.IdSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.IdReplacementValue).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
			}
			else if ((readfs = BindWholeExpression(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Fallback path: the unmatched expression itself is returned through the Else
				// binding.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) readfs.getHead());
				return env.lookupVariable(TranslationSymbols.ElseSymbol);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all pattern: binds the whole expression as Else, so it always succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ElseSymbol, expr));
			return cframe;
		}
		
		/// <summary>
		/// Requires a segment atom and starts the element search at the beginning of its list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchSegmentFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same list as both the current position and the segment start `iseg`, so the
		/// prefix begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans from `exp` for an element matching `(Id IdPatternValue)`. It binds Segment1 to the
		/// prefix from `iseg` up to the match and lets the continuation bind Segment2 to the
		/// remainder. The first match is returned at once, interleaved with a promise that resumes
		/// the scan after it, so later matches are produced lazily as extra solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// `cframeo` keeps the frame without Segment1 so the resumed scan can add its own
			// prefix binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeo = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable readfs = null; Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Segment1Symbol, seg));
			// Each step advances `exp` and moves the prefix end to it, so Segment1 always covers
			// the elements before the one being tested.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; seg.setEnd(exp = exp.cdr))
				if ((readfs = MatchElementSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return readfs.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, iseg, cframeo, env, globals}));
			// When the loop ends, `exp` is nil, so this call always returns the empty stream,
			// meaning no match was found.
			return MatchElementSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the current element and, for each resulting frame, runs continuation label 0
		/// with the rest of the list. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchRuleElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation for label 0: the list after the matched element becomes both the position
		/// and the start of the trailing segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Segment2 to a segment running from `exp` to the end of the list; it never fails,
		/// even when `exp` is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Segment2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// An element matches only when the helper accepts it as a form headed by Id; its argument
		/// list is then checked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.IdSymbol)) != null)
				return MatchLiteralElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The Id form must have exactly one argument equal, by `equalp`, to IdPatternValue. On
		/// success, the frame passes through with no new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Constants.IdPatternValue))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Argument matcher for closure id 1: exactly one argument, bound as InternalName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.InternalNameSymbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for closure id 1. The first test maps the InitAnonymousClassDone value to FALSE
		/// when it is true and TRUE otherwise. The second test then compiles the rule set on TRUE
		/// and yields TRUE on FALSE. Compilation therefore happens only while the flag is not true,
		/// and once `CompileRuleSet` sets it, later calls seeing the flag just return TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchByLabel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.InitAnonymousClassDoneSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2328, 2327, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2330, 2329, this, env, globals));
		}
		
		/// <summary>
		/// Creates the anonymous class name from its current value, looks up the type of MethodRef,
		/// and registers the class with StInitAnonymousClass. It then marks the work done. Each
		/// call is forced in order because later steps read variables set by earlier ones.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompileRuleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// AnonymousClassName is replaced by NewClassName applied to its own previous value.
			env.setVariable(TranslationSymbols.AnonymousClassNameSymbol, env.lookupVariable(TranslationSymbols.NewClassNameSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousClassNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(TranslationSymbols.MethodTypeSymbol, env.lookupVariable(TranslationSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslationSymbols.MethodRefSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// StInitAnonymousClass receives three arguments: InternalName, the new
			// AnonymousClassName, and the complete name obtained by calling GetCompleteName with
			// no arguments on MethodType.
			env.lookupVariable(TranslationSymbols.StInitAnonymousClassSymbol).apply(env.lookupVariable(TranslationSymbols.InternalNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.AnonymousClassNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.GetCompleteNameSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TranslationSymbols.MethodTypeSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// Setting the flag last means a failure in an earlier step leaves the flag unset.
			return env.setVariable(TranslationSymbols.InitAnonymousClassDoneSymbol, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
		}
		
		/// <summary>
		/// Body for closure id 0: a lazily cached value. When NullCheck holds for TypeKeyword,
		/// label 2326 computes it via CalcType and stores it; otherwise label 2325 returns the
		/// stored value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply(env.lookupVariable(TranslationSymbols.TypeKeywordSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2326, 2325, this, env, globals));
		}
		
		/// <summary>
		/// Resumes continuations created during segment matching. Label 0 comes from the
		/// `GenericInternalFunction` and receives the matched frame as `arg`. Label 1 comes from
		/// the `GenericPromise`, ignores `arg`, and restarts the scan at the element after the
		/// previous match. Other labels return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;switch (label)
			{
				
				case 0: 
					retval = BeginSegmentMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				
				case 1: 
					retval = MatchSegmentElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
					break;
				}
			return retval;
		}
		/// <summary>
		/// Selects which of the four bodies `apply` runs: 0 ApplyRuleLookup, 1 DispatchByLabel, 2
		/// RunSingleRule, 3 DefineRecursiveProcedure.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// The environment is passed to the base closure and becomes the `env` that `apply` extends
		/// on every call; `globals` is not stored.
		/// </summary>
		public ExpansionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches `args` against the pattern for `closureid`, adjoins the resulting frame to the
		/// captured environment, and runs the body. `exp` is used only when the arguments do not
		/// match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null; Zenletia.Kablok.Runtime.evaluator.streams.Flowable readfs = null;
			switch (closureid)
			{
				
				// Takes no arguments: any non-empty argument list fails the match.
				case 3: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						readfs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The empty frame still adds a fresh scope, so variables the body defines,
						// such as Result, go there rather than into the captured environment.
						retval = DefineRecursiveProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) readfs.getHead()), globals);
					}
					else
						readfs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
				case 2: 
					// If the match fails, `retval` stays null and the shared fallback below
					// decides the result.
					readfs = BindSingleArgument(args, env, globals);
					if (readfs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						retval = RunSingleRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) readfs.getHead()), globals);
					break;
				
				case 1: 
					// Same shape as case 2, with the single argument bound as InternalName.
					readfs = BindFirstArgument(args, env, globals);
					if (readfs != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						retval = DispatchByLabel(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) readfs.getHead()), globals);
					break;
				
				case 0: 
					// Takes no arguments, like case 3.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						readfs = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						retval = ApplyRuleLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) readfs.getHead()), globals);
					}
					else
						readfs = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				}
			// On a failed match: if `exp` is the CallX operator symbol, the result is the empty
			// stream; any other symbol atom is returned as is; anything else, including null,
			// raises `UnknownErrorException`. An unknown `closureid` leaves `readfs` null, so
			// `apply` returns null without reaching this check.
			if (readfs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == TranslationSymbols.CallXOperatorSymbol)
					retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					retval = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":(exp).ToString());
			return retval;
		}
	}
}
