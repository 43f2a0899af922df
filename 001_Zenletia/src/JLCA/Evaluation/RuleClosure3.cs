/*
 * Implements four rule closures, selected by the id given at construction. Each closure matches
 * its argument list against a fixed pattern, binds the parts into a frame, adjoins that frame to
 * the captured environment and builds a replacement expression from functions looked up there.
 * Matching runs through one method per pattern level, and each level returns either the extended
 * frame or KStream.theEmptyStream on mismatch. Steps over solution streams are deferred through
 * GenericInternalFunction objects whose labels route back into call. Closure 1 creates closure 2
 * over its own adjoined environment, so closure 2 sees the CompleteName bound by closure 1.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Evaluation
{
	public class RuleClosure3:ClosureAtom
	{
		
		/// <summary>
		/// Selects which of the four rule bodies apply runs (0 to 3) and stays fixed for the life
		/// of the object.
		/// </summary>
		private int closureid = 0;
		
		public RuleClosure3(int cid,Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Closure 3 match: exactly three arguments are required, the first bound to CompleteName,
		/// the second to Exp, and the third handed to ExpandFunctorWithCheck. For example, (a b c)
		/// binds a and b and then checks c, while (a b) or (a b c d) yield the empty stream.
		/// </summary>
		public Flowable EvaluatePairArguments(Compound exp,Environment env, Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			if (!(exp.Equals(Compound.nil)))
			{
				initialFrame = initialFrame.addBinding(new Binding(Symbols.CompleteName, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (!(exp.Equals(Compound.nil)))
			{
				initialFrame = initialFrame.addBinding(new Binding(Symbols.Exp, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (!(exp.Equals(Compound.nil)))
			{
				if ((exp.cdr.Equals(Compound.nil)))
					return ExpandFunctorWithCheck(exp.car, initialFrame, env, globals);
				else
					return KStream.theEmptyStream;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ExpandFunctorWithCheck(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp lacks the NewOperator form;
			// otherwise the cdr of its result, the operand list, is matched next.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NewOperator);
			if (!(exp is null))
				return ExpandSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The NewOperator form must carry exactly one operand, which must itself be a CallOperator
		/// form.
		/// </summary>
		public Flowable ExpandSingleArgument(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			if ((!(exp.Equals(Compound.nil))))
			{
				if ((exp.cdr.Equals(Compound.nil)))
					return ExpandFunctorTail(exp.car, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpandFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallOperator);
			if (!(exp is null))
				return ExpandSegmentFrame(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpandSegmentFrame(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			return BuildSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Content to every operand after CallOperator as a segment running to the end of the
		/// list, so an empty operand list still matches; iseg is not read. The extended frame is
		/// returned directly as the result, and callers read it back with getHead().
		/// </summary>
		public Flowable BuildSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return ((cframe.addBinding(new Binding(Symbols.Content, new SegmentAtom(exp, Compound.nil)))));
		}
		
		public Flowable ResolveJoinedBindings(Environment env, Globals globals)
		{
			// Rebuilds the expression: the list (CompleteName Exp (CallOperator ...Content)), with
			// Content spliced in by appendFunc, is passed to ApplySupportClassToStack, and that
			// result becomes the single operand of NewOperator. All of these variables must
			// already be bound through the adjoined environment.
			return (env.lookupVariable(Symbols.NewOperator)).apply((env.lookupVariable(Symbols.ApplySupportClassToStack)).apply((env.lookupVariable(Symbols.CompleteName)).cross(Compound.consFunc,(env.lookupVariable(Symbols.Exp)).cross(Compound.consFunc,(env.lookupVariable(Symbols.CallOperator)).apply((env.lookupVariable(Symbols.Content)).cross(Compound.appendFunc, Compound.nil),null, globals).cross(Compound.consFunc, Compound.nil))),null, globals).cross(Compound.consFunc, Compound.nil),null, globals);
		}
		
		/// <summary>
		/// Closure 1 match: the first argument binds CompleteName and the second must be a
		/// CallToken form. For each resulting frame, label 6 continues with the remaining
		/// arguments, which EvaluateSingleClause requires to be exactly one.
		/// </summary>
		public Flowable EvaluateFirstBinding(Compound exp,Environment env, Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			if (!(exp.Equals(Compound.nil)))
			{
				initialFrame = initialFrame.addBinding(new Binding(Symbols.CompleteName, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (!(exp.Equals(Compound.nil)))
			{
				Flowable exprs = ExpandTailFunctor(exp.car, initialFrame, env, globals);
				return exprs.flatmap(new GenericInternalFunction(this, 6,new object[] {exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSingleClause(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if ((!(exp.Equals(Compound.nil))))
			{
				if ((exp.cdr.Equals(Compound.nil)))
				{
					Flowable flres = ExpandSegmentSource(exp.car, cframe, env, globals);
					// Each frame that matched the CallOperator/ParamOperator form is filtered by
					// label 5, which keeps it only when both parameter segments have equal length.
					return flres.flatmap(new GenericInternalFunction(this, 5,new object[] {env, globals}));
				}
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ResolveSegmentBindings(Environment env,Globals globals)
		{
			// Evaluates IsEqual on the SegmentLength of ResultantParams and of OriginalParams, and
			// a FALSE result rejects the frame. For example, original (x y) against resultant (p)
			// compares 2 with 1 and fails.
			return (env.lookupVariable(Symbols.IsEqual)).apply(((env.lookupVariable(Symbols.SegmentLength)).apply((env.lookupVariable(Symbols.ResultantParams)).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc,(env.lookupVariable(Symbols.SegmentLength)).apply((env.lookupVariable(Symbols.OriginalParams)).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, Compound.nil))),null, globals);
		}
		
		public Flowable ExpandSegmentSource(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			return ExpandSegmentFunctor(exp, cframe, env, globals);
		}
		
		public Flowable ExpandSegmentFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallOperator);
			if (!(exp is null))
				return BindSecondArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindSecondArgument(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if ((!(exp.Equals(Compound.nil))))
			{
				// The first operand of the CallOperator form is the method reference; exactly one
				// more operand must follow, in ParamOperator form.
				cframe = cframe.addBinding(new Binding(Symbols.ResultantMethodRef, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((!(exp.Equals(Compound.nil))))
			{
				if ((exp.cdr.Equals(Compound.nil)))
					return ExpandParamFunctor(exp.car, cframe, env, globals);
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpandParamFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParamOperator);
			if (!(exp is null))
				return BindSingleExpression(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindSingleExpression(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			return BindSegmentExpression(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentExpression(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds ResultantParams to all operands of the ParamOperator form, so an empty
			// parameter list binds an empty segment rather than failing.
			return ((cframe.addBinding(new Binding(Symbols.ResultantParams, new SegmentAtom(exp, Compound.nil)))));
		}
		
		public Flowable ResolveAppliedRules(Environment env, Globals globals)
		{
			// Builds (CallOperator ResultantMethodRef (ParamOperator ...)), whose parameters come
			// from MapSegment running a new closure 2, which accepts exactly two arguments, over
			// OriginalParams and ResultantParams, spliced by appendFunc. Closure 2 captures this
			// adjoined environment, which is how it later reads CompleteName.
			return (env.lookupVariable(Symbols.CallOperator)).apply((env.lookupVariable(Symbols.ResultantMethodRef)).cross(Compound.consFunc,(env.lookupVariable(Symbols.ParamOperator)).apply((env.lookupVariable(Symbols.MapSegment)).apply(new RuleClosure3(2,env, globals).cross(Compound.consFunc,(env.lookupVariable(Symbols.OriginalParams)).cross(Compound.consFunc,(env.lookupVariable(Symbols.ResultantParams)).cross(Compound.consFunc, Compound.nil))),null, globals).cross(Compound.appendFunc, Compound.nil),null, globals).cross(Compound.consFunc, Compound.nil)),null, globals);
		}
		
		/// <summary>
		/// Binds OriginalMethodRef to the first operand of the CallToken form and OriginalParams to
		/// all operands after it; only an empty operand list fails.
		/// </summary>
		public Flowable BindTailArgument(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if ((!(exp.Equals(Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(Symbols.OriginalMethodRef, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return ((cframe.addBinding(new Binding(Symbols.OriginalParams, new SegmentAtom(exp, Compound.nil)))));
		}
		
		public Flowable ExpandTailFunctor(Sexp exp,Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CallToken);
			if (!(exp is null))
				return BindTailArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 2 match: only exactly two arguments are accepted, bound to OriParam and
		/// ResParam.
		/// </summary>
		public Flowable CollectTwoArgFrame(Compound exp,Environment env,Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				initialFrame = initialFrame.addBinding(new Binding(Symbols.OriParam, exp.car));
				exp = exp.cdr;
				initialFrame = initialFrame.addBinding(new Binding(Symbols.ResParam, exp.car));
				exp = exp.cdr;
				return  initialFrame;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ResolveAdjoinedQuery(Environment env, Globals globals)
		{
			return EvaluateQueryRule(env, globals);
		}
		
		public Flowable EvaluateQueryRule(Environment env, Globals globals)
		{
			// Applies FetchType to the original parameter and keeps only the head of the result as
			// the value to match.
			Sexp ls = ((env.lookupVariable(Symbols.FetchType)).apply((env.lookupVariable(Symbols.OriParam)).cross(Compound.consFunc,Compound.nil), null, globals)).getHead();
			Flowable mark = null;
			Frame arg = PairFrame.nil;
			// A value matching (IdToken JavaStackType) yields the empty frame. Label 3 then keeps
			// that frame only when CompleteName equals one of the print method constants, and a
			// surviving frame leads to the support-class call below.
			Flowable res = ExpandQueryPattern(ls, arg, env, globals);
			if (((mark = res.flatmap(new GenericInternalFunction(this, 3,new object[] {env, globals}))) != KStream.theEmptyStream))
				return ForceQuerySolutions(env.adjoin((Frame) mark.getHead()), globals);
			else
                if (((mark = ReturnFrame(ls, PairFrame.nil, env, globals)) != KStream.theEmptyStream))
				{
					// Fallback: the resultant parameter is returned as it stands, without the
					// support-class wrapping; FALSE results only when the fallback frame is the
					// empty stream.
					env = env.adjoin((Frame) mark.getHead());
					return env.lookupVariable(Symbols.ResParam);
				}
				else
					return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the given frame unchanged; expr is not read.
		/// </summary>
		public Flowable ReturnFrame(Sexp expr,Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// AddSupport is applied to SuppStackstring and all its solutions are forced before the
		/// result is built, so that step completes first rather than staying a lazy stream.
		/// </summary>
		public Flowable ForceQuerySolutions(Environment env,Globals globals)
		{
			(env.lookupVariable(Symbols.AddSupport)).apply((env.lookupVariable(Symbols.SuppStackstring)).cross(Compound.consFunc, Compound.nil),null, globals).forceAllSolutions();
			// The result is (CallOperator (DotOperator (IdOperator SupportClassName)
			// StackStringName) (ParamOperator ResParam)), a call that wraps the resultant
			// parameter.
			return (env.lookupVariable(Symbols.CallOperator)).apply(((env.lookupVariable(Symbols.DotOperator)).apply((env.lookupVariable(Symbols.IdOperator)).apply((TranslationConstants.SupportClassName).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc,(TranslationConstants.StackStringName).cross(Compound.consFunc, Compound.nil)),null, globals)).cross(Compound.consFunc,(env.lookupVariable(Symbols.ParamOperator)).apply((env.lookupVariable(Symbols.ResParam)).cross(Compound.consFunc, Compound.nil),null, globals).cross(Compound.consFunc, Compound.nil)),null, globals);
		}
		
		public Flowable EvaluateConditionRule(Environment env,Globals globals)
		{
			// Tests whether CompleteName equals PrintStreamPrintlnMethod. Label 1 accepts any
			// non-FALSE result and otherwise retries with PrintStreamPrintMethod, so either method
			// name qualifies.
			return (env.lookupVariable(Symbols.StringEquals)).apply((env.lookupVariable(Symbols.CompleteName)).cross(Compound.consFunc, (TranslationConstants.PrintStreamPrintlnMethod).cross(Compound.consFunc, Compound.nil)),null, globals).flatmap(new GenericInternalFunction(this, 1,new object[] {env, globals}));
		}
		
		public Flowable ExpandQueryPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandFunctorCondition(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A symbolic condition cannot be decided here and throws, while any non-FALSE constant
		/// passes through as the result.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg,Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else
				if (!(arg.Equals(Globals.FALSE)))
					return arg;
				else
				{
					return (env.lookupVariable(Symbols.StringEquals)).apply(((env.lookupVariable(Symbols.CompleteName)).cross(Compound.consFunc, (TranslationConstants.PrintStreamPrintMethod).cross(Compound.consFunc, Compound.nil))),null, globals).flatmap(new GenericInternalFunction(this, 0,new object[] {env, globals}));
				}
		}
		
		/// <summary>
		/// Final check after both name comparisons: FALSE stays FALSE, and the caller then drops
		/// the frame.
		/// </summary>
		public Flowable ReduceFalseCondition(Sexp arg,Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else
				if (!(arg.Equals(Globals.FALSE)))
					return arg;
				else
					return Globals.FALSE;
		}
		
		public Flowable ExpandFunctorCondition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdToken);
			if (!(exp is null))
				return MatchEqualityPattern(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only an IdToken form with exactly one operand that is equalp to JavaStackType,
		/// returning the frame without new bindings.
		/// </summary>
		public Flowable MatchEqualityPattern(Compound exp,Frame cframe, Environment env, Globals globals)
		{
			if ((!(exp.Equals(Compound.nil))))
			{
				if (((exp.cdr.Equals(Compound.nil))) && (exp.car.equalp(TranslationConstants.JavaStackType)))
					return  cframe;
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure 0 match: exactly three arguments are bound to CompleteName, Exp and Map, and the
		/// rule then returns the Map binding as its result.
		/// </summary>
		public Flowable CollectThreeArgFrame(Compound exp,Environment env,Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			if (exp.Length() == 3)
			{
				initialFrame = initialFrame.addBinding(new Binding(Symbols.CompleteName, exp.car));
				exp = exp.cdr;
				initialFrame = initialFrame.addBinding(new Binding(Symbols.Exp, exp.car));
				exp = exp.cdr;
				initialFrame = initialFrame.addBinding(new Binding(Symbols.Map, exp.car));
				exp = exp.cdr;
				return  initialFrame;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ResolveConsequentBinding(Environment env,Globals globals)
		{
			return  (env.lookupVariable(Symbols.Map));
		}

		
		/// <summary>
		/// Dispatches on closureid. When the caller passes CallXOperator as exp, closures 1 and 3
		/// build a result for every solution frame via labels 7 and 8; otherwise only the first
		/// frame is used. Closures 0 and 2 use only the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable x0 = null;
			
			switch (closureid)
			{
				case 2: 
					x0 = CollectTwoArgFrame(args, env, globals);
					if (x0 != KStream.theEmptyStream)
						res = ResolveAdjoinedQuery(env.adjoin((Frame)x0.getHead()), globals);
					break;
				case 3: 
					x0 = EvaluatePairArguments(args, env, globals);
					if (x0 != KStream.theEmptyStream)
						if (! ReferenceEquals(exp,Symbols.CallXOperator))
							res = ResolveJoinedBindings(env.adjoin((Frame)x0.getHead()), globals);
						else
							res = x0.flatmap(new GenericInternalFunction(this, 8,new object[] {globals}));
					break;
				case 1: 
					x0 = EvaluateFirstBinding(args, env, globals);
					if (x0 != KStream.theEmptyStream)
						if (! ReferenceEquals(exp, Symbols.CallXOperator))
							res = ResolveAppliedRules(env.adjoin((Frame)x0.getHead()), globals);
						else
							res = x0.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
					break;
				case 0: 
					x0 = CollectThreeArgFrame(args, env, globals);
					if (x0 != KStream.theEmptyStream)
						res = ResolveConsequentBinding(env.adjoin((Frame)x0.getHead()), globals);
					break;
			}
			// On mismatch, CallXOperator mode yields no solutions, a symbol passed as exp is
			// returned as the fallback value, and anything else raises an error carrying its text.
			if (x0 == KStream.theEmptyStream)
				if (ReferenceEquals(exp, Symbols.CallXOperator))
					res = KStream.theEmptyStream;
				else
                    if (exp is SymbolAtom)
                        res = exp;
                    else
						throw new UnknownErrorException((exp is null)?"Out of the language": exp.ToString());
			return res;
		}

		/// <summary>
		/// Continuation entry for GenericInternalFunction: label picks the step, and state carries
		/// the values captured at the creation site, in the order they were listed there.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable res = null;
			Flowable stop;
			Flowable flares;

			switch (label)
			{
				case 0: 
					res = ReduceFalseCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 1: 
					res = ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 2: 
					// Keeps the frame stored in state when this condition solution is not FALSE.
					if (!(arg.Equals(Globals.FALSE)))
						res = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 3: 
					stop = null;
					stop = EvaluateConditionRule(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					if (stop == KStream.theEmptyStream)
						res = KStream.theEmptyStream;
					else
					{
						// A singleton stream is compared directly with FALSE. A longer stream is
						// filtered solution by solution through label 2, so the frame survives
						// once for each non-FALSE answer.
						if (stop.isSingletonStream())
						{
							if (!(stop.Equals(Globals.FALSE)))
								return  arg;
							else
								return KStream.theEmptyStream;
						}
						else
							res = stop.flatmap(new GenericInternalFunction(this, 2,new object[] {arg}));
					}
					break;
				case 4: 
					if (!(arg.Equals(Globals.FALSE)))
						res = (Flowable)state[0];
					else
						return KStream.theEmptyStream;
					break;
				case 5: 
					flares = null;
					flares = ResolveSegmentBindings(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
					if (flares == KStream.theEmptyStream)
						res = KStream.theEmptyStream;
					else
					{
						// Same handling as label 3, with label 4 filtering each solution of the
						// length comparison.
						if (flares.isSingletonStream())
						{
							if (!(flares.Equals(Globals.FALSE)))
								return  arg;
							else
								return KStream.theEmptyStream;
						}
						else
							res = flares.flatmap(new GenericInternalFunction(this, 4,new object[] {arg}));
					}
					break;
				case 6: 
					// state[0] holds the arguments after the second, which must form a single
					// CallOperator clause.
					res = EvaluateSingleClause(((Compound)state[0]), (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7: 
					// The adjoined environment, built on this closure's captured env, is stored in
					// the static InternalFunction.addjoinresult before use, so any other code
					// reading that field sees it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					res = ResolveAppliedRules(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 8: 
					// Same as label 7, but builds the closure 3 result from the adjoined frame.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					res = ResolveJoinedBindings(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return res;
		}
	}
}
