/*
 * Matches s-expressions against frames of variable bindings and returns a stream of extended
 * frames, where the empty stream means no match. Each matcher checks one shape (a functor through
 * WfeHelper, a literal first operand, an exact length or a segment atom) and passes what remains
 * to the next matcher, so control runs from a functor check through operand checks into
 * per-element bindings. Once an element is bound, a rule runs in the environment adjoined with
 * that frame, and the frame is kept unless the rule yields FALSE. The rest of a list continues
 * through flatmap with GenericInternalFunction, and alternatives are merged lazily through
 * interleave with GenericPromise.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;


namespace Zenletia.ExpressionRules
{
	public partial class CompiledClosureBody : ClosureAtom
	{
		
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Builds the argument list (value of XParam, LiteralAtoms.One) with cross and
			// consFunc, then applies the function bound to EqualP to it, so the result is that
			// comparison's stream.
			return env.lookupVariable(SymbolAtoms.EqualP).apply(env.lookupVariable(SymbolAtoms.XParam).cross(Compound.consFunc,
				LiteralAtoms.One.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable BindExpression2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Frames are extended by returning a new frame from addBinding, so the caller's frame
			// is left as it was.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.XParam, exp));
			return cframe;
		}
		
		public Flowable EvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not headed by Epair, and the
			// operands are then the cdr after the head.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
				return EvaluateOperands(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first operand must equal ScrollbarClassName, for example (Epair
			// <ScrollbarClassName> seg), or the match fails.
			if (exp != Compound.nil && exp.car.equalp(LiteralAtoms.ScrollbarClassName))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			// After the literal, exactly one operand must remain, so a list with one or three
			// operands gives the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return InterleaveWithPromise(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable value = null;
			// The eager results of the segment match come first, and the promise holds the
			// expression, the incoming frame, env and globals so that its alternative stream is
			// built only when interleave reaches it.
			value = EvaluateSegmentStream(exp, cframe, env, globals);
			return value.interleave(new GenericPromise(
				this, 11, new object[] {exp, saveframe, env, globals}));
		}
		
		public Flowable DispatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentAtom(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-segment expression cannot match here, so it yields the empty stream rather
			// than an error.
			if (exp is SegmentAtom)
				return EvaluateSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty segment list gives the empty stream. Otherwise the head is matched and each
			// resulting frame is carried into the tail through the continuation that holds
			// exp.cdr.
			if (exp != Compound.nil)
				return EvaluateFunctorCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
					this, 10, new object[] {exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindFourFields(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a list of exactly four elements matches, and they bind P2 to P5 in order; for
			// example (a b c d) gives P2=a, P3=b, P4=c and P5=d.
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.P2, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.P3, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.P4, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.P5, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
				return EvaluateCallArguments(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is bound to IdSymbol and filtered by ApplyMatchResult before the
			// continuation handles exp.cdr, so a rejected head element stops the whole list.
			if (exp != Compound.nil)
				return ApplyMatchResult(BindFirstArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
					this, 9, new object[] {exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds with the frame unchanged only for a one-element list equal to
			// HorizontalText, so it adds no bindings.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(LiteralAtoms.HorizontalText))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty match result is passed through at once, which skips running the rule.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable clauseResult = null;
				// The rule is evaluated in env adjoined with the matched frame, so it sees the
				// bindings that were just made.
				clauseResult = RunLookupRule(env.adjoin((Frame)matchresult), globals);
				// A singleton result acts as a test: anything but Globals.FALSE keeps the matched
				// frame, while FALSE drops it. A stream with several values is flatmapped with a
				// continuation that carries the frame.
				if (clauseResult == KStream.theEmptyStream)
					 clauseResult = KStream.theEmptyStream;
				else if (clauseResult.isSingletonStream())
					if (clauseResult != Globals.FALSE)
						 clauseResult = matchresult;
					else
						 clauseResult = KStream.theEmptyStream;
				else
					 clauseResult = clauseResult.flatmap(new GenericInternalFunction(
						this, 8, new object[] {matchresult}));
				return clauseResult;
			}
		}
		
		public Flowable RunLookupRule(Environment env, Globals globals)
		{
			// Applies the function built by MUtils.theexecuting from a GetHandle compound and the
			// IdSymbol value to no arguments, then passes that result and the
			// JavaAwtScrollbarHandle value to the StInheritsP function.
			return env.lookupVariable(SymbolAtoms.StInheritsP).apply(MUtils.theexecuting(
					new Compound(SymbolAtoms.GetHandle, Compound.nil), env.lookupVariable(SymbolAtoms.IdSymbol)).apply(
					Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.JavaAwtScrollbarHandle).
						cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable BindFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, exp));
			return cframe;
		}
		
		public Flowable EvaluateSegmentStream(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return EvaluateStreamList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateStreamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Every element in turn is bound to XParam and must pass RunConsRule, so the list
			// matches only while each element compares equal to Zero.
			if (exp != Compound.nil)
				return ApplyPatternResult(BindCurrentFrame(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
					this, 7, new object[] {exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindFourBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same rule as BindFourFields: exactly four elements go to P2 to P5, and any other
			// length gives the empty stream.
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.P2, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.P3, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.P4, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.P5, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ApplyPatternResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable clauseResult = null;
				// Same as ApplyMatchResult, except that the filter is RunConsRule and the
				// continuation differs.
				clauseResult = RunConsRule(env.adjoin((Frame)matchresult), globals);
				if (clauseResult == KStream.theEmptyStream)
					 clauseResult = KStream.theEmptyStream;
				else if (clauseResult.isSingletonStream())
					if (clauseResult != Globals.FALSE)
						 clauseResult = matchresult;
					else
						 clauseResult = KStream.theEmptyStream;
				else
					 clauseResult = clauseResult.flatmap(new GenericInternalFunction(
						this, 6, new object[] {matchresult}));
				return clauseResult;
			}
		}
		
		public Flowable RunConsRule(Environment env, Globals globals)
		{
			// Compares the XParam value with LiteralAtoms.Zero through the function bound to
			// EqualP.
			return env.lookupVariable(SymbolAtoms.EqualP).apply(env.lookupVariable(SymbolAtoms.XParam).cross(Compound.consFunc, LiteralAtoms.Zero.cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable BindCurrentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.XParam, exp));
			return cframe;
		}
		
		public Flowable EvaluateFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Has the same Epair and ScrollbarClassName shape as EvaluateFunctor, but the single
			// operand is handed to InterleaveSingleOperand.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair)) != null)
				return EvaluateSingleOperand(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(LiteralAtoms.ScrollbarClassName))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return InterleaveSingleOperand(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable InterleaveSingleOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable value = null;
			// BindSegmentFrame gives at most one frame, and the promise adds the alternative that
			// DispatchFrameSegment may produce.
			value = BindSegmentFrame(exp, cframe, env, globals);
			return value.interleave(new GenericPromise(
				this, 5, new object[] {exp, saveframe, env, globals}));
		}
		
		public Flowable DispatchFrameSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentDispatch(exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				// MatchOnceKeyword's result is treated as a single frame: the empty stream is
				// failure, and anything else is cast to Frame.
				Flowable rest = MatchOnceKeyword(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
				if (rest == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				cframe = (Frame)rest;
			}
			else
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable EvaluateSegmentDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return EvaluateSingleSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment must hold exactly one element, which then has to be a DotSymbol functor
			// form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return EvaluateFunctorSingle(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null)
				return EvaluateFlatOperands(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateFlatOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first operand is bound by BindFrame and filtered by ApplyNotFilter, and the
			// remaining operands go through the continuation holding exp.cdr. An empty operand
			// list fails.
			if (exp != Compound.nil)
				return ApplyNotFilter(BindFrame(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
					this, 4, new object[] {exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
	}
}
