/*
 * Matches and rebuilds class-attribute data held in environment variables, using a matcher where
 * each match gives a stream of binding frames and KStream.theEmptyStream means failure.
 * RunAllChecks drains six check streams in order and then continues from the
 * UserControlClassSymbol value. UpdateSolutions runs TestAssertion, which scans the
 * ClassAttributes segment for an element matched by the MatchFunctorHead chain, and stores the
 * combined result back into ClassAttributesSymbol. Numbered internal functions and promises take
 * this object and an index to continue a match.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class QueryClosure : ClosureAtom
	{
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentWithTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentWithTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S2Symbol to the segment from exp to the end of the list, so S2 holds the
			// remainder. The assignment only changes the local parameter, and the caller receives
			// the new frame as its single solution.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when exp is not a form headed by
			// DollarStaticSymbol. MatchEndOfList2 then accepts only a form with no operands.
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarStaticSymbol)) != null)
				return MatchEndOfList2(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchEndOfList2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandFalseWithLookup(Sexp arg, Environment env, Globals globals)
		{
			// A value that is still symbolic cannot be tested against FALSE, so it raises an error
			// instead of returning a stream.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			// Only FALSE goes on to the InsideInterfaceSymbol lookup and internal function 42. Any
			// other constant is returned unchanged as its own result.
			if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.InsideInterfaceSymbol).flatmap(new GenericInternalFunction(this, 42, env, globals));
			else
				return arg;
		}
		public Flowable ReduceFalseConstant(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		public Flowable ExpandFalseWithAltLookup(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			// Works like ExpandFalseWithLookup, but FALSE continues through IsAppletClassSymbol
			// and internal function 40.
			if (arg == Globals.FALSE)
				return env.lookupVariable(SymbolCatalog.IsAppletClassSymbol).flatmap(new GenericInternalFunction(this, 40, env, globals));
			else
				return arg;
		}
		public Flowable ReduceFalseConstantCopy(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		public Flowable RunAllChecks(Environment env, Globals globals)
		{
			// Each forceAllSolutions call walks the whole lazy stream so that its effects happen
			// here, before the next check starts. The six checks run strictly in the order
			// written.
			RunFirstPatternRepeated(env, globals).flatmap(new ifinternalfunction(290, 289, this, env, globals)).flatmap(new ifinternalfunction(292, 291, this, env, globals)).forceAllSolutions();
			RunFirstPatternAlt(env, globals).flatmap(new ifinternalfunction(294, 293, this, env, globals)).flatmap(new ifinternalfunction(296, 295, this, env, globals)).forceAllSolutions();
			RunFirstPattern(env, globals).flatmap(new ifinternalfunction(298, 297, this, env, globals)).flatmap(new ifinternalfunction(300, 299, this, env, globals)).forceAllSolutions();
			EvaluateDisjunction(env, globals).flatmap(new ifinternalfunction(302, 301, this, env, globals)).flatmap(new ifinternalfunction(304, 303, this, env, globals)).forceAllSolutions();
			EvaluateNegatedRule(env, globals).flatmap(new ifinternalfunction(306, 305, this, env, globals)).flatmap(new ifinternalfunction(308, 307, this, env, globals)).forceAllSolutions();
			EvaluateRetraction(env, globals).flatmap(new ifinternalfunction(310, 309, this, env, globals)).flatmap(new ifinternalfunction(312, 311, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.UserControlClassSymbol).flatmap(new ifinternalfunction(326, 325, this, env, globals));
		}
		public Flowable MatchPattern(Environment env, Globals globals)
		{
			Sexp _expr = env.lookupVariable(SymbolCatalog.TempBodySymbol).getHead();
			Flowable _frame = null;
			Frame cframe = PairFrame.nil;
			// The first pattern is tried first. KeepFrame accepts any expression with no bindings,
			// so it acts as the fallback. FALSE is returned only if that frame compares equal to
			// the empty stream.
			if ((_frame = MatchPrimaryPattern(_expr, cframe, env, globals)) != KStream.theEmptyStream)
				return HandlePrimaryMatch(env.adjoin((Frame) _frame.getHead()), globals);
			else if ((_frame = KeepFrame(_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				return UpdateSolutions(env.adjoin((Frame) _frame.getHead()), globals);
			else
				return Globals.FALSE;
		}
		public Flowable UpdateSolutions(Environment env, Globals globals)
		{
			// The TestAssertion result goes through two conditional stages and is wrapped by
			// appending to nil. It is then appended to the current ClassAttributes value, passed
			// through the Segment function, and stored as the new ClassAttributes.
			// forceAllSolutions makes the store happen before the return line runs.
			env.setVariable(SymbolCatalog.ClassAttributesSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ClassAttributesSymbol).cross(Compound.appendFunc, TestAssertion(env, globals).flatmap(new ifinternalfunction(322, 321, this, env, globals)).flatmap(new ifinternalfunction(324, 323, this, env, globals)).cross(Compound.appendFunc, Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		}
		public Flowable TestAssertion(Environment env, Globals globals)
		{
			// Only the head (first solution) of the ClassAttributes value is tested.
			Sexp _expr = env.lookupVariable(SymbolCatalog.ClassAttributesSymbol).getHead();
			Flowable _frame = null;
			Frame cframe = PairFrame.nil;
			// TRUE means some element of the segment matched. A value that is not a segment, or a
			// segment with no match, falls through to FALSE. The adjoined environment is only a
			// local.
			if ((_frame = MatchSegment(_expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) _frame.getHead());
				return Globals.TRUE;
			}
			else if ((_frame = EmptyFrameMatch(_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) _frame.getHead());
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}
		public Flowable EmptyFrameMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// topFrame keeps the frame without S1, so the promise can resume the search from a
			// clean frame.
			Frame topFrame = cframe;
			Flowable _resp = null;
			SegmentAtom _seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, _seg));
			// _seg is already bound to S1, so setEnd moves the end of the bound prefix as the scan
			// advances. For example, with the segment (a b c) and a match on b, the first pass
			// tests a with S1 empty. The second pass sets S1 to (a) and tests b.
			for (; exp != Compound.nil; exp = exp.cdr, _seg.setEnd(exp))
			{
				if ((_resp = MatchHeadThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return _resp.interleave(new GenericPromise(this, 39, exp, iseg, topFrame, env, globals));
			}
			// Here exp is nil, so this always gives the empty stream.
			return MatchHeadThenRest(exp, cframe, env, globals);
		}
		public Flowable MatchHeadThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, exp.cdr, env, globals));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindListSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindListSegmentWithFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindListSegmentWithFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentAttributeSymbol)) != null)
				return MatchPrefixedForm(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchPrefixedForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The form must start with AttributeKeyword and then have exactly one more element,
			// which is matched by MatchUnaryForm.
			if (exp != Compound.nil && exp.car.equalp(Keywords.AttributeKeyword))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchUnaryForm(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchUnaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentIdSymbol)) != null)
				return MatchTerminalForm(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchTerminalForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a single argument equal to IdentifierKeyword and adds no bindings.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.IdentifierKeyword))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
