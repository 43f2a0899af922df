/*
 * Evaluates method-reference, array-reference and parameter-cast rules by matching s-expression
 * shapes and rewriting them with functions looked up in the environment. Each Evaluate or
 * IsMatching method takes the head of one variable's value and tries a structural matcher first,
 * then a catch-all default. A matcher returns a Frame of new bindings on success or
 * KStream.theEmptyStream on failure, and the caller adjoins that frame to env before building the
 * result. Matchers are layered: a functor check strips the head symbol, argument matchers bind
 * names such as AType, Dims, SymbolY, SymbolX and Slot1, and multi-argument matches continue
 * through flatmap continuations on GenericInternalFunction.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;


namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;
	
	public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Builds (OriginalType Ref), passes it to the Epair function and matches the head of the
		/// result; on a match it rewrites Result as a reference to element zero of the
		/// parenthesized Result, otherwise it falls back to nil.
		/// </summary>
		public  Flowable EvaluateArrayRef(Environment env, Globals globals)
		{
			{
				// The nested cross calls with Compound.consFunc build the argument list; getHead
				// takes only the first solution of the stream that apply returns.
				Sexp bindings = ((Sexp) (env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.OriginalType).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.Ref).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).getHead()));
				Flowable fl = null;
				Frame cframe = PairFrame.nil;
				// The assignment to fl happens inside the condition, so each branch can adjoin the
				// bindings from whichever matcher succeeded.
				if ((fl = MatchEpairPattern(bindings, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) fl.getHead());
					// Reads from the inside out: PercentParen wraps the current Result,
					// PercentValInArray indexes it with the integer zero, and PercentRefParam
					// wraps that, and the whole value is stored back into Result.
					return env.setVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.PercentRefParam).apply(env.lookupVariable(SymbolNames.PercentValInArray).apply(env.lookupVariable(SymbolNames.PercentParen).apply(env.lookupVariable(SymbolNames.Result).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) SexpConstants.IntegerZero).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals));
				}
				else if ((fl = MatchArrayRefDefault(bindings, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) fl.getHead());
					return Compound.nil;
				}
                // Reached only when both matchers return the empty stream.
                return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all matcher: it adds no bindings and hands back the frame it was given.
		/// </summary>
		public  Flowable MatchArrayRefDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not headed by Epair, and in that case
		/// the match fails; otherwise matching goes on with the argument list that follows the
		/// functor.
		/// </summary>
		public  Flowable MatchEpairPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
				return MatchEpairArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument has to match the $Array pattern, and the remaining arguments are
		/// checked for each frame that yields, through the continuation with code 56. An empty
		/// argument list fails at once.
		/// </summary>
		public  Flowable MatchEpairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable fl = MatchDollarArrayPattern(exp.car, cframe, env, globals);
				// The continuation carries the rest of the arguments, the environment and globals;
				// flatmap applies it to each frame that the first-argument match yields.
				return fl.flatmap(new GenericInternalFunction(this, 56, new object[] { exp.cdr, env, globals }));
			}
            return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only on a list of exactly one element equal to SexpConstants.IntegerOne, so (1)
		/// matches while (1 1) and () fail.
		/// </summary>
		public  Flowable MatchIntegerOneTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(SexpConstants.IntegerOne))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable MatchDollarArrayPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarArray)) != null)
				return MatchDollarArrayArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two arguments: for (T D) it binds AType to T and Dims to D, and a one- or
		/// three-element list fails.
		/// </summary>
		public  Flowable MatchDollarArrayArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.AType, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.Dims, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// If Param's head is a $Cast form, it applies Arrow to (Param); otherwise it applies
		/// ForceType to (OriginalType Param).
		/// </summary>
		public  Flowable EvaluateParamCast(Environment env, Globals globals)
		{
			{
				Sexp bindings = ((Sexp) (env.lookupVariable(SymbolNames.Param).getHead()));
				Flowable fl = null;
				Frame cframe = PairFrame.nil;
				if ((fl = MatchDollarCastPattern(bindings, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) fl.getHead());
					return env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Param).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals);
				}
				else if ((fl = MatchParamDefault(bindings, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) fl.getHead());
					return env.lookupVariable(SymbolNames.ForceType).apply(env.lookupVariable(SymbolNames.OriginalType).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.Param).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
				}
                return Globals.FALSE;
			}
		}
		
		public  Flowable MatchParamDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public  Flowable MatchDollarCastPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarCast)) != null)
				return MatchDollarCastArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts any number of arguments, zero included, because the whole list becomes a single
		/// segment binding.
		/// </summary>
		public  Flowable MatchDollarCastArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSlotSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable BindSlotSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Slot1 to a SegmentAtom that spans the whole argument list, from exp up to nil.
			return cframe = cframe.addBinding(new Binding(SymbolNames.Slot1, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// A $Dot form goes on to EvaluateDollarDotInvoke with its bindings in scope; any other
		/// form is bound whole to CaretT, and the result is nil.
		/// </summary>
		public  Flowable EvaluateMethodRef(Environment env, Globals globals)
		{
			{
				Sexp bindings = ((Sexp) (env.lookupVariable(SymbolNames.MethodRef).getHead()));
				Flowable fl = null;
				Frame cframe = PairFrame.nil;
				if ((fl = MatchDollarDotPattern(bindings, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return EvaluateDollarDotInvoke(env.adjoin((Frame) fl.getHead()), globals);
				}
				else if ((fl = BindCaretT(bindings, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) fl.getHead());
					return Compound.nil;
				}
                return Globals.FALSE;
			}
		}
		
		public  Flowable BindCaretT(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Binds the entire unmatched expression, so this fallback never rejects its input.
			cframe = cframe.addBinding(new Binding(SymbolNames.CaretT, (Flowable) expr));
			return cframe;
		}
		
		/// <summary>
		/// Defines Parent, then tests it for the delegate type and passes that truth value to an
		/// ifinternalfunction built with this env.
		/// </summary>
		public  Flowable EvaluateDollarDotInvoke(Environment env, Globals globals)
		{
			((Sexp) (env.defineVariable(SymbolNames.Parent, env.lookupVariable(SymbolNames.StGetParentFromVar).apply(MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.SymbolX)).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals)))).forceAllSolutions();
			return EvaluateParentIsDelegate(env, globals).flatmap(new ifinternalfunction(2248, 2247, this, env, globals));
		}
		
		/// <summary>
		/// Returns TRUE only when Parent's head is ($Id DelegateTypeName); every other shape falls
		/// through to FALSE.
		/// </summary>
		public  Flowable EvaluateParentIsDelegate(Environment env, Globals globals)
		{
			Sexp bindings = ((Sexp) (env.lookupVariable(SymbolNames.Parent).getHead()));
			Flowable fl = null;
			Frame cframe = PairFrame.nil;
			if ((fl = MatchParentDollarIdPattern(bindings, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fl.getHead());
				return Globals.TRUE;
			}
			else if ((fl = MatchParentDefault(bindings, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fl.getHead());
				return Globals.FALSE;
			}
            return Globals.FALSE;
		}
		
		public  Flowable MatchParentDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public  Flowable MatchParentDollarIdPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarId)) != null)
				return MatchDelegateTypeName(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable MatchDelegateTypeName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs a single argument equal to SexpConstants.DelegateTypeName; a second argument
			// or a different name gives the empty stream.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(SexpConstants.DelegateTypeName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Marks that a new name is in use, then stores PercentId applied to (SymbolY) as its
		/// value, with SymbolY coming from a $Id match.
		/// </summary>
		public  Flowable UseNewNameForId(Environment env, Globals globals)
		{
			// Forced right away so that the flag is set before NewNameValue is computed.
			env.setVariable(SymbolNames.UseNewName, (Flowable) Globals.TRUE).forceAllSolutions();
			return env.setVariable(SymbolNames.NewNameValue, env.lookupVariable(SymbolNames.PercentId).apply(env.lookupVariable(SymbolNames.SymbolY).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals));
		}
		
		public  Flowable MatchDollarDotPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarDot)) != null)
				return MatchDollarDotArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument has to match the $Id target, and the remaining arguments are checked
		/// through the continuation with code 55; a $Dot with no arguments fails.
		/// </summary>
		public  Flowable MatchDollarDotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable fl = MatchDollarDotTarget(exp.car, cframe, env, globals);
				return fl.flatmap(new GenericInternalFunction(this, 55, new object[] { exp.cdr, env, globals }));
			}
            return KStream.theEmptyStream;
		}
		
		public  Flowable MatchInvokeNameTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on a one-element tail equal to SexpConstants.InvokeName.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(SexpConstants.InvokeName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches exp as a $Id first, then passes each resulting frame, together with the original
		/// exp, to the continuation with code 54.
		/// </summary>
		public  Flowable MatchDollarDotTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tFlow = null;
			tFlow = MatchDollarIdPattern(exp, cframe, env, globals);
			return tFlow.flatmap(new GenericInternalFunction(this, 54, new object[] { exp, env, globals }));
		}
		
		/// <summary>
		/// Binds SymbolX to the whole expression, not just to its argument.
		/// </summary>
		public  Flowable BindSymbolX(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.SymbolX, (Flowable) exp));
			return cframe;
		}
		
		public  Flowable MatchDollarIdPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DollarId)) != null)
				return MatchDollarIdArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public  Flowable MatchDollarIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds SymbolY to the single argument, so ($Id foo) gives SymbolY = foo, while ($Id)
			// and ($Id a b) fail.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.SymbolY, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns TRUE if EvaluateExpression yields any frame for MethodRef's head, and FALSE if
		/// it does not.
		/// </summary>
		public  Flowable IsMatchingMethodRef(Environment env, Globals globals)
		{
			{
				Sexp bindings = ((Sexp) (env.lookupVariable(SymbolNames.MethodRef).getHead()));
				Flowable fl = null;
				Frame cframe = PairFrame.nil;
				if ((fl = EvaluateExpression(bindings, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) fl.getHead());
					return Globals.TRUE;
				}
				else if ((fl = MatchMethodRefDefault(bindings, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) fl.getHead());
					return Globals.FALSE;
				}
                return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Default matcher: it passes the given frame through unchanged.
		/// </summary>
		public  Flowable MatchMethodRefDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
