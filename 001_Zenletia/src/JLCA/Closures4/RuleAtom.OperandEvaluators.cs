/*
 * Matches s-expressions against expected functor symbols and returns a stream of frames. A
 * non-empty result, either the incoming frame or one extended with a binding, means success;
 * KStream.theEmptyStream means failure. Most checks come in pairs: a form-level method verifies
 * the functor with WfeHelper.wfeFunctorCheckExpression and hands the operand list (the cdr) to an
 * operand-level method that checks arity or chains further matches through flatmap with numbered
 * GenericInternalFunction continuations. BindVariableFromEnv and DefineFromEnvironment read an
 * expression from the environment, try a primary match and then a fallback, and return
 * Globals.TRUE or Globals.FALSE. No fields are used; state travels only through the cframe and env
 * arguments.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures4
{

	public partial class RuleAtom : ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element operand list: for (x) it matches x as a form, while () or (x
		/// y) fail with the empty stream.
		/// </summary>
		public Flowable EvalSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvalSingleOperandForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalSingleOperandForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The check yields the expression when its functor is DollarDouble and null otherwise.
			// Reassigning exp lets the cast below use the checked value.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarDouble)) != null)
			{
				return FrameIfOperandsEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfOperandsEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Success here means the functor had no arguments, and the incoming frame itself is
			// returned as the single result.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalTaggedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The same pattern as the DollarDouble check, but for DollarLong forms with no
			// arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarLong)) != null)
			{
				return FrameIfTagsEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfTagsEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
			{
				return EvalSequenceOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalSequenceOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand must match as a DollarInteger form. Each frame it yields goes
				// to continuation 27 together with the remaining operands, so later operands are
				// matched after the earlier ones succeed.
				return EvalLeadingForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 27, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalPairedOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same one-operand guard as EvalSingleOperand, leading to the DollarFloat check.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvalPairedOperandForm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalPairedOperandForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarFloat)) != null)
			{
				return FrameIfPairedEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfPairedEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalLeadingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarInteger)) != null)
			{
				return FrameIfLeadingEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfLeadingEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindVariableFromEnv(Environment env, Globals globals)
		{
			// Builds the list (value of ExpressionType, value of AType) by consing onto nil. It
			// applies the Epair variable's value to that list with a null frame and takes the head
			// of the result as the expression to match.
			Sexp nextElement = (env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.ExpressionType).cross(Compound.consFunc, env.lookupVariable(SymbolNames.AType).cross(Compound.consFunc, Compound.nil)), null, globals)).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Primary match. On success, the first result frame is adjoined to env and TRUE is
			// returned.
			if ((result = InterleaveWithPromise(nextElement, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Globals.TRUE;
			}
			else
			{
				// Fallback match. PassThroughFrame returns the frame it is given, and both
				// remaining branches return FALSE.
				if ((result = PassThroughFrame(nextElement, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) result.getHead());
					return Globals.FALSE;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame pcframe = cframe;
			Flowable retval;
			retval = ParseBinaryFormA(exp, cframe, env, globals);
			// Results from ParseBinaryFormA are interleaved with a GenericPromise (id 26) that
			// holds exp and the original frame, so the two streams of alternatives are merged.
			return retval.interleave(new GenericPromise(this, 26, exp, pcframe, env, globals));
		}
		/// <summary>
		/// Each EvalFrame* method forwards its arguments unchanged to a single evaluator.
		/// </summary>
		public Flowable EvalFrameAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalFunctorOperand(exp, cframe, env, globals);
		}
		public Flowable EvalFrameOption(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalEnvironmentOperand(exp, cframe, env, globals);
		}
		public Flowable EvalFrameChoice(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateFormC(exp, cframe, env, globals);
		}
		public Flowable EvalFrameFallback(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateFormK(exp, cframe, env, globals);
		}
		public Flowable EvalFrameAlternateTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateFormL(exp, cframe, env, globals);
		}
		public Flowable EvalFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
			{
				return EvalFlatMappedPair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalFlatMappedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Two continuation stages run in order. Frames from the first operand pass through
				// function 20, and each of its results then goes to function 21 along with the
				// remaining operands.
				return EvalSingleExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, env, globals)).flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalUnaryTagged(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A one-operand guard; the operand must then be a DollarLong form with no arguments.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvalUnaryOperand(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalUnaryOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarLong)) != null)
			{
				return FrameIfNoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwards directly to DefineFromEnvironment.
		/// </summary>
		public Flowable EvalEnvironmentGoal(Environment env, Globals globals)
		{
			return DefineFromEnvironment(env, globals);
		}
		/// <summary>
		/// Forwards to EvalBindingExpression, which accepts only a DollarLong form with no
		/// arguments.
		/// </summary>
		public Flowable EvalSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalBindingExpression(exp, cframe, env, globals);
		}
		public Flowable DefineFromEnvironment(Environment env, Globals globals)
		{
			// Takes the head of the Expression variable's value as the expression to match.
			Sexp nextElement = (env.lookupVariable(SymbolNames.Expression)).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Same TRUE/FALSE protocol as BindVariableFromEnv: TRUE only when EvalBindingForm
			// succeeds, otherwise FALSE after the pass-through fallback.
			if ((result = EvalBindingForm(nextElement, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				return Globals.TRUE;
			}
			else
			{
				if ((result = PassThroughBindingFrame(nextElement, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) result.getHead());
					return Globals.FALSE;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		public Flowable PassThroughBindingFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable EvalBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The expression must have the DollarTypeChar functor and at least one operand.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarTypeChar)) != null)
			{
				return EvalBindingOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalBindingOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The head operand must be a DollarFloatValue form, and its frames continue into
				// function 18 with the remaining operands.
				return EvalBindingHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfSymbolMatches(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a single operand that is equalp to Markers.ExpectedMarker. For
			// example, (ExpectedMarker) passes, while () or (ExpectedMarker x) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Markers.ExpectedMarker))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalBindingHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A DollarFloatValue form hands its operand list to AddBindingFrame2, the only step in
			// this chain that adds a binding.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarFloatValue)) != null)
			{
				return AddBindingFrame2(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable AddBindingFrame2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Binds StrNumber to the single operand, so the operand list (7) yields a frame
				// with StrNumber bound to 7. The frame returned by addBinding is the one passed
				// on.
				cframe = cframe.addBinding(new Binding(SymbolNames.StrNumber, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalBindingExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarLong)) != null)
			{
				return FrameIfBindingEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable FrameIfBindingEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalEnvironmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same Epair functor check as EvalFunctorOperand, but its operands go to EvaluateFormA
			// and continuation 17.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
			{
				return EvalFlatMapOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalFlatMapOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand is matched by EvaluateFormA, and each resulting frame
				// continues into function 17 with the remaining operands.
				return EvaluateFormA(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvalSingleCarForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A single-operand guard whose one operand is matched by EvaluateFormB; an empty or
			// longer list fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateFormB(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	}
}
