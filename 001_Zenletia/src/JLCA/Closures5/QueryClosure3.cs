/*
 * Implements four interpreted closures in one ClosureAtom. apply picks the body by closureid after
 * a pattern method binds the argument list into a frame. Closures 2, 1 and 0 wrap their work
 * between start-block and finish-block messages to the profiler, each guarded by the IsProfiling
 * and IsProfilingSymbolTable variables, and keep the value in ProfilerResultSymbol. Closures 2 and
 * 1 build the start-block argument by formatting a quoted form and matching its characters with a
 * lazy, backtracking matcher. Alternatives in that matcher are resumed through GenericPromise and
 * GenericInternalFunction callbacks routed back into call by integer label, and guard branches are
 * routed into ifmethod the same way.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures5
{
	public class QueryClosure3 : ClosureAtom
	{

		/// <summary>
		/// Runs the branch an ifinternalfunction selects by label. Labels come in pairs given to
		/// one ifinternalfunction. In the first guard of each chain, the higher label reads
		/// IsProfilingSymbolTableSymbol and the lower yields FALSE. In the second guard, the higher
		/// label sends a profiler message and the lower yields TRUE. An unknown label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			{
				switch (label)
				{
					case 2965:
						result = Globals.TRUE;
						break;
					case 2966:
						// Finish-block message: MUtils.theexecuting pairs the message form with
						// the profiler value found in env, and the result is applied to an empty
						// argument list; cases 2950 and 2958 repeat this.
						result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
						break;
					case 2963:
						result = Globals.FALSE;
						break;
					case 2964:
						result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
						break;
					case 2961:
						result = Globals.TRUE;
						break;
					case 2962:
						// Start-block message for RunRuleQuery; its single argument is the string
						// ResolveHeadSegment derives, wrapped into a one-element list with
						// consFunc.
						result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ResolveHeadSegment(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
						break;
					case 2959:
						result = Globals.FALSE;
						break;
					case 2960:
						result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
						break;
					case 2957:
						result = Globals.TRUE;
						break;
					case 2958:
						result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
						break;
					case 2955:
						result = Globals.FALSE;
						break;
					case 2956:
						result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
						break;
					case 2953:
						result = Globals.TRUE;
						break;
					case 2954:
						// Start-block message for RunSecondPass, taking BuildDefinitionQuery's
						// result as its argument.
						result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(BuildDefinitionQuery(env, globals).cross(Compound.consFunc, Compound.nil), null, globals);
						break;
					case 2951:
						result = Globals.FALSE;
						break;
					case 2952:
						result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
						break;
					case 2949:
						result = Globals.TRUE;
						break;
					case 2950:
						result = MUtils.theexecuting(new Compound(SymbolTableAtoms.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Compound.nil, null, globals);
						break;
					case 2947:
						result = Globals.FALSE;
						break;
					case 2948:
						result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
						break;
					case 2945:
						result = Globals.TRUE;
						break;
					case 2946:
						// Start-block message for EvaluateRuleAssertion; the argument is a fixed
						// atom, not derived from the call's arguments.
						result = MUtils.theexecuting(new Compound(SymbolTableAtoms.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(QueryAtoms.GetComplexAmbiguousHandleName.cross(Compound.consFunc, Compound.nil), null, globals);
						break;
					case 2943:
						result = Globals.FALSE;
						break;
					case 2944:
						result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// Pattern for closure 3. A frame is itself a one-solution stream, so returning it signals
		/// a match, while KStream.theEmptyStream tells apply the match failed.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cnames = PairFrame.nil;
			// For args (x) this yields a frame with AnotherTypeSymbol bound to x; for () or (x y)
			// it yields the empty stream.
			if (!(exp.Equals(Compound.nil)) && exp.cdr.Equals(Compound.nil))
			{
				cnames = cnames.addBinding(new Binding(SymbolTableAtoms.AnotherTypeSymbol, exp.car));
				return cnames;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 3: the bound argument is ignored and FALSE is returned.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		/// <summary>
		/// Pattern for closure 2: the same one-element check as BindSingleArgument, but the element
		/// is bound to NameSymbol, which BuildJoinPairs reads.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
		{
			Frame cnames = PairFrame.nil;
			if (!(exp.Equals(Compound.nil)) && exp.cdr.Equals(Compound.nil))
			{
				cnames = cnames.addBinding(new Binding(SymbolTableAtoms.NameSymbol, exp.car));
				return cnames;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 2. Each forceAllSolutions drives a lazy stream to completion only for
		/// its side effects. The value is parked in ProfilerResultSymbol so the finish-block guard
		/// can run after it is computed and before it is returned.
		/// </summary>
		public Flowable RunRuleQuery(Environment env, Globals globals)
		{
			// IsProfilingSymbol feeds the first ifinternalfunction, whose outcome from label 2960
			// or 2959 feeds the second, which runs label 2962 or 2961.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2960, 2959, this, env, globals)).flatmap(new ifinternalfunction(2962, 2961, this, env, globals))
				.forceAllSolutions();
			env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildJoinPairs(env, globals)).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2964, 2963, this, env, globals)).flatmap(new ifinternalfunction(2966, 2965, this, env, globals))
				.forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}

		/// <summary>
		/// Writes a debug line of GetPackageHandlePrefix appended to the bound name. It then
		/// applies GetPackageHandleManagerSymbol to the StManagerSymbol value and the name, and
		/// returns what WriteDebugSymbol yields for that answer.
		/// </summary>
		public Flowable BuildJoinPairs(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetPackageHandlePrefix.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetPackageHandleManagerSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Because the form is quoted, NameSymbol enters the formatted string as a symbol, not as
		/// its bound value; only the first solution of the format call is kept.
		/// </summary>
		public Flowable ResolveHeadSegment(Environment env, Globals globals)
		{
			var firstset = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, QueryAtoms.TildeAString.cross(Compound.consFunc, (new QuotedAtom(new Compound(SymbolTableAtoms.GetPackageHandleSymbol, new Compound(SymbolTableAtoms.NameSymbol, Compound.nil))))
				.cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable acc = null;
			Frame ccframe = PairFrame.nil;
			// First attempt: the characters must be QuoteChar, OpenParenChar or OpenBracketChar,
			// functor chars, SpaceChar, parameter chars, then a last CloseParenChar or
			// CloseBracketChar. Writing Q, O, a, b, S, c, C for such a list, FunctorCharsSymbol
			// binds a b and FunctionParamsCharsSymbol binds c.
			if (((acc = ProcessStringAtom(firstset, ccframe, env, globals)))
				!= KStream.theEmptyStream)
			{
				// Only the first matching frame is used. Adjoining it makes FunctorCharsSymbol
				// visible, and the segment is combined with appendFunc rather than consFunc before
				// StringSymbol is applied, giving ab in the example.
				env = env.adjoin((Frame)acc.getHead());
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else
				if (((acc = AddResultBinding(firstset, PairFrame.nil, env, globals)))
					!= KStream.theEmptyStream)
			{
				// Fallback when the characters do not fit the shape: X is bound to the formatted
				// value itself, which is returned unchanged.
				env = env.adjoin((Frame)acc.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Always returns a frame, never the empty stream, so this branch cannot fail.
		/// </summary>
		public Flowable AddResultBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, expr));
			return cframe;
		}

		/// <summary>
		/// A non-string value fails the match; a string is turned into a char list for
		/// ProcessCharList.
		/// </summary>
		public Flowable ProcessStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is StringAtom))
				return ProcessCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Consumes the leading QuoteChar, then the opening char. CollectPromisedElement can yield
		/// a frame for OpenParenChar and, lazily, one for OpenBracketChar; each frame reaches label
		/// 10 in call, which scans the remaining list.
		/// </summary>
		public Flowable ProcessCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Equals(Compound.nil)) && exp.car.equalp(QueryAtoms.QuoteChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (!(exp.Equals(Compound.nil)))
				return CollectPromisedElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the functor segment at the current element with zero length.
		/// </summary>
		public Flowable CollectSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return CollectSegmentInterleaved(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Backtracking scan for the functor segment, ending at the first SpaceChar that lets the
		/// rest match.
		/// </summary>
		public Flowable CollectSegmentInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var ocframe = cframe;
			Flowable result = null;
			var seg = new SegmentAtom(iseg, exp);
			// seg sits in cframe by reference and setEnd grows it as exp advances, so the
			// FunctorCharsSymbol binding downstream always ends where the scan stands.
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, seg));
			while (!(exp.Equals(Compound.nil)))
			{
				// On the first success, its solutions are interleaved with a promise (label 9)
				// that resumes one element later from ocframe, the frame without this seg, so
				// later alternatives get their own segment.
				if (((result = ReadTaggedTail(exp, cframe, env, globals)))
					!= KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 9, new object[]{exp, iseg, ocframe, env, globals}));
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// After the loop exp is nil and ReadTaggedTail fails on nil, so a list with no usable
			// SpaceChar yields the empty stream.
			return ReadTaggedTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires the current element to be SpaceChar; the space itself belongs to neither
		/// segment.
		/// </summary>
		public Flowable ReadTaggedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Equals(Compound.nil)) && exp.car.equalp(QueryAtoms.SpaceChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return CollectSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same growing-segment scan for FunctionParamsCharsSymbol, resumed through label 8.
		/// CollectSingleElement succeeds only when one element remains, so for the remainder c d C
		/// the first solution binds c d.
		/// </summary>
		public Flowable CollectSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var ocframe = cframe;
			Flowable result = null;
			var seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, seg));
			while (!(exp.Equals(Compound.nil)))
			{
				if (((result = CollectSingleElement(exp, cframe, env, globals)))
					!= KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 8, new object[]{exp, iseg, ocframe, env, globals}));
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return CollectSingleElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only on the final element of the list.
		/// </summary>
		public Flowable CollectSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Equals(Compound.nil)) && exp.cdr.Equals(Compound.nil))
				return CollectElementPromise(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Offers CloseParenChar first and CloseBracketChar through label 7 as a lazy alternative.
		/// </summary>
		public Flowable CollectElementPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var ocframe = cframe;
			Flowable result = null;
			result = MatchOpenMarker(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 7, new object[]{exp, ocframe, env, globals}));
		}

		/// <summary>
		/// Returns the frame unchanged on a match, so these marker tests filter without adding
		/// bindings.
		/// </summary>
		public Flowable MatchFrameMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseBracketChar)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		public Flowable MatchOpenMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseParenChar)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Opening-char test: OpenParenChar now, OpenBracketChar later through label 6.
		/// </summary>
		public Flowable CollectPromisedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var ocframe = cframe;
			Flowable result = null;
			result = MatchSeparatorMarker(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 6, new object[]{exp, ocframe, env, globals}));
		}

		public Flowable MatchCloseMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenBracketChar)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		public Flowable MatchSeparatorMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenParenChar)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Pattern for closure 1: accepts any argument list, nil included, and binds AnythingSymbol
		/// to a segment spanning all of it, so it never fails.
		/// </summary>
		public Flowable BindRestArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BuildRestSegmentFrame(exp, exp, cframe, env, globals);
		}

		public Flowable BuildRestSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTableAtoms.AnythingSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Body of closure 1, with the same guard shape as RunRuleQuery on labels 2951 to 2958. The
		/// start-block argument comes from BuildDefinitionQuery and the stored value from
		/// BuildEmptyResult.
		/// </summary>
		public Flowable RunSecondPass(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2952, 2951, this, env, globals)).flatmap(new ifinternalfunction(2954, 2953, this, env, globals))
				.forceAllSolutions();
			env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildEmptyResult(env, globals)).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2956, 2955, this, env, globals)).flatmap(new ifinternalfunction(2958, 2957, this, env, globals))
				.forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}

		/// <summary>
		/// Logs GetPackageHandleWarning and returns QueryAtoms.ZeroInteger.
		/// </summary>
		public Flowable BuildEmptyResult(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(QueryAtoms.GetPackageHandleWarning.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return QueryAtoms.ZeroInteger;
		}

		/// <summary>
		/// Mirror of ResolveHeadSegment for the quoted form (GetPackageHandle At Anything), using
		/// the query matcher and the same fallback to the formatted value.
		/// </summary>
		public Flowable BuildDefinitionQuery(Environment env, Globals globals)
		{
			var firstset = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Compound.nil.cross(Compound.consFunc, QueryAtoms.TildeAString.cross(Compound.consFunc, (new QuotedAtom(new Compound(SymbolTableAtoms.GetPackageHandleSymbol, new Compound(SymbolTableAtoms.AtSymbol, new Compound(SymbolTableAtoms.AnythingSymbol, Compound.nil)))))
				.cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Flowable acc = null;
			Frame ccframe = PairFrame.nil;
			if (((acc = ProcessStringAtomQuery(firstset, ccframe, env, globals)))
				!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)acc.getHead());
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else
				if (((acc = AddFinalResultBinding(firstset, PairFrame.nil, env, globals)))
					!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)acc.getHead());
				return env.lookupVariable(SymbolTableAtoms.XSymbol);
			}
			else
				return Globals.FALSE;
		}

		public Flowable AddFinalResultBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, expr));
			return cframe;
		}

		/// <summary>
		/// ProcessStringAtomQuery through MatchQuerySeparator repeat the head matcher step for
		/// step, with labels 4, 3, 2, 1 and 0 matching labels 10, 9, 8, 7 and 6.
		/// </summary>
		public Flowable ProcessStringAtomQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is StringAtom))
				return ProcessCharListQuery(((StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 4 carries each opening-char frame into CollectSegmentHead.
		/// </summary>
		public Flowable ProcessCharListQuery(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Equals(Compound.nil)) && exp.car.equalp(QueryAtoms.QuoteChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (!(exp.Equals(Compound.nil)))
				return CollectQueryPromise(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}

		public Flowable CollectSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return CollectSegmentRun(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Functor scan resumed through label 3; the shared seg grows in place as in
		/// CollectSegmentInterleaved.
		/// </summary>
		public Flowable CollectSegmentRun(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var ocframe = cframe;
			Flowable result = null;
			var seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, seg));
			while (!(exp.Equals(Compound.nil)))
			{
				if (((result = ReadQueryTag(exp, cframe, env, globals)))
					!= KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 3, new object[]{exp, iseg, ocframe, env, globals}));
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return ReadQueryTag(exp, cframe, env, globals);
		}

		public Flowable ReadQueryTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Equals(Compound.nil)) && exp.car.equalp(QueryAtoms.SpaceChar))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return CollectQueryTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Parameter scan resumed through label 2; its first solution leaves only the final char
		/// outside the segment.
		/// </summary>
		public Flowable CollectQueryTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var ocframe = cframe;
			Flowable result = null;
			var seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, seg));
			while (!(exp.Equals(Compound.nil)))
			{
				if (((result = CollectQueryElement(exp, cframe, env, globals)))
					!= KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, ocframe, env, globals}));
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return CollectQueryElement(exp, cframe, env, globals);
		}

		public Flowable CollectQueryElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Equals(Compound.nil)) && exp.cdr.Equals(Compound.nil))
				return CollectQueryElementPromise(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// CloseParenChar first, CloseBracketChar later through label 1.
		/// </summary>
		public Flowable CollectQueryElementPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var ocframe = cframe;
			Flowable result = null;
			result = MatchQueryStartMarker(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 1, new object[]{exp, ocframe, env, globals}));
		}

		public Flowable MatchQueryOpenMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseBracketChar)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		public Flowable MatchQueryStartMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.CloseParenChar)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// OpenParenChar first, OpenBracketChar later through label 0.
		/// </summary>
		public Flowable CollectQueryPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var ocframe = cframe;
			Flowable result = null;
			result = MatchQuerySeparator(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 0, new object[]{exp, ocframe, env, globals}));
		}

		public Flowable MatchQueryCloseMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenBracketChar)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		public Flowable MatchQuerySeparator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(QueryAtoms.OpenParenChar)))
				return KStream.theEmptyStream;
			else
				return cframe;
		}

		/// <summary>
		/// Pattern for closure 0: exactly two arguments, the first bound to HandleSymbol and the
		/// second to NameSymbol; any other length fails.
		/// </summary>
		public Flowable ParseTwoArgumentRule(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closure 0. It logs GetAmbiguousHandleQuery, the handle as a number string,
		/// SpaceString and the name, each joined by StringAppendSymbol.
		/// </summary>
		public Flowable EvaluateRuleAssertion(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetAmbiguousHandleQuery.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, QueryAtoms.SpaceString.cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)
				.forceAllSolutions();
			// Defines ProfilerResultSymbol as zero before the guarded section, so the later
			// setVariable assigns an existing binding.
			env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, QueryAtoms.ZeroInteger).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2944, 2943, this, env, globals)).flatmap(new ifinternalfunction(2946, 2945, this, env, globals))
				.forceAllSolutions();
			// Between the start and finish guards, the result becomes GetVarHandleStSymbol applied
			// to the handle and the name.
			env.setVariable(SymbolTableAtoms.ProfilerResultSymbol, env.lookupVariable(SymbolTableAtoms.GetVarHandleStSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals))
				.forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new ifinternalfunction(2948, 2947, this, env, globals)).flatmap(new ifinternalfunction(2950, 2949, this, env, globals))
				.forceAllSolutions();
			// Unlike the other bodies, the value is returned through WriteDebugSymbol rather than
			// read back directly.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Selects which of the four bodies apply runs; set once by the constructor.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// env goes to ClosureAtom and is the environment apply adjoins frames onto; globals is not
		/// kept.
		/// </summary>
		public QueryClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Continuation entry for GenericPromise and GenericInternalFunction. Promise labels read
		/// every input from state, while labels 4, 5 and 10 also take arg, the frame produced
		/// upstream.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch ((label))
			{
				case 0:
					result = MatchQueryCloseMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 1:
					result = MatchQueryOpenMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 2:
					// Labels 2, 3, 8 and 9 resume their scan at state[0].cdr, one element past the
					// position that already matched.
					result = CollectQueryTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 3:
					result = CollectSegmentRun(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 4:
					result = CollectSegmentHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					// Label 5 serves CallXOperatorSymbol calls to closure 1: the adjoined
					// environment goes into the static InternalFunction.addjoinresult, then
					// RunSecondPass runs in it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunSecondPass(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					result = MatchCloseMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 7:
					result = MatchFrameMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 8:
					result = CollectSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 9:
					result = CollectSegmentInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 10:
					result = CollectSegmentList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Binds args with the pattern for closureid and, on a match, runs that body in env
		/// adjoined with the first frame; exp is compared to CallXOperatorSymbol to choose how
		/// results flow.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable exp1 = null;
			switch ((closureid))
			{
				case 3:
					if (!((exp1 = BindSingleArgument(args, env, globals)) == KStream.theEmptyStream))
						result = ReturnFalse(env.adjoin((Frame)exp1.getHead()), globals);
					break;
				case 2:
					if (!((exp1 = BindSingleValue(args, env, globals)) == KStream.theEmptyStream))
						result = RunRuleQuery(env.adjoin((Frame)exp1.getHead()), globals);
					break;
				case 1:
					if (!((exp1 = BindRestArguments(args, env, globals)) == KStream.theEmptyStream))
					{
						// Under CallXOperatorSymbol the frame stream is flatmapped through label 5
						// so the body runs per frame; otherwise the first frame is used directly.
						if (!(exp == SymbolTableAtoms.CallXOperatorSymbol))
							result = RunSecondPass(env.adjoin((Frame)exp1.getHead()), globals);
						else
							result = exp1.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
					}
					break;
				case 0:
					if (!((exp1 = ParseTwoArgumentRule(args, env, globals)) == KStream.theEmptyStream))
						result = EvaluateRuleAssertion(env.adjoin((Frame)exp1.getHead()), globals);
					break;
			}
			// On a failed pattern, CallXOperatorSymbol gives no solutions, a SymbolAtom exp is
			// returned as is, and any other exp raises UnknownErrorException with its text, or a
			// fixed message when null. Example: closure 0 given three args with a symbol exp
			// returns that symbol.
			if (exp1 == KStream.theEmptyStream)
				if (exp == SymbolTableAtoms.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if ((exp is SymbolAtom))
					result = exp;
				else
					throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			return result;
		}
	}
}
