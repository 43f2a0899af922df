/*
 * Matches s-expression patterns and returns either a Frame, which stands for one successful match,
 * or KStream.theEmptyStream for failure, so a frame can be used as a one-solution stream. Keyword
 * matchers accept only a one-element list whose element equals a given literal atom. Functor
 * matchers use WfeHelper.wfeFunctorCheckExpression to test the head symbol, then hand the argument
 * list to body matchers. Filters bind IdSymbol in a frame, evaluate a goal in the environment
 * adjoined with that frame, and keep the frame unless the goal yields Globals.FALSE. Results with
 * several solutions continue through flatmap or interleave with numbered GenericInternalFunction
 * or GenericPromise callbacks on this object.
 */
namespace Zenletia.ExpressionRules
{
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.evaluator.environments;
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.matcher;
	using Kablok.Runtime.utils;
	public partial class CompiledClosureBody:ClosureAtom
	{
		/// <summary>
		/// Succeeds only on a one-element list equal to VerticalText, returning the frame
		/// unchanged: (VerticalText) matches, while () and (VerticalText x) both fail.
		/// </summary>
		public Flowable MatchNotKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(LiteralAtoms.VerticalText)))
				return cframe;
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The input is whatever a matcher returned, either the empty stream or a single frame.
		/// </summary>
		public Flowable ApplyNotFilter(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable atmpCallResult = null;
				// The cast holds because a non-empty matcher result here is a frame; the goal sees
				// that frame's bindings through the adjoined environment.
				atmpCallResult = EvaluateNegatedGoal(env.adjoin((Frame)matchresult), globals);
				if(atmpCallResult == KStream.theEmptyStream)
					atmpCallResult = KStream.theEmptyStream;
				else if(atmpCallResult.isSingletonStream())
				{
					// A single value counts as success unless it is Globals.FALSE, and success
					// passes the original frame through.
					if(atmpCallResult != Globals.FALSE)
						atmpCallResult = matchresult;
					else atmpCallResult = KStream.theEmptyStream;
				}
				else
				{
					// With several goal solutions, callback 3 runs on each one and carries the
					// frame so every solution can be tested against it.
					atmpCallResult = atmpCallResult.flatmap(new GenericInternalFunction(this, 3, new object[]{matchresult}));
				}
				return atmpCallResult;
			}
		}
		public Flowable EvaluateNegatedGoal(Environment env, Globals globals)
		{
			// Applies the GetHandle form to the value bound to IdSymbol, builds the two-element
			// list (that result, value of JavaAwtScrollbarHandle), and applies StInheritsP to it.
			return env.lookupVariable(SymbolAtoms.StInheritsP).apply(MUtils.theexecuting(new Compound(SymbolAtoms.GetHandle, Compound.nil), env.lookupVariable(SymbolAtoms.IdSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.JavaAwtScrollbarHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable BindFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// addBinding's result is reassigned and returned, so the caller receives the extended
			// frame.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol,exp));
			return cframe;
		}
		public Flowable MatchOnceKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(LiteralAtoms.One)))
				return cframe;
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The check returns the expression when its head is Epair and null otherwise; the cdr is
		/// the argument list.
		/// </summary>
		public Flowable MatchAssertCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair))!=null)
				return MatchAssertBody(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchAssertBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument must equal ScrollbarClassName, and exactly one argument must
			// follow it, so (ScrollbarClassName x) goes on to evaluate x.
			if(exp != Compound.nil && exp.car.equalp(LiteralAtoms.ScrollbarClassName))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return EvaluateAssertion(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable EvaluateAssertion(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The unextended frame is kept so that the second branch starts from the same bindings
			// as the first.
			Frame originalFrame = cframe;
			Flowable bound = null;
			bound = BindSegmentAtom(exp, cframe, env, globals);
			// interleave merges the direct solutions with those the promise (callback 2) produces
			// lazily, so neither branch can hold back the other.
			return bound.interleave(new GenericPromise(this, 2, new object[]{exp, originalFrame, env, globals}));
		}
		public Flowable ExtendWithSegments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentList(exp, cframe, env, globals);
		}
		public Flowable BindSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom whose value is the one-element list (Zero) succeeds, and then the
			// frame is unchanged.
			if(exp is SegmentAtom)
			{
				Flowable segsolution = MatchIdentityKeyword(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
				if(segsolution == KStream.theEmptyStream)
					return KStream.theEmptyStream;
				// This cast is valid because MatchIdentityKeyword returns either the empty stream
				// or a frame.
				cframe = (Frame) segsolution;
			}
			else return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchSegmentList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return MatchSingleSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one element is allowed, and it goes to MatchRuleCall.
		/// </summary>
		public Flowable MatchSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchRuleCall(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchRuleCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The head must be DotSymbol; the remaining elements are conjoined.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol))!=null)
				return ConjoinRest(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable ConjoinRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first element is bound to IdSymbol and filtered, and callback 1 receives the
			// rest of the list and env for each surviving frame. An empty list fails rather than
			// succeeding.
			if(exp != Compound.nil)
			{
				return FilterByCondition(AddFrameBinding(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-element rule, this time for HorizontalText.
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(LiteralAtoms.HorizontalText))
				return cframe;
			else return KStream.theEmptyStream;
		}
		public Flowable FilterByCondition(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable atmpCallResult = null;
				// As in ApplyNotFilter, the frame's bindings become visible to the goal through
				// env.adjoin.
				atmpCallResult = EvaluateCondition(env.adjoin((Frame)matchresult), globals);
				if(atmpCallResult == KStream.theEmptyStream)
					atmpCallResult = KStream.theEmptyStream;
				else if(atmpCallResult.isSingletonStream())
				{
					if(atmpCallResult != Globals.FALSE)
						atmpCallResult = matchresult;
					else atmpCallResult = KStream.theEmptyStream;
				}
				else
				{
					// Callback 0 handles a goal that yields several solutions and keeps the frame
					// for each of them.
					atmpCallResult = atmpCallResult.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
				}
				return atmpCallResult;
			}
		}
		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StInheritsP).apply(MUtils.theexecuting(new Compound(SymbolAtoms.GetHandle, Compound.nil), env.lookupVariable(SymbolAtoms.IdSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.JavaAwtScrollbarHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable AddFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol,exp));
			return cframe;
		}
		public Flowable MatchIdentityKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-element rule, this time for Zero.
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(LiteralAtoms.Zero))
				return cframe;
			else return KStream.theEmptyStream;
		}
		public Flowable MatchBoundFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair))!=null)
				return MatchUnaryForm(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchUnaryForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two elements, ScrollbarClassName followed by an empty SegmentAtom;
			// on a match the frame is returned unchanged.
			if(exp.Length()==2)
				if(!exp.car.equalp(LiteralAtoms.ScrollbarClassName))
					return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					if(!(exp.car is SegmentAtom) || !(((SegmentAtom)exp.car).isEmpty()))
						return KStream.theEmptyStream;
					else
					{
						exp = exp.cdr;
						return cframe;
					}
				}
			else return KStream.theEmptyStream;
		}
		public Flowable RunQuery(Environment env, Globals globals)
		{
			// The result is discarded; forceAllSolutions drives the EqualP test on NameSymbol and
			// NameRef through both ifinternalfunction stages eagerly before the next line runs.
			env.lookupVariable(SymbolAtoms.EqualP).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.NameRef).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(554, 553, this, env, globals)).flatmap(new ifinternalfunction(556, 555, this, env, globals)).forceAllSolutions();
			// Applies StAddNewVar to (NameSymbol, r), where r is the result of applying
			// ArraySymbol to (TypeSymbol, Dim).
			return env.lookupVariable(SymbolAtoms.StAddNewVar).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.ArraySymbol).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.Dim).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	}
}
