/*
 * Matches rule arguments against patterns and yields the resulting binding frames as lazy streams,
 * where an empty stream means no match and a frame is itself a single result. Matching works down
 * a list: the head is tested against keyword patterns, the tail against a segment that grows one
 * cell at a time, and each single-element candidate is bound and then filtered by constraint
 * checks run in an environment extended with the candidate frame. Remaining alternatives are left
 * to GenericPromise and GenericInternalFunction objects indexed back into this class, and are
 * combined through interleave and flatmap. Further methods build one-binding argument frames and
 * apply looked-up functions to them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;
	public partial class RuleClosure:ClosureAtom
	{
		public Flowable EvaluateCompound2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty expression produces no solutions; otherwise every frame from matching the
			// head is passed on with the tail, env and globals for matching the rest.
			if (exp != Compound.nil)
				return MatchHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSequence(exp, exp, cframe, env, globals);
		}

		public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// aframe keeps the frame from before the segment binding, so the deferred alternative
			// starts again from the caller's bindings.
			Frame aframe = cframe;
			Flowable rest = null;
			SegmentAtom newseg = new SegmentAtom(iseg, exp);
			// The segment is bound before the loop, and setEnd below changes that same segment
			// object as the scan moves forward.
			cframe = cframe.addBinding(new Binding(SymbolNames.RefContentOpt, newseg));
			// Each failed attempt moves exp one cell along and stretches the segment to match. For
			// example, with (a b) the first test sees two elements and fails, then (b) is tried
			// with the segment covering a.
			while (exp != Compound.nil)
				if (KStream.theEmptyStream != (rest = MatchSingleElement(exp, cframe, env, globals)))
					return rest.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, aframe, env, globals }));
				else
				{
					exp = exp.cdr;
					newseg.setEnd(exp);
				}
			// The loop only exits once exp is nil, so this call yields the empty stream.
			return MatchSingleElement(exp, cframe, env, globals);
		}

		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a list of exactly one element can match; the empty list and longer lists give
			// no solutions.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return CheckMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable mastertest = null;
			// Any stream other than the empty one is cast to a Frame here, since a non-empty match
			// result is the frame itself.
			if (matchresult != KStream.theEmptyStream)
			{
				mastertest = ApplyConstraints(env.adjoin((Frame)matchresult), globals);
				if (mastertest == KStream.theEmptyStream)
					mastertest = KStream.theEmptyStream;
				else
				{
					// A single result acts as a boolean, so any value except Globals.FALSE accepts
					// the frame unchanged. A result with several values is instead handled per
					// value, with the frame passed along.
					if (mastertest.isSingletonStream())
						if (mastertest != Globals.FALSE)
							mastertest = matchresult;
						else
							mastertest = KStream.theEmptyStream;
					else
						mastertest = mastertest.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
				}
				return mastertest;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable ApplyConstraints(Environment env, Globals globals)
		{
			// EqualCheck is applied to the two-element argument list built from the values of
			// MtLastMapStatus and NotMap, and the result goes to a two-way branch.
			return env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.MtLastMapStatus).cross(Compound.consFunc, env.lookupVariable(SymbolNames.NotMap).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2172, 2171, this, env, globals));
		}

		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.TheMethodName, exp));
			// The extended frame is returned directly as a one-solution stream.
			return cframe;
		}

		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame aframe = cframe;
			Flowable rest = null;
			rest = MatchKeyword(exp, cframe, env, globals);
			return rest.interleave(new GenericPromise(this, 0, new object[] { exp, aframe, env, globals }));
		}

		public Flowable MatchTypedKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds, returning the frame unchanged, when exp is DollarId itself or a typed
			// expression wrapping DollarId.
			if (!exp.equalp(SymbolNames.DollarId))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(SymbolNames.DollarId)))
					return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SymbolNames.DollarDot))
				if (!(exp.typedExpressionp() && exp.getExpression().equalp(SymbolNames.DollarDot)))
					return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable ForceAndApplyRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolNames.Temp, env.lookupVariable(SymbolNames.MtMap).apply(env.lookupVariable(SymbolNames.Self).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.Temp).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2166, 2165, this, env, globals));
		}

		public Flowable WrapSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Like the other wrappers, this binds the single argument into a new frame and rejects
			// any other argument count.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Param, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable ApplyWrapped(Environment env, Globals globals)
		{

			// Param has to be visible in env, as it is in the frame built by WrapSingleArgument.
			return env.lookupVariable(SymbolNames.HandleToType).apply(env.lookupVariable(SymbolNames.Param).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		public Flowable WrapArgumentBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.SymbolX, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable GetTerminalStream(Environment env, Globals globals)
		{
			// The integer constant is returned as a one-value result.
			return SexpConstants.IntegerZero;
		}

		public Flowable ExecuteSubcall(Environment env, Globals globals)
		{
			// The list holding GetExpType is passed with the value of MethodRef, and the function
			// that comes back is applied to no arguments.
			return MUtils.theexecuting(new Compound(SymbolNames.GetExpType, Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply(Compound.nil, null, globals);
		}

		public Flowable ApplyIfRule(Environment env, Globals globals)
		{
			// Tests TypeName with NullCheck and passes the result to a two-way branch.
			return env.lookupVariable(SymbolNames.NullCheck).apply(env.lookupVariable(SymbolNames.TypeName).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2158, 2157, this, env, globals));
		}
	}
}
