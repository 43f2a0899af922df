/*
 * Implements four pattern-directed closures for the Kablok runtime, chosen by the id given at
 * construction. Each closure matches a single argument expression against one shape, binds the
 * matched parts (Ref, Name, Params, Expression) in a frame, and builds a result through MtMap3,
 * Eval and related functions looked up in the environment. apply runs the matcher and adjoins the
 * first frame, or every frame when called with CallXOperator, to the closure environment before
 * handing it to that case's compile method. Each compile method wraps its work in optional
 * profiler blocks. The tests and start/finish calls for those blocks are the numbered branches of
 * ifmethod, and each block's label comes from a character scan of a formatted pattern. Lazy
 * continuations built with GenericInternalFunction and GenericPromise come back through call by
 * label, so the labels at each constructor and in call must stay in step.
 */
using Zenletia.JLCA.Evaluation;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Evaluation {
	
	
	/// <summary>
	/// Dispatches on closureid in apply and on a label in call and ifmethod, and holds no state
	/// beyond closureid and the inherited environment. The matchers signal failure with
	/// KStream.theEmptyStream and success with a frame or a stream of frames.
	/// </summary>
	public class MappingTableClosure:ClosureAtom {
		
		/// <summary>
		/// Holds the branch bodies used by ifinternalfunction, keyed by label. Apart from 3363 and
		/// 3364, labels come in groups of four per guarded profiler step. The lowest label returns
		/// FALSE, the next reads IsProfilingMaps or IsProfilingEnvironments, the third returns
		/// TRUE, and the fourth runs StartBlock or FinishBlock on the Profiler object. The compile
		/// methods pass (flag label, FALSE label) and then (profiler label, TRUE label), so a block
		/// is touched only when IsProfiling and the specific flag are both true. Example: 3369 to
		/// 3372 open the block in ExecuteClauseSequence.
		/// </summary>
		public override Flowable ifmethod (int label, Environment env, Globals globals)
		{
			switch (label)
			{
			case 3375:
				return Globals.TRUE;
			case 3376:
				return MUtils.theexecuting(new Compound(Symbols.FinishBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Compound.nil, null, globals);
			case 3373:
				return Globals.FALSE;
			case 3374:
				return env.lookupVariable(Symbols.IsProfilingMaps);
			case 3371:
				return Globals.TRUE;
			case 3372:
				return MUtils.theexecuting(new Compound(Symbols.StartBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(ResolveQueryResult(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			case 3369:
				return Globals.FALSE;
			case 3370:
				return env.lookupVariable(Symbols.IsProfilingMaps);
			case 3367:
				return Globals.TRUE;
			case 3368:
				return MUtils.theexecuting(new Compound(Symbols.FinishBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Compound.nil, null, globals);
			case 3365:
				return Globals.FALSE;
			case 3366:
				return env.lookupVariable(Symbols.IsProfilingMaps);
			// Else branch of the IsNull test in CompileQueryClause. When Ref's enclosing instance
			// list is present, the call is rebuilt as CallToken over DotToken(IdToken built from
			// Ref's EnclosingInstanceList, Name), followed by the spliced Params. The result is
			// passed to MtMap3 with Ref and its complete name.
			case 3363:
				return env.lookupVariable(Symbols.MtMap3).apply(env.lookupVariable(Symbols.Ref).cross(Compound.consFunc, MUtils.theexecuting(new Compound(Symbols.FetchCompleteName, Compound.nil), env.lookupVariable(Symbols.Ref)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.CallToken).apply(env.lookupVariable(Symbols.DotToken).apply(env.lookupVariable(Symbols.IdToken).apply(MUtils.theexecuting(new Compound(Symbols.EnclosingInstanceList, Compound.nil), env.lookupVariable(Symbols.Ref)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Name).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Params).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			// Then branch of the same test: when IsNull holds, the call is compiled against this
			// in CompileAppendClause.
			case 3364:
				return CompileAppendClause(env, globals);
			case 3361:
				return Globals.TRUE;
			case 3362:
				return MUtils.theexecuting(new Compound(Symbols.FinishBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Compound.nil, null, globals);
			case 3359:
				return Globals.FALSE;
			case 3360:
				return env.lookupVariable(Symbols.IsProfilingEnvironments);
			case 3357:
				return Globals.TRUE;
			case 3358:
				return MUtils.theexecuting(new Compound(Symbols.StartBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp)TranslationConstants.EnvironmentJokerName).cross(Compound.consFunc, Compound.nil), null, globals);
			case 3355:
				return Globals.FALSE;
			case 3356:
				return env.lookupVariable(Symbols.IsProfilingEnvironments);
			case 3353:
				return Globals.TRUE;
			case 3354:
				return MUtils.theexecuting(new Compound(Symbols.StartBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(CompileRuleBody(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			case 3351:
				return Globals.FALSE;
			case 3352:
				return env.lookupVariable(Symbols.IsProfilingMaps);
			case 3349:
				return Globals.TRUE;
			case 3350:
				return MUtils.theexecuting(new Compound(Symbols.FinishBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Compound.nil, null, globals);
			case 3347:
				return Globals.FALSE;
			case 3348:
				return env.lookupVariable(Symbols.IsProfilingMaps);
			case 3345:
				return Globals.TRUE;
			case 3346:
				return MUtils.theexecuting(new Compound(Symbols.StartBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(CompileNegationBody(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			case 3343:
				return Globals.FALSE;
			case 3344:
				return env.lookupVariable(Symbols.IsProfilingMaps);
			case 3341:
				return Globals.TRUE;
			case 3342:
				return MUtils.theexecuting(new Compound(Symbols.FinishBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Compound.nil, null, globals);
			case 3339:
				return Globals.FALSE;
			case 3340:
				return env.lookupVariable(Symbols.IsProfilingMaps);
			case 3337:
				return Globals.TRUE;
			case 3338:
				return MUtils.theexecuting(new Compound(Symbols.FinishBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(Compound.nil, null, globals);
			case 3335:
				return Globals.FALSE;
			case 3336:
				return env.lookupVariable(Symbols.IsProfilingEnvironments);
			case 3333:
				return Globals.TRUE;
			case 3334:
				return MUtils.theexecuting(new Compound(Symbols.StartBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(((Sexp)TranslationConstants.EnvironmentJokerName).cross(Compound.consFunc, Compound.nil), null, globals);
			case 3331:
				return Globals.FALSE;
			case 3332:
				return env.lookupVariable(Symbols.IsProfilingEnvironments);
			case 3329:
				return Globals.TRUE;
			case 3330:
				return MUtils.theexecuting(new Compound(Symbols.StartBlock, Compound.nil), env.lookupVariable(Symbols.Profiler)).apply(CompileAssertionBodyAlt(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
			case 3327:
				return Globals.FALSE;
			case 3328:
				return env.lookupVariable(Symbols.IsProfilingMaps);
			}
			// Labels outside these cases give null.
			return null;
		}
		
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals on every invocation.
		/// </summary>
		public MappingTableClosure(int cid, Environment env, Globals globals):
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Selects the pattern in apply. 0 is the IdToken form with one name, 1 is the CallToken
		/// form with any first operand, 2 is the CallToken form whose first operand is an IdToken
		/// form, and 3 is the EqualsToken form with two operands.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// Matches args against the pattern for closureid and runs the matching compile method.
		/// Without CallXOperator only the first solution frame is used and the result is that
		/// method's value. With CallXOperator the method is flatmapped over every frame
		/// (continuations 29, 22, 13 and 6), giving a stream of results. When the match fails, a
		/// CallXOperator call yields the empty stream, a symbol exp is returned unchanged, and any
		/// other exp, including null, raises UnknownErrorException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable ifrest = null;
			switch (closureid)
			{
			case 3:
				ifrest = MatchSingleArgument(args, env, globals);
				// The else below pairs with the inner test on exp, not with the emptiness test, so
				// it runs only when the match succeeded under CallXOperator.
				if (ifrest != KStream.theEmptyStream)
				if (exp != Symbols.CallXOperator)
				result = ExecuteClauseSequence(env.adjoin((Frame)ifrest.getHead()), globals);
				else
				result = ifrest.flatmap(new GenericInternalFunction(this, 29, new System.Object[]{globals}));
				break;
			case 2:
				ifrest = MatchSingleBindingList(args, env, globals);
				if (ifrest != KStream.theEmptyStream)
				if (exp != Symbols.CallXOperator)
				result = CompileQueryClause(env.adjoin((Frame)ifrest.getHead()), globals);
				else
				result = ifrest.flatmap(new GenericInternalFunction(this, 22, new System.Object[]{globals}));
				break;
			case 1:
				ifrest = MatchRuleSingleArgument(args, env, globals);
				if (ifrest != KStream.theEmptyStream)
				if (exp != Symbols.CallXOperator)
				result = CompileNegationClause(env.adjoin((Frame)ifrest.getHead()), globals);
				else
				result = ifrest.flatmap(new GenericInternalFunction(this, 13, new System.Object[]{globals}));
				break;
			case 0:
				ifrest = MatchNegationSingleArgument(args, env, globals);
				if (ifrest != KStream.theEmptyStream)
				if (exp != Symbols.CallXOperator)
				result = CompileAssertionClause(env.adjoin((Frame)ifrest.getHead()), globals);
				else
				result = ifrest.flatmap(new GenericInternalFunction(this, 6, new System.Object[]{globals}));
				break;
			}
			// Here too the else pairs with the inner if. When ifrest is non-empty, none of these
			// branches runs and result keeps the value set in the switch.
			if (ifrest == KStream.theEmptyStream)
				if (exp == Symbols.CallXOperator)
				result = KStream.theEmptyStream;
			else
			if (exp is SymbolAtom)
				result = exp;
			else
				throw new UnknownErrorException(exp == null ? "Out of the language":exp.ToString());
			return result;
		}
		
		/// <summary>
		/// Succeeds only for an argument list of exactly one element, matched from an empty
		/// PairFrame; zero or several arguments give the empty stream.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSingleExpression(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the EqualsToken form, then adds the whole expression as Expression to each
		/// resulting frame through continuation 28.
		/// </summary>
		public Flowable MatchSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable theresult = null;
			theresult = MatchFunctorExpression(exp, cframe, env, globals);
			return theresult.flatmap(new GenericInternalFunction(this, 28, new System.Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Target of label 28. It binds Expression to the full, unsplit form so BuildJoinedFrame
		/// can pass it to MtMap3.
		/// </summary>
		public Flowable BindExpressionToFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Expression, exp));
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives non-null when exp carries the EqualsToken functor; the
		/// cdr of that result, the operand list, goes on to MatchTwoElementTail.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable subresult = null;
			if ((subresult = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, Symbols.EqualsToken)) != null)
				return MatchTwoElementTail(((Compound)subresult).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly two operands and binds the first as Ref; the second is reached only
		/// through Expression, which holds the whole form. Example: for (EqualsToken a b) the frame
		/// gets Ref = a, and Expression = (EqualsToken a b) later.
		/// </summary>
		public Flowable MatchTwoElementTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Ref, exp.car));
				exp = (Compound)((Compound)exp.cdr).cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs the case 3 work between a start and a finish profiler step. forceAllSolutions is
		/// called on each statement for its effect, so the block opens before BuildJoinedFrame runs
		/// and closes after it. The value is kept in ProfilerResult in env so it can be read after
		/// the closing step.
		/// </summary>
		public Flowable ExecuteClauseSequence(Environment env, Globals globals)
		{
			// Opens a maps block labelled by ResolveQueryResult, only when IsProfiling and
			// IsProfilingMaps are both true.
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3370, 3369, this, env, globals)).flatmap(new ifinternalfunction(3372, 3371, this, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ProfilerResult, BuildJoinedFrame(env, globals)).forceAllSolutions();
			// Must stay after the defineVariable line so the block encloses that work.
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3374, 3373, this, env, globals)).flatmap(new ifinternalfunction(3376, 3375, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.ProfilerResult);
		}
		
		/// <summary>
		/// Derives RefExt from Ref through ExtractRef and stores it in env. It then calls MtMap3
		/// with RefExt, the result of RefExt's FetchCompleteName and Expression. RefExt has to be
		/// defined before the lookups on the return line.
		/// </summary>
		public Flowable BuildJoinedFrame(Environment env, Globals globals)
		{
			env.defineVariable(Symbols.RefExt, env.lookupVariable(Symbols.ExtractRef).apply(env.lookupVariable(Symbols.Ref).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.MtMap3).apply(env.lookupVariable(Symbols.RefExt).cross(Compound.consFunc, MUtils.theexecuting(new Compound(Symbols.FetchCompleteName, Compound.nil), env.lookupVariable(Symbols.RefExt)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Expression).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Builds the label for the case 3 profiler block. Format is given nil, FormatAToken and
		/// the quoted form (MtMap2 (CaretAnd (EqualsToken Ref (CaretT)) Expression)), and the head
		/// of its result is kept. If that head is a string scanning as QuoteChar, opening
		/// delimiter, functor, SpaceChar, parameters and closing delimiter, the functor characters
		/// are passed to StringToken. Otherwise the formatted value itself is returned through
		/// XSymbol.
		/// </summary>
		public Flowable ResolveQueryResult(Environment env, Globals globals)
		{
			var theresult = env.lookupVariable(Symbols.Format).apply(((Sexp)Compound.nil).cross(Compound.consFunc, ((Sexp)TranslationConstants.FormatAToken).cross(Compound.consFunc, ((Sexp)new QuotedAtom(new Compound(Symbols.MtMap2, new Compound(new Compound(Symbols.CaretAnd, new Compound(new Compound(Symbols.EqualsToken, new Compound(Symbols.Ref, new Compound(new Compound(Symbols.CaretT, Compound.nil), Compound.nil))), new Compound(Symbols.Expression, Compound.nil))), Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable tmpquery;
			Frame cframe = PairFrame.nil;
			// Example: for the characters QuoteChar, OpenParenChar, f, o, o, SpaceChar, x,
			// CloseParenChar, the scan binds FunctorChars to f o o and FunctionParamsChars to x.
			// Only the first frame is used, and StringToken receives f, o, o spliced in as
			// separate arguments.
			if ((tmpquery = MatchStringExpression(theresult, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpquery.getHead());
				return env.lookupVariable(Symbols.StringToken).apply(env.lookupVariable(Symbols.FunctorChars).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else
				if ((tmpquery = BindResultExpression(theresult, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpquery.getHead());
				return env.lookupVariable(Symbols.XSymbol);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Binds XSymbol to the raw formatted value; in this class it serves as the fallback in
		/// ResolveQueryResult.
		/// </summary>
		public Flowable BindResultExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.XSymbol, expr));
			return cframe;
		}
		
		/// <summary>
		/// Non-string values fail here; a string is turned into a character list for the scan.
		/// </summary>
		public Flowable MatchStringExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return ParseKeywordClause(((StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires QuoteChar as the first character and at least one more. The second character
		/// must be an opening delimiter (InterleaveMarkerPair). For each frame that match yields,
		/// the characters after the delimiter are scanned by ParseSegmentList through continuation
		/// 27.
		/// </summary>
		public Flowable ParseKeywordClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(TranslationConstants.QuoteChar) == true)
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable tempvarname;
				tempvarname = InterleaveMarkerPair((Sexp)exp.car, cframe, env, globals);
				return tempvarname.flatmap(new GenericInternalFunction(this, 27, new System.Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the functor scan with the segment start and the cursor at the same position, so
		/// FunctorChars begins empty.
		/// </summary>
		public Flowable ParseSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentList(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans for the space that ends the functor. FunctorChars is bound to the mutable
		/// SegmentAtom rest, and setEnd moves its end with the cursor, so at each step the bound
		/// segment runs from iseg up to the cursor. The first split that completes is interleaved
		/// with promise 26, which resumes the scan one character later. Later spaces therefore give
		/// further splits, produced lazily.
		/// </summary>
		public Flowable InterleaveSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Lets the resumed scan start from the frame without this FunctorChars binding instead
			// of stacking a second binding on it.
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			var rest = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.FunctorChars, rest));
			for (; exp != Compound.nil; exp = (Compound)exp.cdr, rest.setEnd(exp))
				if ((tmpquery = MatchSegmentKeyword(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Example: after the opening delimiter, a b SpaceChar c SpaceChar d
					// CloseParenChar first gives FunctorChars a b and FunctionParamsChars c
					// SpaceChar d. The promise later yields a b SpaceChar c and d.
					return tmpquery.interleave(new GenericPromise(this, 26, new System.Object[]{exp, iseg, rollbackframe, env, globals}));
				}
			// Reached when no position matched; exp is nil here, so MatchSegmentKeyword returns
			// the empty stream.
			return MatchSegmentKeyword(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A split point must be SpaceChar, which is dropped before the parameter scan begins.
		/// </summary>
		public Flowable MatchSegmentKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(TranslationConstants.SpaceChar) == true)
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return InterleaveKeywordSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as InterleaveSegmentList, applied to the parameter part. FunctionParamsChars
		/// grows from iseg to the cursor until exactly one character remains and it is a closing
		/// delimiter. Promise 25 resumes one position later from rollbackframe.
		/// </summary>
		public Flowable InterleaveKeywordSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			var rest = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.FunctionParamsChars, rest));
			for (; exp != Compound.nil; exp = (Compound)exp.cdr, rest.setEnd(exp))
				if ((tmpquery = MatchSingleSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmpquery.interleave(new GenericPromise(this, 25, new System.Object[]{exp, iseg, rollbackframe, env, globals}));
				}
			return MatchSingleSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only on the last character of the list, so the closing delimiter must end the
		/// string.
		/// </summary>
		public Flowable MatchSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSegmentTail(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries CloseParenChar and, interleaved through promise 24, CloseBracketChar. Opening and
		/// closing delimiters are checked independently, so they need not be of the same kind.
		/// </summary>
		public Flowable MatchSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			Flowable tempvarname;
			tempvarname = MatchAlternateMarker(exp, cframe, env, globals);
			return tempvarname.interleave(new GenericPromise(this, 24, new System.Object[]{exp, rollbackframe, env, globals}));
		}
		
		/// <summary>
		/// Target of label 24; passes the frame on unchanged when the character is
		/// CloseBracketChar.
		/// </summary>
		public Flowable MatchFinalMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.CloseBracketChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Passes the frame on unchanged for CloseParenChar, and gives the empty stream for any
		/// other character.
		/// </summary>
		public Flowable MatchAlternateMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.CloseParenChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Offers OpenParenChar, then OpenBracketChar through promise 23, for the character after
		/// QuoteChar.
		/// </summary>
		public Flowable InterleaveMarkerPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			Flowable tempvarname;
			tempvarname = MatchTerminalMarker(exp, cframe, env, globals);
			return tempvarname.interleave(new GenericPromise(this, 23, new System.Object[]{exp, rollbackframe, env, globals}));
		}
		
		/// <summary>
		/// Target of label 23: the OpenBracketChar check.
		/// </summary>
		public Flowable MatchDefaultMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.OpenBracketChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// OpenParenChar check; the frame passes through unchanged.
		/// </summary>
		public Flowable MatchTerminalMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.OpenParenChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Case 2 entry: exactly one argument, matched from an empty frame.
		/// </summary>
		public Flowable MatchSingleBindingList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchBindingExpression(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the CallToken form, then adds Expression, the whole form, through continuation
		/// 21.
		/// </summary>
		public Flowable MatchBindingExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable theresult = null;
			theresult = MatchFunctorBinding(exp, cframe, env, globals);
			return theresult.flatmap(new GenericInternalFunction(this, 21, new System.Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Target of label 21. Expression is bound last, after Name, Ref and Params.
		/// </summary>
		public Flowable BindQueryExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Expression, exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires the CallToken functor; the operand list goes to MatchBindingSequence.
		/// </summary>
		public Flowable MatchFunctorBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable subresult = null;
			if ((subresult = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, Symbols.CallToken)) != null)
				return MatchBindingSequence(((Compound)subresult).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least one operand, and the first must match the IdToken guard. For each frame
		/// the guard gives, continuation 20 binds the remaining operands as Params. Example:
		/// (CallToken (IdToken n) p q) yields Name = n, Ref = (IdToken n) and Params = p q.
		/// </summary>
		public Flowable MatchBindingSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tempvarname;
				tempvarname = MatchGuardExpression((Sexp)exp.car, cframe, env, globals);
				return tempvarname.flatmap(new GenericInternalFunction(this, 20, new System.Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Target of label 20; the whole remaining list becomes Params, which may be empty.
		/// </summary>
		public Flowable MatchBindingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Params to a SegmentAtom running from exp to Compound.nil, the end of the list, so
		/// no scanning is needed.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Matches the IdToken guard and, through continuation 19, binds Ref to the guard
		/// expression.
		/// </summary>
		public Flowable MatchGuardExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable theresult = null;
			theresult = MatchPatternFunctor(exp, cframe, env, globals);
			return theresult.flatmap(new GenericInternalFunction(this, 19, new System.Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Target of label 19: Ref receives the whole (IdToken name) form, not just the name.
		/// </summary>
		public Flowable BindPatternVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Ref, exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires the IdToken functor.
		/// </summary>
		public Flowable MatchPatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable subresult = null;
			if ((subresult = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, Symbols.IdToken)) != null)
				return BindSingleConsequent(((Compound)subresult).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The IdToken form must have exactly one operand, which is bound as Name.
		/// </summary>
		public Flowable BindSingleConsequent(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Name, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Case 2 body, run inside an optional maps block labelled by CompileRuleBody.
		/// ProfilerResult depends on whether Ref's GetEnclosingInstanceList result is null. If it
		/// is null, CompileAppendClause builds the call on this; otherwise ifmethod label 3363
		/// builds it on the enclosing instance list. The block then closes and ProfilerResult is
		/// returned.
		/// </summary>
		public Flowable CompileQueryClause(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3352, 3351, this, env, globals)).flatmap(new ifinternalfunction(3354, 3353, this, env, globals)).forceAllSolutions();
			// IsNull is applied to a one-element list holding the result of Ref's
			// GetEnclosingInstanceList, and ifinternalfunction 3364/3363 picks the branch.
			env.defineVariable(Symbols.ProfilerResult, env.lookupVariable(Symbols.IsNull).apply(MUtils.theexecuting(new Compound(Symbols.GetEnclosingInstanceList, Compound.nil), env.lookupVariable(Symbols.Ref)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3364, 3363, this, env, globals))).forceAllSolutions();
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3366, 3365, this, env, globals)).flatmap(new ifinternalfunction(3368, 3367, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.ProfilerResult);
		}
		
		/// <summary>
		/// Builds MtMap3(Ref, complete name of Ref, CallToken(DotToken(JokerToken(ThisToken()),
		/// Name), Params...)). It evaluates that with Eval against JokerEnvironment1, then
		/// evaluates the result again against JokerEnvironment2. This runs inside an environments
		/// block labelled EnvironmentJokerName, guarded by IsProfiling and IsProfilingEnvironments.
		/// That block nests inside the maps block CompileQueryClause may have opened.
		/// </summary>
		public Flowable CompileAppendClause(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3356, 3355, this, env, globals)).flatmap(new ifinternalfunction(3358, 3357, this, env, globals)).forceAllSolutions();
			// The inner Eval receives the MtMap3 result and JokerEnvironment1, and its result goes
			// with JokerEnvironment2 to the outer Eval. Result is stored in env so it can be read
			// after the block closes.
			env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.MtMap3).apply(env.lookupVariable(Symbols.Ref).cross(Compound.consFunc, MUtils.theexecuting(new Compound(Symbols.FetchCompleteName, Compound.nil), env.lookupVariable(Symbols.Ref)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.CallToken).apply(env.lookupVariable(Symbols.DotToken).apply(env.lookupVariable(Symbols.JokerToken).apply(env.lookupVariable(Symbols.ThisToken).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Name).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Params).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.JokerEnvironment1).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.JokerEnvironment2).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3360, 3359, this, env, globals)).flatmap(new ifinternalfunction(3362, 3361, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}
		
		/// <summary>
		/// Profiler label for case 2, built the same way as ResolveQueryResult. Format receives the
		/// quoted form (MtMap2 (CaretAnd (CallToken (CaretAnd (IdToken Name) Ref) AtSymbol Params)
		/// Expression)). The scan uses the Rule-named matchers and continuations 14 to 18.
		/// </summary>
		public Flowable CompileRuleBody(Environment env, Globals globals)
		{
			var theresult = env.lookupVariable(Symbols.Format).apply(((Sexp)Compound.nil).cross(Compound.consFunc, ((Sexp)TranslationConstants.FormatAToken).cross(Compound.consFunc, ((Sexp)new QuotedAtom(new Compound(Symbols.MtMap2, new Compound(new Compound(Symbols.CaretAnd, new Compound(new Compound(Symbols.CallToken, new Compound(new Compound(Symbols.CaretAnd, new Compound(new Compound(Symbols.IdToken, new Compound(Symbols.Name, Compound.nil)), new Compound(Symbols.Ref, Compound.nil))), new Compound(Symbols.AtSymbol, new Compound(Symbols.Params, Compound.nil)))), new Compound(Symbols.Expression, Compound.nil))), Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable tmpquery;
			Frame cframe = PairFrame.nil;
			if ((tmpquery = MatchRuleString(theresult, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpquery.getHead());
				return env.lookupVariable(Symbols.StringToken).apply(env.lookupVariable(Symbols.FunctorChars).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else
				if ((tmpquery = BindRuleResult(theresult, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpquery.getHead());
				return env.lookupVariable(Symbols.XSymbol);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback that binds XSymbol to the unscanned Format result.
		/// </summary>
		public Flowable BindRuleResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.XSymbol, expr));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only string values, which are scanned as a character list.
		/// </summary>
		public Flowable MatchRuleString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return ParseRuleKeyword(((StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Expects QuoteChar, then an opening delimiter, then hands the remaining characters to
		/// continuation 18.
		/// </summary>
		public Flowable ParseRuleKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(TranslationConstants.QuoteChar) == true)
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable tempvarname;
				tempvarname = InterleaveRuleMarker((Sexp)exp.car, cframe, env, globals);
				return tempvarname.flatmap(new GenericInternalFunction(this, 18, new System.Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the functor scan with an empty FunctorChars segment.
		/// </summary>
		public Flowable ParseRuleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveRuleSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds FunctorChars to a segment that grows with the cursor and tries the parameter scan
		/// at each SpaceChar. After the first success, promise 17 resumes one position later from
		/// rollbackframe.
		/// </summary>
		public Flowable InterleaveRuleSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			var rest = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.FunctorChars, rest));
			for (; exp != Compound.nil; exp = (Compound)exp.cdr, rest.setEnd(exp))
				if ((tmpquery = MatchRuleKeyword(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmpquery.interleave(new GenericPromise(this, 17, new System.Object[]{exp, iseg, rollbackframe, env, globals}));
				}
			return MatchRuleKeyword(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The split point must be SpaceChar, which is dropped.
		/// </summary>
		public Flowable MatchRuleKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(TranslationConstants.SpaceChar) == true)
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return InterleaveRuleKeywordSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Grows FunctionParamsChars until only the closing delimiter is left; promise 16 looks for
		/// later matches.
		/// </summary>
		public Flowable InterleaveRuleKeywordSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			var rest = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.FunctionParamsChars, rest));
			for (; exp != Compound.nil; exp = (Compound)exp.cdr, rest.setEnd(exp))
				if ((tmpquery = MatchRuleSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmpquery.interleave(new GenericPromise(this, 16, new System.Object[]{exp, iseg, rollbackframe, env, globals}));
				}
			return MatchRuleSingle(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Only the final character may close the string.
		/// </summary>
		public Flowable MatchRuleSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchRuleTail(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries CloseParenChar first, then CloseBracketChar through promise 15.
		/// </summary>
		public Flowable MatchRuleTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			Flowable tempvarname;
			tempvarname = MatchRuleMarkerB(exp, cframe, env, globals);
			return tempvarname.interleave(new GenericPromise(this, 15, new System.Object[]{exp, rollbackframe, env, globals}));
		}
		
		/// <summary>
		/// Target of label 15; passes the frame on for CloseBracketChar.
		/// </summary>
		public Flowable MatchRuleMarkerA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.CloseBracketChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Passes the frame on for CloseParenChar.
		/// </summary>
		public Flowable MatchRuleMarkerB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.CloseParenChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Tries OpenParenChar first, then OpenBracketChar through promise 14.
		/// </summary>
		public Flowable InterleaveRuleMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			Flowable tempvarname;
			tempvarname = MatchRuleMarkerD(exp, cframe, env, globals);
			return tempvarname.interleave(new GenericPromise(this, 14, new System.Object[]{exp, rollbackframe, env, globals}));
		}
		
		/// <summary>
		/// Target of label 14: the OpenBracketChar check.
		/// </summary>
		public Flowable MatchRuleMarkerC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.OpenBracketChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// OpenParenChar check.
		/// </summary>
		public Flowable MatchRuleMarkerD(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.OpenParenChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Case 1 entry: exactly one argument, matched from an empty frame.
		/// </summary>
		public Flowable MatchRuleSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchRuleExpression(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the CallToken form, then binds Expression to the whole form through continuation
		/// 12.
		/// </summary>
		public Flowable MatchRuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable theresult = null;
			theresult = MatchRuleFunctor(exp, cframe, env, globals);
			return theresult.flatmap(new GenericInternalFunction(this, 12, new System.Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Target of label 12.
		/// </summary>
		public Flowable BindRuleVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Expression, exp));
			return cframe;
		}
		
		/// <summary>
		/// Unlike MatchFunctorBinding, this accepts any expression as the first operand.
		/// </summary>
		public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable subresult = null;
			if ((subresult = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, Symbols.CallToken)) != null)
				return MatchRuleBindings(((Compound)subresult).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first operand as Ref and the rest as Params; a CallToken form with no operands
		/// fails. Example: (CallToken r a b) gives Ref = r and Params = a b.
		/// </summary>
		public Flowable MatchRuleBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Ref, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRuleSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Params spans from exp to the end of the list and may be empty.
		/// </summary>
		public Flowable BindRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Params, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Case 1 body, run inside an optional maps block labelled by CompileNegationBody. It
		/// passes Ref, the complete name of Ref and the whole Expression to MtMap3, and returns the
		/// value kept in ProfilerResult.
		/// </summary>
		public Flowable CompileNegationClause(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3344, 3343, this, env, globals)).flatmap(new ifinternalfunction(3346, 3345, this, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ProfilerResult, env.lookupVariable(Symbols.MtMap3).apply(env.lookupVariable(Symbols.Ref).cross(Compound.consFunc, MUtils.theexecuting(new Compound(Symbols.FetchCompleteName, Compound.nil), env.lookupVariable(Symbols.Ref)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Expression).cross(Compound.consFunc, Compound.nil))), null, globals)).forceAllSolutions();
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3348, 3347, this, env, globals)).flatmap(new ifinternalfunction(3350, 3349, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.ProfilerResult);
		}
		
		/// <summary>
		/// Profiler label for case 1, built like ResolveQueryResult from the quoted form (MtMap2
		/// (CaretAnd (CallToken Ref AtSymbol Params) Expression)). The scan uses the Negation-named
		/// matchers and continuations 7 to 11.
		/// </summary>
		public Flowable CompileNegationBody(Environment env, Globals globals)
		{
			var theresult = env.lookupVariable(Symbols.Format).apply(((Sexp)Compound.nil).cross(Compound.consFunc, ((Sexp)TranslationConstants.FormatAToken).cross(Compound.consFunc, ((Sexp)new QuotedAtom(new Compound(Symbols.MtMap2, new Compound(new Compound(Symbols.CaretAnd, new Compound(new Compound(Symbols.CallToken, new Compound(Symbols.Ref, new Compound(Symbols.AtSymbol, new Compound(Symbols.Params, Compound.nil)))), new Compound(Symbols.Expression, Compound.nil))), Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable tmpquery;
			Frame cframe = PairFrame.nil;
			if ((tmpquery = MatchNegationString(theresult, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpquery.getHead());
				return env.lookupVariable(Symbols.StringToken).apply(env.lookupVariable(Symbols.FunctorChars).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else
				if ((tmpquery = BindNegationResult(theresult, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpquery.getHead());
				return env.lookupVariable(Symbols.XSymbol);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Fallback that binds XSymbol to the unscanned Format result.
		/// </summary>
		public Flowable BindNegationResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.XSymbol, expr));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only string values, which are scanned as a character list.
		/// </summary>
		public Flowable MatchNegationString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return ParseNegationKeyword(((StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Expects QuoteChar, then an opening delimiter, then hands the remaining characters to
		/// continuation 11.
		/// </summary>
		public Flowable ParseNegationKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(TranslationConstants.QuoteChar) == true)
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable tempvarname;
				tempvarname = InterleaveNegationMarker((Sexp)exp.car, cframe, env, globals);
				return tempvarname.flatmap(new GenericInternalFunction(this, 11, new System.Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the functor scan with an empty FunctorChars segment.
		/// </summary>
		public Flowable ParseNegationSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveNegationSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// FunctorChars grows with the cursor and is tried at each SpaceChar. Promise 10 resumes
		/// one position later from rollbackframe.
		/// </summary>
		public Flowable InterleaveNegationSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			var rest = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.FunctorChars, rest));
			for (; exp != Compound.nil; exp = (Compound)exp.cdr, rest.setEnd(exp))
				if ((tmpquery = MatchNegationKeyword(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmpquery.interleave(new GenericPromise(this, 10, new System.Object[]{exp, iseg, rollbackframe, env, globals}));
				}
			return MatchNegationKeyword(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The split point must be SpaceChar, which is dropped.
		/// </summary>
		public Flowable MatchNegationKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(TranslationConstants.SpaceChar) == true)
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return InterleaveNegationKeywordSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Grows FunctionParamsChars until only the closing delimiter remains; promise 9 continues
		/// the search.
		/// </summary>
		public Flowable InterleaveNegationKeywordSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			var rest = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.FunctionParamsChars, rest));
			for (; exp != Compound.nil; exp = (Compound)exp.cdr, rest.setEnd(exp))
				if ((tmpquery = MatchNegationSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmpquery.interleave(new GenericPromise(this, 9, new System.Object[]{exp, iseg, rollbackframe, env, globals}));
				}
			return MatchNegationSingle(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Only the final character may close the string.
		/// </summary>
		public Flowable MatchNegationSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchNegationTail(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries CloseParenChar first, then CloseBracketChar through promise 8.
		/// </summary>
		public Flowable MatchNegationTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			Flowable tempvarname;
			tempvarname = MatchNegationMarkerB(exp, cframe, env, globals);
			return tempvarname.interleave(new GenericPromise(this, 8, new System.Object[]{exp, rollbackframe, env, globals}));
		}
		
		/// <summary>
		/// Target of label 8: the CloseBracketChar check.
		/// </summary>
		public Flowable MatchNegationMarkerA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.CloseBracketChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// CloseParenChar check.
		/// </summary>
		public Flowable MatchNegationMarkerB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.CloseParenChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Tries OpenParenChar first, then OpenBracketChar through promise 7.
		/// </summary>
		public Flowable InterleaveNegationMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			Flowable tempvarname;
			tempvarname = MatchNegationMarkerD(exp, cframe, env, globals);
			return tempvarname.interleave(new GenericPromise(this, 7, new System.Object[]{exp, rollbackframe, env, globals}));
		}
		
		/// <summary>
		/// Target of label 7: the OpenBracketChar check.
		/// </summary>
		public Flowable MatchNegationMarkerC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.OpenBracketChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// OpenParenChar check.
		/// </summary>
		public Flowable MatchNegationMarkerD(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.OpenParenChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Case 0 entry: exactly one argument, matched from an empty frame.
		/// </summary>
		public Flowable MatchNegationSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchNegationExpression(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the IdToken form, then binds Expression through continuation 5.
		/// </summary>
		public Flowable MatchNegationExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable theresult = null;
			theresult = MatchNegationFunctor(exp, cframe, env, globals);
			return theresult.flatmap(new GenericInternalFunction(this, 5, new System.Object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Target of label 5.
		/// </summary>
		public Flowable BindNegationVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Expression, exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires the IdToken functor.
		/// </summary>
		public Flowable MatchNegationFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable subresult = null;
			if ((subresult = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, Symbols.IdToken)) != null)
				return MatchNegationBindings(((Compound)subresult).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The IdToken form must carry exactly one operand, bound as Name. Ref is not bound in this
		/// case, so CompileAssertionBody uses Expression where the other cases use Ref.
		/// </summary>
		public Flowable MatchNegationBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Name, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Case 0 body, run inside an optional maps block labelled by CompileAssertionBodyAlt. It
		/// runs CompileAssertionBody and returns that value through ProfilerResult.
		/// </summary>
		public Flowable CompileAssertionClause(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3328, 3327, this, env, globals)).flatmap(new ifinternalfunction(3330, 3329, this, env, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ProfilerResult, CompileAssertionBody(env, globals)).forceAllSolutions();
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3340, 3339, this, env, globals)).flatmap(new ifinternalfunction(3342, 3341, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.ProfilerResult);
		}
		
		/// <summary>
		/// Builds Res1 with MtMap3 from Expression, the complete name of Expression and
		/// DotToken(JokerToken(ThisToken()), Name). It then evaluates Res1 against
		/// JokerEnvironment1, and that result against JokerEnvironment2. Only the double Eval sits
		/// inside the environments block; Res1 is computed before the block opens.
		/// </summary>
		public Flowable CompileAssertionBody(Environment env, Globals globals)
		{
			// Res1 has to be defined before the lookup on the Eval line below.
			env.defineVariable(Symbols.Res1, env.lookupVariable(Symbols.MtMap3).apply(env.lookupVariable(Symbols.Expression).cross(Compound.consFunc, MUtils.theexecuting(new Compound(Symbols.FetchCompleteName, Compound.nil), env.lookupVariable(Symbols.Expression)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.DotToken).apply(env.lookupVariable(Symbols.JokerToken).apply(env.lookupVariable(Symbols.ThisToken).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.Name).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals)).forceAllSolutions();
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3332, 3331, this, env, globals)).flatmap(new ifinternalfunction(3334, 3333, this, env, globals)).forceAllSolutions();
			// The inner Eval pairs Res1 with JokerEnvironment1, and the outer one pairs that
			// result with JokerEnvironment2.
			env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Res1).cross(Compound.consFunc, env.lookupVariable(Symbols.JokerEnvironment1).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.JokerEnvironment2).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			env.lookupVariable(Symbols.IsProfiling).flatmap(new ifinternalfunction(3336, 3335, this, env, globals)).flatmap(new ifinternalfunction(3338, 3337, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}
		
		/// <summary>
		/// Profiler label for case 0, from the quoted form (MtMap2 (CaretAnd (IdToken Name)
		/// Expression)). The scan uses the Assertion-named matchers and continuations 0 to 4.
		/// </summary>
		public Flowable CompileAssertionBodyAlt(Environment env, Globals globals)
		{
			var theresult = env.lookupVariable(Symbols.Format).apply(((Sexp)Compound.nil).cross(Compound.consFunc, ((Sexp)TranslationConstants.FormatAToken).cross(Compound.consFunc, ((Sexp)new QuotedAtom(new Compound(Symbols.MtMap2, new Compound(new Compound(Symbols.CaretAnd, new Compound(new Compound(Symbols.IdToken, new Compound(Symbols.Name, Compound.nil)), new Compound(Symbols.Expression, Compound.nil))), Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable tmpquery;
			Frame cframe = PairFrame.nil;
			if ((tmpquery = MatchAssertionString(theresult, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpquery.getHead());
				return env.lookupVariable(Symbols.StringToken).apply(env.lookupVariable(Symbols.FunctorChars).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else
				if ((tmpquery = BindAssertionResult(theresult, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tmpquery.getHead());
				return env.lookupVariable(Symbols.XSymbol);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Fallback that binds XSymbol to the unscanned Format result.
		/// </summary>
		public Flowable BindAssertionResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.XSymbol, expr));
			return cframe;
		}
		
		/// <summary>
		/// Accepts only string values, which are scanned as a character list.
		/// </summary>
		public Flowable MatchAssertionString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return ParseAssertionKeyword(((StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Expects QuoteChar, then an opening delimiter, then hands the remaining characters to
		/// continuation 4.
		/// </summary>
		public Flowable ParseAssertionKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(TranslationConstants.QuoteChar) == true)
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				Flowable tempvarname;
				tempvarname = InterleaveAssertionMarker((Sexp)exp.car, cframe, env, globals);
				return tempvarname.flatmap(new GenericInternalFunction(this, 4, new System.Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the functor scan with an empty FunctorChars segment.
		/// </summary>
		public Flowable ParseAssertionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveAssertionSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// FunctorChars grows with the cursor and is tried at each SpaceChar. Promise 3 resumes one
		/// position later from rollbackframe.
		/// </summary>
		public Flowable InterleaveAssertionSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			var rest = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.FunctorChars, rest));
			for (; exp != Compound.nil; exp = (Compound)exp.cdr, rest.setEnd(exp))
				if ((tmpquery = MatchAssertionKeyword(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmpquery.interleave(new GenericPromise(this, 3, new System.Object[]{exp, iseg, rollbackframe, env, globals}));
				}
			return MatchAssertionKeyword(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The split point must be SpaceChar, which is dropped.
		/// </summary>
		public Flowable MatchAssertionKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(TranslationConstants.SpaceChar) == true)
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return InterleaveAssertionKeywordSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Grows FunctionParamsChars until only the closing delimiter remains; promise 2 continues
		/// the search.
		/// </summary>
		public Flowable InterleaveAssertionKeywordSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			var rest = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.FunctionParamsChars, rest));
			for (; exp != Compound.nil; exp = (Compound)exp.cdr, rest.setEnd(exp))
				if ((tmpquery = MatchAssertionSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return tmpquery.interleave(new GenericPromise(this, 2, new System.Object[]{exp, iseg, rollbackframe, env, globals}));
				}
			return MatchAssertionSingle(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Only the final character may close the string.
		/// </summary>
		public Flowable MatchAssertionSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchAssertionTail(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries CloseParenChar first, then CloseBracketChar through promise 1.
		/// </summary>
		public Flowable MatchAssertionTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			Flowable tempvarname;
			tempvarname = MatchAssertionMarkerB(exp, cframe, env, globals);
			return tempvarname.interleave(new GenericPromise(this, 1, new System.Object[]{exp, rollbackframe, env, globals}));
		}
		
		/// <summary>
		/// Target of label 1: the CloseBracketChar check.
		/// </summary>
		public Flowable MatchAssertionMarkerA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.CloseBracketChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// CloseParenChar check.
		/// </summary>
		public Flowable MatchAssertionMarkerB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.CloseParenChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Tries OpenParenChar first, then OpenBracketChar through promise 0.
		/// </summary>
		public Flowable InterleaveAssertionMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame rollbackframe = cframe;
			Flowable tmpquery = null;
			Flowable tempvarname;
			tempvarname = MatchAssertionMarkerD(exp, cframe, env, globals);
			return tempvarname.interleave(new GenericPromise(this, 0, new System.Object[]{exp, rollbackframe, env, globals}));
		}
		
		/// <summary>
		/// Target of label 0: the OpenBracketChar check.
		/// </summary>
		public Flowable MatchAssertionMarkerC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.OpenBracketChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// OpenParenChar check.
		/// </summary>
		public Flowable MatchAssertionMarkerD(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(TranslationConstants.OpenParenChar) == false)
				return KStream.theEmptyStream;
			return cframe;
		}

        /// <summary>
        /// Resumes deferred work by label: 0 to 6 belong to case 0, 7 to 13 to case 1, 14 to 22 to
        /// case 2, and 23 to 29 to case 3. For GenericPromise labels the frame travels in state.
        /// For GenericInternalFunction labels the incoming arg is the frame, except for 6, 13, 22
        /// and 29, where arg's head is the frame to adjoin. The casts depend on the exact order of
        /// the object arrays built at each constructor call, so a change on one side needs the
        /// matching change on the other.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = MatchAssertionMarkerC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    result = MatchAssertionMarkerA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 2:
                    // Resumes the parameter scan one character past the cursor saved in state[0],
                    // reusing the segment start and the rollback frame.
                    result = InterleaveAssertionKeywordSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:
                    result = InterleaveAssertionSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 4:
                    // arg is the frame produced by the opening-delimiter match, and state[0] holds
                    // the characters after that delimiter.
                    result = ParseAssertionSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    result = BindNegationVariable((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    // Adjoins the frame to the closure's own environment, not one passed in, and
                    // passes it through the static InternalFunction.addjoinresult before the call.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = CompileAssertionClause(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 7:
                    result = MatchNegationMarkerC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 8:
                    result = MatchNegationMarkerA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 9:
                    result = InterleaveNegationKeywordSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 10:
                    result = InterleaveNegationSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 11:
                    result = ParseNegationSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 12:
                    result = BindRuleVariable((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = CompileNegationClause(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 14:
                    result = MatchRuleMarkerC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 15:
                    result = MatchRuleMarkerA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 16:
                    result = InterleaveRuleKeywordSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 17:
                    result = InterleaveRuleSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 18:
                    result = ParseRuleSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 19:
                    result = BindPatternVariable((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 20:
                    result = MatchBindingSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 21:
                    result = BindQueryExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 22:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = CompileQueryClause(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 23:
                    // Second alternative for the opening delimiter in the case 3 scan.
                    result = MatchDefaultMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 24:
                    // Second alternative for the closing delimiter in the case 3 scan.
                    result = MatchFinalMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 25:
                    // Continues the case 3 parameter scan one character later.
                    result = InterleaveKeywordSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 26:
                    // Continues the case 3 functor scan one character later, from the frame saved
                    // before FunctorChars was bound.
                    result = InterleaveSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 27:
                    // Starts the case 3 functor scan on the characters after the opening
                    // delimiter.
                    result = ParseSegmentList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 28:
                    // Adds Expression to the frame from the EqualsToken match.
                    result = BindExpressionToFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 29:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    // Runs the case 3 body for one solution frame under CallXOperator.
                    result = ExecuteClauseSequence(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }
    }
}
