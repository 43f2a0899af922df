/*
 * Matches quoted S-expression patterns made of nested Dot and Id functor forms and returns a
 * stream of frames. The Evaluate…Form methods that check for a Dot functor pass its operand list
 * to their …FormList partner. That partner matches the first operand with the next matcher in the
 * chain. It then flatmaps each resulting frame into a GenericInternalFunction that carries the
 * remaining operands, env and globals. Id-functor matchers end a chain by checking that the sole
 * operand equals a fixed AppletStrings value. An empty stream means no match, so a failure at any
 * depth leaves the whole result empty.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
	
	public partial class ChainAtom : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a Dot-functor expression. The result of wfeFunctorCheckExpression
		/// replaces exp, so the cast below relies on a non-null result being a Compound.
		/// </summary>
		public Flowable EvaluateQuotedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
			{
				// The cdr skips the functor and keeps only the operands: a Dot form with operands
				// (a b) passes (a b).
				return EvaluateQuotedFormList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				// Any other shape, including a bare atom, yields no frames.
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first operand through EvaluateHeadExpression. The remaining operands are not
		/// examined here; they go, with env and globals, to the GenericInternalFunction tagged 106,
		/// which flatmap applies to each frame the head match yields.
		/// </summary>
		public Flowable EvaluateQuotedFormList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty operand list fails rather than matching vacuously.
			if (exp != Compound.nil)
			{
				return EvaluateHeadExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 106, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a list of exactly one element equal to AppletStrings.ServletPackage.
		/// (ServletPackage) succeeds, while () or (ServletPackage x) fails.
		/// </summary>
		public Flowable ReturnFrameIfQuoteTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.ServletPackage)))
			{
				// Returning the incoming frame unchanged counts as one match that adds no
				// bindings.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Ends a chain: expects an Id-functor expression whose sole operand is
		/// AppletStrings.JavaxPackage.
		/// </summary>
		public Flowable EvaluateHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
			{
				return ReturnFrameIfHeadTag(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnFrameIfHeadTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The nil test comes first, so the short-circuit && never reads car or cdr of an empty
			// list.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.JavaxPackage)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Has the same shape as EvaluateQuotedForm, but its first operand must itself be a Dot
		/// form matched by EvaluateLambdaForm.
		/// </summary>
		public Flowable EvaluateDefineForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
			{
				return EvaluateDefineFormList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateDefineFormList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// If EvaluateLambdaForm yields no frames, there is nothing for the continuation
				// tagged 105 to receive, and the result is empty.
				return EvaluateLambdaForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 105, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the same one-element check as the other tag matchers, here against
		/// AppletStrings.RunnableName.
		/// </summary>
		public Flowable ReturnFrameIfDefineTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.RunnableName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Nested Dot layer whose first operand must be an Id form naming
		/// AppletStrings.JavaPackage, checked through EvaluateAssignForm.
		/// </summary>
		public Flowable EvaluateLambdaForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
			{
				return EvaluateLambdaFormList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateLambdaFormList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The rest of the operands go to the function tagged 104.
				return EvaluateAssignForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 104, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a one-element list equal to AppletStrings.LangPackage.
		/// </summary>
		public Flowable ReturnFrameIfLambdaTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.LangPackage)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Compares the same JavaPackage constant as ReturnFrameIfCondTag, so EvaluateAssignForm
		/// and EvaluateCondForm accept the same input.
		/// </summary>
		public Flowable EvaluateAssignForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
			{
				return ReturnFrameIfAssignTag(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnFrameIfAssignTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.JavaPackage)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Outermost of a three-level Dot nesting. Its first operand goes to EvaluateBeginForm,
		/// whose first operand goes to EvaluateLetForm, whose first operand must be an Id of
		/// JavaPackage.
		/// </summary>
		public Flowable EvaluateIfForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
			{
				return EvaluateIfFormList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateIfFormList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Remaining operands go to the function tagged 103. Each deeper level adds its own
				// continuation (102, then 101) as its frames are produced.
				return EvaluateBeginForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 103, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The tag compared here is AppletStrings.WindowListenerName.
		/// </summary>
		public Flowable ReturnFrameIfIfTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.WindowListenerName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Middle Dot layer of the EvaluateIfForm nesting.
		/// </summary>
		public Flowable EvaluateBeginForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
			{
				return EvaluateBeginFormList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateBeginFormList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The rest of this level's operands go to the function tagged 102.
				return EvaluateLetForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 102, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests AppletStrings.EventKeyword, the same constant ReturnFrameIfSetTag tests.
		/// </summary>
		public Flowable ReturnFrameIfBeginTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.EventKeyword)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Innermost Dot layer of the EvaluateIfForm nesting; its first operand must pass
		/// EvaluateCondForm.
		/// </summary>
		public Flowable EvaluateLetForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
			{
				return EvaluateLetFormList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateLetFormList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The rest of the operands go to the function tagged 101.
				return EvaluateCondForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 101, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfLetTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Tests AppletStrings.AwtPackage, the same constant ReturnFrameIfOrTag tests.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.AwtPackage)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an Id-functor expression whose single operand is JavaPackage.
		/// </summary>
		public Flowable EvaluateCondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
			{
				return ReturnFrameIfCondTag(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnFrameIfCondTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The whole operand list must be exactly (JavaPackage); a longer list fails even if
			// its head matches.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.JavaPackage)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Outermost of the Apply, Set and Or nesting, which bottoms out in MatchJavaId.
		/// </summary>
		public Flowable EvaluateApplyForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
			{
				return EvaluateApplyFormList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateApplyFormList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand must be a Dot form matched by EvaluateSetForm; the rest go to
				// the function tagged 100.
				return EvaluateSetForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 100, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfApplyTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The tag compared here is AppletStrings.TextListenerName.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.TextListenerName)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Middle Dot layer of the EvaluateApplyForm nesting.
		/// </summary>
		public Flowable EvaluateSetForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
			{
				return EvaluateSetFormList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateSetFormList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand is matched by EvaluateOrForm, and the rest go to the function
				// tagged 99.
				return EvaluateOrForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 99, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfSetTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only the single-element list (EventKeyword).
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.EventKeyword)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Innermost Dot layer of the EvaluateApplyForm nesting.
		/// </summary>
		public Flowable EvaluateOrForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
			{
				return EvaluateOrFormList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateOrFormList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand is matched by MatchJavaId, and the remaining operands go to
				// the function tagged 98.
				return MatchJavaId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 98, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfOrTag(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only the single-element list (AwtPackage); anything else yields the empty
			// stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((AppletStrings.AwtPackage)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
        
    }
	
	
}
