/*
 * Implements a closure whose closureid picks one of five pattern clauses. apply runs that clause's
 * matcher on the argument list. The matcher yields either the empty stream or a frame, or stream
 * of frames, of bindings. The first frame is then adjoined to the captured environment and the
 * clause's expansion is evaluated. When exp is CallXOperator, every matching frame is expanded
 * through flatmap, with call acting as the continuation that resumes each step by label. Clause 3
 * expands by building a new clause-4 closure over its own environment, so the Params bound there
 * are visible when clause 4 runs.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	public class IndexedFlowSource:ClosureAtom
	{
		/// <summary>
		/// Continuation entry used by GenericInternalFunction: label selects the step, and state
		/// holds the values captured when the step was scheduled, in the order of the object arrays
		/// built below (for example, label 1 expects {cdr, env, globals}).
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			// The expression equals label, so a label outside 0 to 6 matches no case and returns
			// null.
			switch (label + 7 - 7)
			{
				case 0:
					// Filter step for MatchResultFilter: arg is one IsNumber result; any value
					// other than FALSE keeps the candidate frame in state[0], while FALSE drops it
					// by yielding the empty stream.
					if (arg != Globals.FALSE)
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					// Second half of clause 0: arg is a frame with X already bound, and Params is
					// bound on top of it to the remaining list in state[0].
					result = this.MatchPairTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					// Labels 2, 3, 4 and 6 share this shape: arg's head is a match frame, which is
					// adjoined to this closure's captured env, stored in the static
					// InternalFunction.addjoinresult, and passed to the clause's expansion.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = this.ExpandSymbolBinding(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = this.ExpandNilPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = this.ExpandEmptyList(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 5:
					// Second half of clause 3: continues from the frame that bound Elements and
					// binds Params to the list tail.
					result = this.MatchListBody((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = this.ExpandConsPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which clause apply runs; set only by the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// globals is not stored; each apply and call receives its own globals.
		/// </summary>
		public IndexedFlowSource(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Returns the expansion of the first match, the expansions of all matches when exp is
		/// CallXOperator, or a fallback when the clause does not match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable sequence_param = null;
			Flowable result = null;
			switch (closureid)
			{
				case 4:
					{
                        // Clause 4 expands only the head frame whatever exp is, since it has no
                        // CallXOperator branch.
                        sequence_param = this.MatchSingleton((Compound) args, env, globals);
                        if (sequence_param != KStream.theEmptyStream)
                        {
							result = this.ExpandAppendPattern(env.adjoin((Frame) sequence_param.getHead()), globals);
						}
						break;
					}
				case 3:
					{
						sequence_param = this.MatchListHead((Compound) args, env, globals);
						if (sequence_param != KStream.theEmptyStream)
						{
							// Without CallXOperator only the head frame is used, so any further
							// matches are ignored.
							if (exp != SymbolCatalog.CallXOperator)
							{
								result = this.ExpandConsPattern(env.adjoin((Frame) sequence_param.getHead()), globals);
							}
							else
							{
								// Label 6 in call repeats ExpandConsPattern for every frame of the
								// stream.
								object[] temp_state_3 = new object[]{globals};
								result = sequence_param.flatmap(new GenericInternalFunction(
                                    this, 6, temp_state_3));
							}
                        }
                        break;
					}
				case 2:
					{
						sequence_param = this.MatchFalseLiteral((Compound) args, env, globals);
						if (sequence_param != KStream.theEmptyStream)
						{
							if (exp != SymbolCatalog.CallXOperator)
							{
								result = this.ExpandEmptyList(env.adjoin((Frame) sequence_param.getHead()), globals);
							}
							else
							{
								object[] temp_state_2 = new object[]{globals};
								result = sequence_param.flatmap(new GenericInternalFunction(
                                    this, 4, temp_state_2));
							}
                        }
                        break;
					}
				case 1:
					{
						sequence_param = this.MatchTrueLiteral((Compound) args, env, globals);
						if (sequence_param != KStream.theEmptyStream)
						{
							if (exp != SymbolCatalog.CallXOperator)
							{
								result = this.ExpandNilPattern(env.adjoin((Frame) sequence_param.getHead()), globals);
							}
							else
							{
								object[] temp_state_1 = new object[]{globals};
								result = sequence_param.flatmap(new GenericInternalFunction(
                                    this, 3, temp_state_1));
							}
                        }
                        break;
					}
				case 0:
					{
						sequence_param = this.MatchPairHead((Compound) args, env, globals);
						if (sequence_param != KStream.theEmptyStream)
						{
							if (exp != SymbolCatalog.CallXOperator)
							{
								result = this.ExpandSymbolBinding(env.adjoin((Frame) sequence_param.getHead()), globals);
							}
							else
							{
								object[] temp_state_7 = new object[]{globals};
								result = sequence_param.flatmap(new GenericInternalFunction(
                                    this, 2, temp_state_7));
							}
                        }
					break;
					}
			}
			// Fallback when the selected clause did not match: a CallXOperator request gets no
			// results, a SymbolAtom exp is returned unchanged, and anything else throws, naming
			// exp or a fixed message when exp is null.
			if (sequence_param == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new UnknownErrorException(
                            exp == null?"Out of the language":
                            exp + "");
					}
				}
            }
            return result;
		}

	    /// <summary>
	    /// Clause 3 matcher: the first argument must be a SegmentAtom whose elements become
	    /// Elements, and label 5 then binds the rest of the arguments to Params; an empty list
	    /// matches nothing.
	    /// </summary>
	    public Flowable MatchListHead(Compound exp, Environment env, Globals globals)
	    {
	        Frame cframe = PairFrame.nil;
	        if (exp != Compound.nil)
	        {
	            Flowable matchresult = MatchElement(exp.car, cframe, env,
	                globals);
	            object[] temp_state_5 = new object[]{exp.cdr, env, globals};
	            return matchresult.flatmap(new GenericInternalFunction(
                    this, 5, temp_state_5));
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }

	    /// <summary>
	    /// Non-segment elements never match, so clause 3 only accepts lists whose first item is a
	    /// segment.
	    /// </summary>
	    public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
	    {
	        if (exp is SegmentAtom)
	        {
	            SegmentAtom sexp = (SegmentAtom) exp;
	            return MatchSegmentElements(sexp.segmentValue(), cframe, env, globals);
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }

	    /// <summary>
	    /// iseg, env and globals are not used; the returned frame itself serves as the
	    /// single-result match.
	    /// </summary>
	    public Flowable BindSegmentElements(Compound exp, Compound iseg, Frame cframe,
	        Environment env, Globals globals)
	    {
	        cframe = cframe.addBinding(new Binding(SymbolCatalog.Elements,
	            new SegmentAtom(exp, Compound.nil)));
	        return cframe;
	    }

	    /// <summary>
	    /// Binds the whole given list to Params; only iseg's twin exp is read.
	    /// </summary>
	    public Flowable BindWholeList(Compound exp, Compound iseg, Frame cframe,
	        Environment env, Globals globals)
	    {
	        cframe = cframe.addBinding(new Binding(SymbolCatalog.Params,
	            new SegmentAtom(exp, Compound.nil)));
	        return cframe;
	    }

	    public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env,
	        Globals globals)
	    {
	        return BindSegmentElements(exp, exp, cframe, env, globals);
	    }

	    public Flowable MatchListBody(Compound exp, Frame cframe, Environment env,
	        Globals globals)
	    {
	        return BindWholeList(exp, exp, cframe, env, globals);
	    }

	    /// <summary>
	    /// Clause 4 expansion: applies the value bound to ArrowSymbol to an argument list built
	    /// from X consed onto Params combined through appendFunc; Params comes from the environment
	    /// clause 3 captured when it created this closure.
	    /// </summary>
	    public Flowable ExpandAppendPattern(Environment env, Globals globals)
	    {
	        return env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(
	            env.lookupVariable(SymbolCatalog.X).cross(Compound.consFunc,
	                env.lookupVariable(SymbolCatalog.Params).cross(
	                    Compound.appendFunc, Compound.nil)), null, globals);
	    }

	    public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe,
	        Environment env, Globals globals)
	    {
	        cframe = cframe.addBinding(new Binding(SymbolCatalog.Params,
	            new SegmentAtom(exp, Compound.nil)));
	        return cframe;
	    }

	    /// <summary>
	    /// Clause 4 matcher: a list of exactly one element binds X to it; for example (a) gives X =
	    /// a, while () or (a b) give the empty stream.
	    /// </summary>
	    public Flowable MatchSingleton(Compound exp, Environment env, Globals globals)
	    {
	        Frame cframe = PairFrame.nil;
	        if (exp != Compound.nil && exp.cdr == Compound.nil)
	        {
	            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
	            return cframe;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }

	    /// <summary>
	    /// Clause 3 expansion: applies MapSegment to a fresh clause-4 closure and the Elements
	    /// segment, so clause 4 runs with this env, including its Params, still in scope.
	    /// </summary>
	    public Flowable ExpandConsPattern(Environment env, Globals globals)
	    {
	        return env.lookupVariable(SymbolCatalog.MapSegment).apply(
	            new IndexedFlowSource(4, env, globals).cross(Compound.consFunc, env
	                .lookupVariable(SymbolCatalog.Elements).cross(Compound.consFunc,
	                    Compound.nil)), null, globals);
	    }

	    /// <summary>
	    /// Clause 2 matcher: the first argument must be equalp to FALSE, and the remaining
	    /// arguments are bound to Params; for example (FALSE 1 2) binds Params to the segment of (1
	    /// 2).
	    /// </summary>
	    public Flowable MatchFalseLiteral(Compound exp, Environment env, Globals globals)
	    {
	        Frame cframe = PairFrame.nil;
	        if (exp != Compound.nil && exp.car.equalp(Globals.FALSE))
	        {
	            exp = exp.cdr;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	        return BindRestSegment(exp, exp, cframe, env, globals);
	    }

	    /// <summary>
	    /// Clause 2 expansion calls FalseValue with no arguments; the Params binding is not read
	    /// here.
	    /// </summary>
	    public Flowable ExpandEmptyList(Environment env, Globals globals)
	    {
	        return env.lookupVariable(SymbolCatalog.FalseValue).apply(Compound.nil, null,
	            globals);
	    }

	    /// <summary>
	    /// Clause 1 matcher, the mirror of MatchFalseLiteral for TRUE, binding the remaining
	    /// arguments to Params.
	    /// </summary>
	    public Flowable MatchTrueLiteral(Compound exp, Environment env, Globals globals)
	    {
	        Frame cframe = PairFrame.nil;
	        if (exp != Compound.nil && exp.car.equalp(Globals.TRUE))
	        {
	            exp = exp.cdr;
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	        return BindTrueSegment(exp, exp, cframe, env, globals);
	    }

	    public Flowable BindTrueSegment(Compound exp, Compound iseg, Frame cframe,
	        Environment env, Globals globals)
	    {
	        cframe = cframe.addBinding(new Binding(SymbolCatalog.Params,
	            new SegmentAtom(exp, Compound.nil)));
	        return cframe;
	    }

	    /// <summary>
	    /// Clause 1 expansion calls TrueValue with no arguments.
	    /// </summary>
	    public Flowable ExpandNilPattern(Environment env, Globals globals)
	    {
	        return env.lookupVariable(SymbolCatalog.TrueValue).apply(Compound.nil, null,
	            globals);
	    }

	    /// <summary>
	    /// Clause 0 matcher: binds X to the first argument, keeps only frames where IsNumber holds
	    /// for X, then label 1 binds the rest of the list to Params.
	    /// </summary>
	    public Flowable MatchPairHead(Compound exp, Environment env, Globals globals)
	    {
	        Frame cframe = PairFrame.nil;
	        if (exp != Compound.nil)
	        {
	            Flowable matchresult = BindSingleExpression(exp.car, cframe, env,
	                globals);
	            matchresult = MatchResultFilter(matchresult, env, globals);
	            object[] temp_state_8 = new object[]{exp.cdr, env, globals};
	            return matchresult.flatmap(new GenericInternalFunction(
                    this, 1, temp_state_8));
	        }
	        else
	        {
	            return KStream.theEmptyStream;
	        }
	    }

	    public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env,
	        Globals globals)
	    {
	        return BindPairSegment(exp, exp, cframe, env, globals);
	    }

	    public Flowable BindPairSegment(Compound exp, Compound iseg, Frame cframe,
	        Environment env, Globals globals)
	    {
	        cframe = cframe.addBinding(new Binding(SymbolCatalog.Params,
	            new SegmentAtom(exp, Compound.nil)));
	        return cframe;
	    }

	    /// <summary>
	    /// Runs the IsNumber test in a frame-extended env. A single result decides at once (FALSE
	    /// rejects, anything else keeps matchresult), while a stream of results is filtered element
	    /// by element through label 0, so the frame can be yielded once per non-FALSE result.
	    /// </summary>
	    public Flowable MatchResultFilter(Flowable matchresult, Environment env,
	        Globals globals)
	    {
	        if (matchresult == KStream.theEmptyStream)
	        {
	            return KStream.theEmptyStream;
	        }
	        Flowable result = null;
	        // The cast relies on a non-empty matchresult being the frame returned by
	        // BindSingleExpression.
	        result = ExpandListResult(env.adjoin((Frame) matchresult), globals);
	        if (result == KStream.theEmptyStream)
	        {
	            result = KStream.theEmptyStream;
	        }
            else
            {
                if (result.isSingletonStream())
                {
                    if (result != Globals.FALSE)
                    {
                        result = matchresult;
                    }
                    else
                    {
                        result = KStream.theEmptyStream;
                    }
                }
                else
                {
                    object[] temp_state_21 = new object[]{matchresult};
                    result = result.flatmap(new GenericInternalFunction(
                        this, 0, temp_state_21));
                }
            }
	        return result;
	    }

	    public Flowable BindSingleExpression(Sexp exp, Frame cframe, Environment env,
	        Globals globals)
	    {
	        cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
	        return cframe;
	    }

	    /// <summary>
	    /// Builds the one-element list holding X's value and applies the value bound to IsNumber to
	    /// it.
	    /// </summary>
	    public Flowable ExpandListResult(Environment env, Globals globals)
	    {
	        return env.lookupVariable(SymbolCatalog.IsNumber).apply(
	            env.lookupVariable(SymbolCatalog.X).cross(Compound.consFunc,
	                Compound.nil), null, globals);
	    }

	    /// <summary>
	    /// Clause 0 expansion returns X's value itself, so a first argument that passed the
	    /// IsNumber test is the result.
	    /// </summary>
	    public Flowable ExpandSymbolBinding(Environment env, Globals globals)
	    {
	        return env.lookupVariable(SymbolCatalog.X);
	    }
	}
}
