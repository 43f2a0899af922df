/*
 * Implements four callable forms, chosen by the id given at construction, that look up a
 * constructor or method through a symbol-table manager and can wrap that lookup in profiler
 * start-block and finish-block calls. apply matches the argument list by length into a frame of
 * bindings, adjoins that frame to the captured environment and runs the matching body. Ids 0, 1
 * and 2 go through a profiling block, and id 3 just returns FALSE. Each profiling block gets its
 * profiler label by formatting a quoted call form to text and pattern-matching its characters to
 * pull out the functor name. That matching runs on lazy streams of frames, so its continuations
 * and backtracking promises come back through call, and the profiler conditionals come back
 * through ifmethod, all keyed by integer labels.
 */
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
namespace Zenletia.JLCA.Closures5
{
	/// <summary>
	/// The labels in ifmethod and call are a contract with the ifinternalfunction,
	/// GenericInternalFunction and GenericPromise objects created below; renumbering one side
	/// without the other sends control to the wrong step.
	/// </summary>
	public class FormClosure:ClosureAtom
	{
		/// <summary>
		/// Answers the branches of the profiler conditionals built in the three Evaluate*Block
		/// methods. Labels come in pairs: each odd label returns a constant (FALSE for the guard
		/// step, TRUE for the action step), and each even label does the work, which is either
		/// reading the symbol-table profiling flag or sending start-block or finish-block to the
		/// profiler. Labels not listed return null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			switch (label)
			{
				case 2893:
				return Globals.TRUE;
				case 2894:
				// Finish-block is applied with no arguments; the profiler is read from the
				// environment at each call.
				return MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
				case 2891:
				return Globals.FALSE;
				case 2892:
				return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
				case 2889:
				return Globals.TRUE;
				case 2890:
				// Start-block gets one argument, the label text from EvaluateSearchResult; this
				// pair belongs to EvaluateSegmentBlock, the three-argument form.
				return MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(EvaluateSearchResult(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
				case 2887:
				return Globals.FALSE;
				case 2888:
				return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
				case 2885:
				return Globals.TRUE;
				case 2886:
				return MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
				case 2883:
				return Globals.FALSE;
				case 2884:
				return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
				case 2881:
				return Globals.TRUE;
				case 2882:
				// Same start-block call for EvaluateNestedBlock, labelled from EvaluateRestQuery.
				return MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(EvaluateRestQuery(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
				case 2879:
				return Globals.FALSE;
				case 2880:
				return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
				case 2877:
				return Globals.TRUE;
				case 2878:
				return MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
				case 2875:
				return Globals.FALSE;
				case 2876:
				return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
				case 2873:
				return Globals.TRUE;
				case 2874:
				// Same start-block call for EvaluateSecondBlock, labelled from EvaluateFinalQuery.
				return MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(EvaluateFinalQuery(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
				case 2871:
				return Globals.FALSE;
				case 2872:
				return env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
			}
			return null;
		}
		/// <summary>
		/// Accepts exactly one argument, meaning a non-nil list whose cdr is nil. It binds S to
		/// that element in a fresh frame and returns the frame itself as the single solution. Any
		/// other length yields theEmptyStream, which apply treats as no match.
		/// </summary>
		public Flowable ParseUnaryArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of the one-argument form (closureid 3); it ignores the bound S and returns FALSE.
		/// </summary>
		public Flowable EvaluateFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Binds Handle, Name and ParamList to the three arguments in order, so for (h n p) the
		/// frame holds Handle=h, Name=n, ParamList=p. Any count other than three gives
		/// theEmptyStream.
		/// </summary>
		public Flowable ParseTernaryArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				
				cframe = cframe.addBinding (new Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding (SymbolTableAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding(SymbolTableAtoms.ParamListSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of the three-argument form. The steps run in a fixed order: the start-block guard,
		/// then the lookup stored in ProfilerResult, then the finish-block guard, so the profiler
		/// sees the lookup bracketed between the two calls. Each guard flatmaps the IsProfiling
		/// value through two ifinternalfunction steps whose ifmethod labels hold the work (even)
		/// and the constant result (odd).
		/// </summary>
		public Flowable EvaluateSegmentBlock(Environment env, Globals globals)
		{
			// forceAllSolutions drives the lazy chain so the profiler call happens here; its value
			// is discarded.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2888, 2887, this, env, globals)).flatmap(new ifinternalfunction(2890, 2889, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildTransformedPairs(env, globals))).forceAllSolutions();
			// Finish guard, built the same way with labels 2892/2891 and 2894/2893, ending in
			// finish-block.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2892, 2891, this, env, globals)).flatmap(new ifinternalfunction(2894, 2893, this, env, globals)).forceAllSolutions();
			// The value returned is the stored lookup result, not anything produced by the
			// profiler calls.
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		/// <summary>
		/// First computes MethodId by applying AddParamsToName to (Name ParamList). It then writes
		/// a debug line that StringAppend builds from the constructor-handle prefix, the shift-left
		/// text, MethodId and the shift-right text. Finally it returns WriteDebug applied to
		/// GetComplexConstructorHandle(StManager, Handle, MethodId). MethodId is defined in this
		/// call's environment before the other two statements look it up, so it has to come first.
		/// </summary>
		public Flowable BuildTransformedPairs(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTableAtoms.MethodIdSymbol, env.lookupVariable(SymbolTableAtoms.AddParamsToNameSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.ParamListSymbol).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			// The result of this first WriteDebug is forced and dropped; only the second call's
			// result is returned.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetConstructorHandlePrefix.cross(Compound.consFunc, QueryAtoms.ShiftLeftSymbol.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodIdSymbol).cross(Compound.consFunc, QueryAtoms.ShiftRightText.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetComplexConstructorHandleSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodIdSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// Builds the profiler label for the three-argument form. It formats a quoted list made of
		/// the symbols GetConstructorHandleSt, Handle, Name and ParamList themselves, not their
		/// bound values, and takes the first result. If that text matches a quoted, bracketed form
		/// with a space after the functor, the label is the functor's characters turned back into a
		/// string; otherwise the formatted value itself is used.
		/// </summary>
		public Flowable EvaluateSearchResult(Environment env, Globals globals)
		{
			var args = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, QueryAtoms.TildeAString.cross(Compound.consFunc, new QuotedAtom(new Compound(SymbolTableAtoms.GetConstructorHandleStSymbol, new Compound(SymbolTableAtoms.HandleSymbol, new Compound(SymbolTableAtoms.NameSymbol, new Compound(SymbolTableAtoms.ParamListSymbol, Compound.nil))))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Tried first. A StringAtom that fits the pattern yields frames binding FunctorChars
			// and FunctionParamsChars, and only the head (first) solution is used.
			if ((result = ConvertStringAtom(args, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Reassigning the env parameter affects only this method; the caller's environment
				// is left as it was.
				env = env.adjoin((Frame) (object) result.getHead());
				// The FunctorChars segment is combined through appendFunc into the argument list
				// for the function bound to StringSymbol.
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((result = AddPlainBinding(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Adds X bound to expr onto the given frame and returns that frame without any check,
		/// which is why it serves as the catch-all branch.
		/// </summary>
		public Flowable AddPlainBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// Only StringAtom values are matched, using their characters as a list; anything else
		/// returns theEmptyStream so the caller falls back.
		/// </summary>
		public Flowable ConvertStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchKeywordSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the fixed prefix: the first character must equal QuoteChar and the second must
		/// be an opening marker (OpenParenChar, or OpenBracketChar through the promise). Each frame
		/// from that match is passed as arg to continuation 14, which starts MatchSegmentsEntry on
		/// the remaining characters. A list shorter than two characters gives theEmptyStream.
		/// </summary>
		public Flowable MatchKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.QuoteChar))
				exp = exp.cdr;
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				return MatchItemWithPromise(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the functor segment at the current position; iseg and exp are the same, so the
		/// segment begins empty.
		/// </summary>
		public Flowable MatchSegmentsEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches for where the functor ends. It binds FunctorChars to a SegmentAtom running from
		/// iseg to exp and tries MatchKeywordTail at each position; on a miss it steps exp forward,
		/// and setEnd grows the segment by one character. Example with the characters a b S c C
		/// after the opening marker (S = SpaceChar, C = CloseParenChar): positions a and b miss and
		/// S hits, leaving FunctorChars = a b and FunctionParamsChars = c.
		/// </summary>
		public Flowable MatchSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			SegmentAtom bodySegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, bodySegment));
			// Returning at once on a hit, before setEnd runs again, leaves the bound segment
			// ending at the hit.
			for (; exp != Compound.nil ; exp = exp.cdr, bodySegment.setEnd(exp))
				if ((result = MatchKeywordTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The label-13 promise restarts the search one character past the hit from the
					// original frame, with a new SegmentAtom, so solutions with a longer functor
					// come out lazily. For a S b S c C the first solution has FunctorChars = a and
					// a later one has a S b.
					return result.interleave(new GenericPromise(this, 13, new object[] { exp, iseg, originalframe, env, globals }));
				}
			// Reached with exp at nil after every position missed; MatchKeywordTail then returns
			// theEmptyStream.
			return MatchKeywordTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires a SpaceChar at the current position and starts the parameter segment just after
		/// it.
		/// </summary>
		public Flowable MatchKeywordTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.SpaceChar))
				exp = exp.cdr;
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchTailSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same segment search, here for FunctionParamsChars. It grows the segment until exactly
		/// one character remains and that character is a closing marker, so the parameters are
		/// everything between the space and the last character. Only the last position can pass
		/// MatchSingleTail, so at most one frame comes out, and the label-12 promise resumes at nil
		/// and adds nothing.
		/// </summary>
		public Flowable MatchTailSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			SegmentAtom bodySegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, bodySegment));
			for (; exp != Compound.nil ; exp = exp.cdr, bodySegment.setEnd(exp))
				if ((result = MatchSingleTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 12, new object[] { exp, iseg, originalframe, env, globals }));
				}
			return MatchSingleTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when exp is the last element of the list.
		/// </summary>
		public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSingleItem(exp.car, cframe, env, globals);
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a closing marker: CloseParenChar directly, then CloseBracketChar through the
		/// interleaved label-11 promise. Opening and closing markers are checked independently, so
		/// an open paren followed by a close bracket also matches.
		/// </summary>
		public Flowable MatchSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			result = MatchUnaryMarker(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 11, new object[] { exp, originalframe, env, globals }));
		}
		/// <summary>
		/// On a match the frame comes back unchanged; the marker tests bind nothing.
		/// </summary>
		public Flowable MatchBinaryMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseBracketChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		}
		public Flowable MatchUnaryMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseParenChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Opening marker: OpenParenChar first, then OpenBracketChar through the label-10 promise.
		/// </summary>
		public Flowable MatchItemWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			result = MatchEllipsisMarker(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 10, new object[] { exp, originalframe, env, globals }));
		}
		public Flowable MatchPatternMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenBracketChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		}
		public Flowable MatchEllipsisMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenParenChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Two-argument form for closureid 1; binds Name and then ParamList. Any other count gives
		/// theEmptyStream.
		/// </summary>
		public Flowable ParseBinaryArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(SymbolTableAtoms.ParamListSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Label builder for the Name/ParamList form. It differs from EvaluateSearchResult only in
		/// the quoted list (the symbols GetConstructorHandleSt, Name and ParamList) and in using
		/// the Rest matcher family, whose continuation labels are 5 to 9.
		/// </summary>
		public Flowable EvaluateRestQuery(Environment env, Globals globals)
		{
			var args = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, QueryAtoms.TildeAString.cross(Compound.consFunc, new QuotedAtom(new Compound(SymbolTableAtoms.GetConstructorHandleStSymbol, new Compound(SymbolTableAtoms.NameSymbol, new Compound(SymbolTableAtoms.ParamListSymbol, Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null,globals).getHead();
			Flowable result = null;
			Frame cframe =PairFrame.nil;
			// Structured match first, keeping only the first solution.
			if ((result = ConvertRestString(args, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((result = AddFinalBinding(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all branch for EvaluateRestQuery; binds X to the formatted value.
		/// </summary>
		public Flowable AddFinalBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// Only StringAtom values are matched; anything else falls back.
		/// </summary>
		public Flowable ConvertRestString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchRestCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
			{
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Same prefix match as MatchKeywordSequence; continuation 9 starts the functor search.
		/// </summary>
		public Flowable MatchRestCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.QuoteChar))
				exp = exp.cdr;
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				return MatchRestItemPromise(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRestSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRestSegmentsFrom(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// Functor search for this family, resumed through the label-8 promise one character past
		/// each hit.
		/// </summary>
		public Flowable MatchRestSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			SegmentAtom bodySegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, bodySegment));
			for (; exp != Compound.nil ; exp = exp.cdr, bodySegment.setEnd(exp))
				if ((result = MatchRestKeyword(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, originalframe, env, globals }));
				}
			return MatchRestKeyword(exp, cframe, env, globals);
		} 
		/// <summary>
		/// Requires a SpaceChar, then starts the parameter segment.
		/// </summary>
		public Flowable MatchRestKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.SpaceChar))
				exp = exp.cdr;
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchRestTailSegments(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// Parameter segment ending before the last character; the label-7 promise resumes past the
		/// end and yields nothing more.
		/// </summary>
		public Flowable MatchRestTailSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			SegmentAtom bodySegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, bodySegment));
			for (; exp != Compound.nil ; exp = exp.cdr, bodySegment.setEnd(exp))
				if ((result = MatchRestSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, originalframe, env, globals }));
				}
			return MatchRestSingle(exp, cframe, env, globals);
		}
		public Flowable MatchRestSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchRestItem(exp.car, cframe, env, globals);
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Close paren, then close bracket through label 6.
		/// </summary>
		public Flowable MatchRestItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			result = MatchRestLiteralAlt(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 6, new object[] { exp, originalframe, env, globals }));
		}
		public Flowable MatchRestLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseBracketChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		}  
		public Flowable MatchRestLiteralAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseParenChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Open paren, then open bracket through label 5.
		/// </summary>
		public Flowable MatchRestItemPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			result = MatchRestEllipsis(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 5, new object[] { exp, originalframe, env, globals }));
		}
		public Flowable MatchRestMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenBracketChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		} 
		public Flowable MatchRestEllipsis(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenParenChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		} 
		/// <summary>
		/// Two-argument form for closureid 0; binds ClassHandle to the first argument and
		/// MethodName to the second. The length check ensures exp.cdr exists.
		/// </summary>
		public Flowable ParseBinaryFormArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.ClassHandleSymbol, exp.car));
				
				return cframe = cframe.addBinding(new Binding(SymbolTableAtoms.MethodNameSymbol, exp.cdr.car));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Body of closureid 0. It runs the same start, lookup and finish sequence as
		/// EvaluateSegmentBlock, using labels 2871 to 2878 and BuildSecondTransform; the
		/// start-block label comes from EvaluateFinalQuery.
		/// </summary>
		public Flowable EvaluateSecondBlock(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2872, 2871, this, env, globals)).flatmap(new ifinternalfunction(2874, 2873, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildSecondTransform(env, globals))).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2876, 2875, this, env, globals)).flatmap(new ifinternalfunction(2878, 2877, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		} 
		/// <summary>
		/// Writes a debug line built from the method-by-name query text, ClassHandle passed through
		/// NumberToString, and MethodName between the shift texts. It then returns WriteDebug of
		/// GetMethodByName(StManager, ClassHandle, MethodName). Unlike the constructor forms, it
		/// defines no MethodId.
		/// </summary>
		public Flowable BuildSecondTransform(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetMethodByNameQuery.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, QueryAtoms.ShiftLeftSymbol.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodNameSymbol).cross(Compound.consFunc, QueryAtoms.ShiftRightText.cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetMethodByNameSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.ClassHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodNameSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		} 
		/// <summary>
		/// Label for the ClassHandle/MethodName form, formatted from the quoted symbols
		/// GetMethodByNameSt, ClassHandle and MethodName and matched with continuation labels 0 to
		/// 4.
		/// </summary>
		public Flowable EvaluateFinalQuery(Environment env, Globals globals)
		{
			var args = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, QueryAtoms.TildeAString.cross(Compound.consFunc, new QuotedAtom(new Compound(SymbolTableAtoms.GetMethodByNameStSymbol, new Compound(SymbolTableAtoms.ClassHandleSymbol, new Compound(SymbolTableAtoms.MethodNameSymbol, Compound.nil)))).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Structured match first; only the first frame is used.
			if ((result = MatchFinalQuery(args, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((result = AddFinalFrame(args, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (object) result.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all branch for EvaluateFinalQuery; binds X to the formatted value.
		/// </summary>
		public Flowable AddFinalFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// Only StringAtom values reach the character matchers.
		/// </summary>
		public Flowable MatchFinalQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return MatchFinalCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Quote and opening-marker prefix; continuation 4 starts the functor search on the
		/// remaining characters.
		/// </summary>
		public Flowable MatchFinalCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.QuoteChar))
				exp = exp.cdr;
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				return MatchSegmentItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentsFromTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Functor search for this family, resumed through label 3.
		/// </summary>
		public Flowable MatchSegmentsFromTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			SegmentAtom bodySegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, bodySegment));
			for (; exp != Compound.nil; exp = exp.cdr, bodySegment.setEnd(exp))
				if ((result = MatchKeywordHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, originalframe, env, globals }));
				}
			return MatchKeywordHead(exp, cframe, env, globals);
		} 
		/// <summary>
		/// Requires a SpaceChar, then starts the parameter segment.
		/// </summary>
		public Flowable MatchKeywordHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(QueryAtoms.SpaceChar))
				exp = exp.cdr;
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentList(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// Parameter segment; only the final position can match, and the label-2 promise resumes
		/// past it without further results.
		/// </summary>
		public Flowable MatchSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			SegmentAtom bodySegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, bodySegment));
			for (; exp != Compound.nil ; exp = exp.cdr, bodySegment.setEnd(exp))
				if ((result = MatchSingleSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, originalframe, env, globals }));
				}
			return MatchSingleSegment(exp, cframe, env, globals);
		}
		public Flowable MatchSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSingleSegmentItem(exp.car, cframe, env, globals);
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Close paren, then close bracket through label 1.
		/// </summary>
		public Flowable MatchSingleSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			result = MatchLiteralTwo(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 1, new object[] { exp, originalframe, env, globals }));
		}
		public Flowable MatchLiteralOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseBracketChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		}  
		public Flowable MatchLiteralTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseParenChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Open paren, then open bracket through label 0.
		/// </summary>
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame originalframe=cframe;
			Flowable result=null;
			result = MatchLiteralFour(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 0, new object[] { exp, originalframe, env, globals }));
		}
		public Flowable MatchLiteralThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenBracketChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		} 
		public Flowable MatchLiteralFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenParenChar))
				return KStream.theEmptyStream;
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Body of closureid 1: start guard with labels 2879 to 2882, the lookup stored in
		/// ProfilerResult, then the finish guard with 2883 to 2886.
		/// </summary>
		public Flowable EvaluateNestedBlock(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2880, 2879, this, env, globals)).flatmap(new ifinternalfunction(2882, 2881, this, env, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildPairedTransform(env, globals))).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2884, 2883, this, env, globals)).flatmap(new ifinternalfunction(2886, 2885, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		/// <summary>
		/// Same as BuildTransformedPairs, except the final lookup is
		/// GetConstructorHandle(StManager, MethodId) with no Handle argument, since this
		/// two-argument form binds no Handle.
		/// </summary>
		public Flowable BuildPairedTransform(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolTableAtoms.MethodIdSymbol, env.lookupVariable(SymbolTableAtoms.AddParamsToNameSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.ParamListSymbol).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetConstructorHandlePrefix.cross(Compound.consFunc, QueryAtoms.ShiftLeftSymbol.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodIdSymbol).cross(Compound.consFunc, QueryAtoms.ShiftRightText.cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetConstructorHandleSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodIdSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// Runs the continuations and promises that the matchers create. Promise states hold either
		/// (item, frame, env, globals) for the second marker alternative, or (position of the last
		/// hit, segment start, original frame, env, globals) for segment searches, which resume at
		/// position.cdr. Labels 4, 9 and 14 are flatmap continuations: state holds (rest of the
		/// characters, env, globals) and arg is the frame from the opening-marker match. Unknown
		/// labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			switch (label)
			{
				case 0:
				return MatchLiteralThree((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				case 1:
				return MatchLiteralOne((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				case 2:
				return MatchSegmentList(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				case 3:
				return MatchSegmentsFromTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				case 4:
				return MatchSegmentTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				case 5:
				return MatchRestMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				case 6:
				return MatchRestLiteral((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				case 7:
				return MatchRestTailSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				case 8:
				return MatchRestSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				case 9:
				return MatchRestSegments((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				case 10:
				return MatchPatternMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				case 11:
				return MatchBinaryMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				case 12:
				return MatchTailSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				case 13:
				return MatchSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				case 14:
				return MatchSegmentsEntry((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
			}
			return null;
		}
		/// <summary>
		/// Selects what apply parses and runs: 0 for ClassHandle/MethodName, 1 for Name/ParamList,
		/// 2 for Handle/Name/ParamList, 3 for a single argument.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The environment goes to the base class, and apply extends that captured env on each
		/// call.
		/// </summary>
		public FormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Parses args with the parser chosen by closureid and, on a match, runs the body in env
		/// adjoined with the first parsed frame. When the parser returns theEmptyStream, the
		/// outcome depends on exp: CallXOperatorSymbol gives theEmptyStream, any other SymbolAtom
		/// is returned as is, and anything else throws UnknownErrorException with exp's text, or a
		/// fixed message if exp is null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case 3:
				bindings = ParseUnaryArgument(args, env, globals);
				if (bindings != KStream.theEmptyStream)
					result = EvaluateFalse(env.adjoin((Frame) (object) bindings.getHead()), globals);
				break;
				case 2:
				bindings = ParseTernaryArguments(args, env, globals);
				if (bindings != KStream.theEmptyStream)
					result = EvaluateSegmentBlock(env.adjoin((Frame) (object) bindings.getHead()), globals);
				break;
				case 1:
				bindings = ParseBinaryArguments(args, env, globals);
				if (bindings != KStream.theEmptyStream)
					result = EvaluateNestedBlock(env.adjoin((Frame) (object) bindings.getHead()), globals);
				break;
				case 0:
				bindings = ParseBinaryFormArguments(args, env, globals);
				if (bindings != KStream.theEmptyStream)
					result = EvaluateSecondBlock(env.adjoin((Frame) (object) bindings.getHead()), globals);
				break;
			}
			// For ids outside 0 to 3, bindings stays null, so this block is skipped and apply
			// returns null.
			if (bindings == KStream.theEmptyStream)
			{
				// Compared by reference through the object cast, so only that exact symbol object
				// matches.
				if ((object) exp == SymbolTableAtoms.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return result;
		}
	}
}
