/*
 * Matches a nested s-expression pattern against a compound and yields a lazy stream of binding
 * frames, one for each way the pattern fits. Each level either scans a list over every split
 * point, binding the skipped prefix as a segment, or checks that an element passes a functor check
 * for a given symbol and descends into its arguments. Outer elements lead to inner elements, then
 * to an argument list with an optional leading element and exactly one trailing body form. The
 * arguments of the body's first element are scanned for a statement, which is matched through
 * alternatives. Frames are threaded by reassigning the result of addBinding, and later
 * possibilities go into promises and internal functions combined through interleave and flatmap.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	public partial class ClosureDispatchAtom : ClosureAtom
	{
		/// <summary>
		/// Starts from the empty frame PairFrame.nil, with the segment start equal to the whole
		/// list, so the first prefix tried is empty.
		/// </summary>
		public Flowable Match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return MatchOuterSegments(exp, exp, cframe, env, globals);
		}
		public Flowable MatchOuterSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// iframe keeps the frame from before the segment binding, so the promise below can
			// resume without that binding.
			var iframe = cframe;
			Flowable result = default(Flowable);
			// The segment runs from iseg up to, but not including, exp, and it is empty while the
			// two are equal.
			var iresult = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.m44302, iresult));
			// Example: for (a b c), the first try is at a with an empty prefix. On failure, exp
			// moves to (b c) and setEnd widens the prefix to (a). setEnd changes the atom already
			// bound in cframe, so the binding follows it without being re-added. At the first
			// position that yields anything, scanning stops here; the promise captures that exp,
			// iseg and iframe, and its stream is interleaved with the current result.
			for ( ; exp != Compound.nil; exp = exp.cdr, iresult.setEnd(exp)) if ((result = MatchOuterRest(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 45, new object[] { exp, iseg, iframe, env, globals }));
			// Reached only when no position produced a match; with exp at nil, MatchOuterRest
			// gives the empty stream.
			return MatchOuterRest(exp, cframe, env, globals);
		}
		public Flowable MatchOuterRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the first element, then flatmaps each resulting frame through internal
			// function 44, which carries the rest of the list.
			if (exp != Compound.nil) return MatchOuterElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 44, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable BindOuterRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOuterRemainderSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindOuterRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the given list, up to nil, as one segment; iseg is not used.
			cframe = cframe.addBinding(new Binding(Symbols.z144383, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchOuterElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means no match. Otherwise the result is cast to
			// Compound and its head is dropped with cdr, so only the arguments go on to be
			// matched.
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z144081))) return MatchOuterArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchOuterArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInnerSegments(exp, exp, cframe, env, globals);
		}
		public Flowable MatchInnerSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var iframe = cframe;
			Flowable result = default(Flowable);
			var iresult = new SegmentAtom(iseg, exp);
			// Same split scan as the outer level, here binding the prefix to Symbols.z144305 and
			// deferring through promise 43.
			cframe = cframe.addBinding(new Binding(Symbols.z144305, iresult));
			for ( ; exp != Compound.nil; exp = exp.cdr, iresult.setEnd(exp)) if ((result = MatchInnerRest(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 43, new object[] { exp, iseg, iframe, env, globals }));
			return MatchInnerRest(exp, cframe, env, globals);
		}
		public Flowable MatchInnerRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) return MatchInnerElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 42, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable BindInnerRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindInnerRemainderSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindInnerRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m44382, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchInnerElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m44224))) return MatchInnerArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgumentSegments(exp, exp, cframe, env, globals);
		}
		public Flowable MatchArgumentSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var iframe = cframe;
			Flowable result = default(Flowable);
			var iresult = new SegmentAtom(iseg, exp);
			// Same split scan over the inner arguments, binding the prefix to Symbols.m43556.
			cframe = cframe.addBinding(new Binding(Symbols.m43556, iresult));
			for ( ; exp != Compound.nil; exp = exp.cdr, iresult.setEnd(exp)) if ((result = MatchArgumentRest(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 41, new object[] { exp, iseg, iframe, env, globals }));
			return MatchArgumentRest(exp, cframe, env, globals);
		}
		public Flowable MatchArgumentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOptional(exp, cframe, env, globals);
		}
		public Flowable MatchOptional(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With nothing left, only the flag-FALSE path is possible, and it fails in
			// MatchFlaggedTail because no body form remains.
			if (Compound.nil == exp) return MatchFlaggedTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			else {
				var iresult = BindOptionalElement(exp.car, cframe, env, globals);
				// Both readings are tried. Example: for (x (body ...)), the TRUE path binds x and
				// leaves one form to match, while the FALSE path leaves two forms and fails. For
				// ((body ...)) alone, the TRUE path consumes the body and leaves nil, so only the
				// FALSE path can match.
				if (iresult != KStream.theEmptyStream) return MatchFlaggedTail(new Compound(Globals.TRUE, exp.cdr), (Frame)iresult, env, globals).interleave((Forzable)MatchFlaggedTail(new Compound(Globals.FALSE, exp), cframe, env, globals));
				else return MatchFlaggedTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public Flowable BindOptionalElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the element with no test on its shape.
			cframe = cframe.addBinding(new Binding(Symbols.z144225, exp));
			return cframe;
		}
		public Flowable MatchFlaggedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is the pair built in MatchOptional, with the flag first and the remaining list
			// after it; the flag is bound before the list is checked.
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(Symbols.z144277, exp.car));
				exp = exp.cdr;
			} else return KStream.theEmptyStream;
			// The remaining list must hold exactly one form: nil fails, and so does a list of two
			// or more.
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchBody(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m44226))) return MatchBodyElements(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchBodyElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only the first body element is matched here; the rest of the body goes to internal
			// function 40.
			if (exp != Compound.nil) return MatchBodyElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 40, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable BindBodyRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBodyRemainderSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindBodyRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the whole remaining body, up to nil, as one segment.
			cframe = cframe.addBinding(new Binding(Symbols.z144229, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchBodyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816))) return MatchBodyArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchBodyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStatementSegments(exp, exp, cframe, env, globals);
		}
		public Flowable MatchStatementSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var iframe = cframe;
			Flowable result = default(Flowable);
			var iresult = new SegmentAtom(iseg, exp);
			// Same split scan over the body element's arguments, binding the prefix to
			// Symbols.z144227.
			cframe = cframe.addBinding(new Binding(Symbols.z144227, iresult));
			for ( ; exp != Compound.nil; exp = exp.cdr, iresult.setEnd(exp)) if ((result = MatchStatementRest(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise(this, 39, new object[] { exp, iseg, iframe, env, globals }));
			return MatchStatementRest(exp, cframe, env, globals);
		}
		public Flowable MatchStatementRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Tries a statement at this position and hands the following elements to internal
			// function 38.
			if (exp != Compound.nil) return MatchStatement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable BindStatementRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStatementRemainderSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindStatementRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the whole remainder after the statement as one segment.
			cframe = cframe.addBinding(new Binding(Symbols.m44228, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable iresult = null;
			iresult = MatchAlternatives(exp, cframe, env, globals);
			// The original statement expression, not the matched parts, is captured for internal
			// function 37.
			return iresult.flatmap(new GenericInternalFunction(this, 37, new object[] { exp, env, globals }));
		}
		public Flowable BindStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the statement itself, unchanged.
			cframe = cframe.addBinding(new Binding(Symbols.m44160, exp));
			return cframe;
		}
		public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var iframe = cframe;
			Flowable result = default(Flowable);
			// ExpandThird runs at once, while promise 36 defers the remaining work from the
			// unmodified incoming frame. interleave then merges the two streams.
			result = ExpandThird(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 36, new object[] { exp, iframe, env, globals }));
		}
		public Flowable ExpandFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Forwards to ExpandFirst unchanged.
			return ExpandFirst(exp, cframe, env, globals);
		}
		public Flowable ExpandSecondAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Forwards to ExpandSecond unchanged.
			return ExpandSecond(exp, cframe, env, globals);
		}
	}
}
