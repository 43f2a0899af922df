/*
 * Implements four closures, chosen by an integer id, that each turn a one-argument call into a
 * declaration by applying functions looked up in the environment. apply binds the single argument
 * under ExpressionSymbol, adjoins that frame to the closure's environment and runs the matching
 * Evaluate*Form. That form reads the argument back, checks it with WfeHelper against
 * OldParamsSymbol and binds its sole operand under PSymbol. On a match all four forms build the
 * same nested declaration list, differing only in the event name from EventNameMappings and, for
 * id 0, one parameter type. When the operand list has the wrong shape, apply returns the empty
 * stream or exp itself, or it throws, depending on exp.
 */
namespace Zenletia.JLCA.Closures6
{
	
	using AtomClosure = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	/// <summary>
	/// The id given at construction fixes which of the four forms apply runs, and the environment
	/// handed to the base constructor is the env that apply extends.
	/// </summary>
	public class SpecialFormClosure2:AtomClosure
	{
		/// <summary>
		/// Accepts only a one-element operand list. For (x) it returns a new frame binding
		/// ExpressionSymbol to x. For nil, or for (x y) whose cdr is not nil, it returns
		/// KStream.theEmptyStream, which apply treats as a failed bind. env and globals are not
		/// read.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			// Starting from PairFrame.nil means the returned frame holds only this one binding.
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// A nil cdr means exactly one operand, so two or more operands fall through to the
				// empty stream.
				if (((Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
					return cframe;
				}
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for id 3. The environment must already bind ExpressionSymbol, which apply
		/// arranges by adjoining the frame from BindSingleOperand.
		/// </summary>
		public Flowable EvaluateSpecialForm(Environment env, Globals globals)
		{
			return EvaluateSpecialFormBody(env, globals);
		}
		
		/// <summary>
		/// Tries the functor match on the bound argument. On success it returns the result of
		/// applying the NewDeclSymbol function. Otherwise it takes the ReturnCallerFrame path and
		/// yields Compound.nil or Globals.FALSE.
		/// </summary>
		public Flowable EvaluateSpecialFormBody(Environment env, Globals globals)
		{
			// getHead takes the first element of the looked-up value, which is the single argument
			// that BindSingleOperand bound.
			Sexp exp = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable cframe = null;
			// An empty starting frame that the functor match extends with the PSymbol binding.
			Frame calcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			cframe = MatchFunctorForm(exp, calcframe, env, globals);
			// theEmptyStream means the match failed; any other value is the frame that carries
			// PSymbol.
			if ((Flowable) cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the match frame makes PSymbol visible to the lookup inside the
				// declaration built below.
				env = env.adjoin((Frame) (Flowable) cframe.getHead());
				// Applies NewDeclSymbol to a five-element list: FALSE; NewModifiers of (Public());
				// MouseMovedName; NewParams of two Variable entries; and Id of (SystemVoidLower).
				// Each cross with Compound.consFunc onto a tail ending in Compound.nil forms a
				// list. Each Variable is built from ByVal(), a Var name and an Id type. The first
				// is EventSenderName typed SystemObjectType. The second gets its name from
				// MUtils.theexecuting over (NameSymbol) and the PSymbol binding, and is typed
				// MouseEventArgsType.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.MouseMovedName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, (Compound) Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.MouseEventArgsType).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), (Flowable) null, globals);
			}
			else
			{
				
				// The fallback passes calcframe and gets it back unchanged, so the outcome depends
				// only on whether that starting frame compares equal to theEmptyStream.
				cframe = ReturnCallerFrame(exp, calcframe, env, globals);
				if ((Flowable) cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (Flowable) cframe.getHead());
					// Compound.nil is the result when the fallback frame is not the empty stream.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else
				{
					
					// Globals.FALSE reports that neither the functor match nor the fallback
					// produced a frame.
					return Globals.FALSE;
				}
			}
		}
		
		/// <summary>
		/// Returns the frame it is given as is; expr, env and globals are not read.
		/// </summary>
		public Flowable ReturnCallerFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Passes exp through WfeHelper.wfeFunctorCheckExpression with OldParamsSymbol. A non-null
		/// result replaces exp, and its cdr (the operands after the head) goes to
		/// BindFunctorOperand. A null result gives theEmptyStream.
		/// </summary>
		public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Because the assignment is inside the condition, the cast below applies to the
			// expression the helper returned, not to the original argument.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return BindFunctorOperand((Compound)((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same shape test as BindSingleOperand, but extends the frame passed in and binds
		/// PSymbol. Operands (n) give a frame with PSymbol bound to n; nil, or two or more
		/// operands, give theEmptyStream.
		/// </summary>
		public Flowable BindFunctorOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cFrame = cframe;
			if (!((Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (((Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cFrame = cFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
					return cFrame;
				}
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The same as BindSingleOperand; apply uses it for id 2.
		/// </summary>
		public Flowable BindSingleOperandSecondForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (((Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
					return cframe;
				}
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for id 2, with the same ExpressionSymbol precondition as
		/// EvaluateSpecialForm.
		/// </summary>
		public Flowable EvaluateSecondForm(Environment env, Globals globals)
		{
			return EvaluateSecondFormBody(env, globals);
		}
		
		/// <summary>
		/// Follows the same flow as EvaluateSpecialFormBody, using MatchSecondFunctor and
		/// ReturnSecondFormFrame.
		/// </summary>
		public Flowable EvaluateSecondFormBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable cframe = null;
			Frame calcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			cframe = MatchSecondFunctor(exp, calcframe, env, globals);
			if ((Flowable) cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (Flowable) cframe.getHead());
				// Builds the same declaration as the id 3 form but names it MouseReleasedName; the
				// parameters and return type are unchanged.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.MouseReleasedName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, (Compound) Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.MouseEventArgsType).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), (Flowable) null, globals);
			}
			else
			{
				
				// As in the id 3 form, the fallback returns calcframe unchanged.
				cframe = ReturnSecondFormFrame(exp, calcframe, env, globals);
				if ((Flowable) cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (Flowable) cframe.getHead());
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else
				{
					
					return Globals.FALSE;
				}
			}
		}
		
		public Flowable ReturnSecondFormFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Uses the same OldParamsSymbol check as MatchFunctorForm and binds through
		/// BindSecondFunctorOperand.
		/// </summary>
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return BindSecondFunctorOperand((Compound)((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the single operand under PSymbol, or returns theEmptyStream for any other operand
		/// count.
		/// </summary>
		public Flowable BindSecondFunctorOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cFrame = cframe;
			if (!((Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (((Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cFrame = cFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
					return cFrame;
				}
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The same as BindSingleOperand; apply uses it for id 1.
		/// </summary>
		public Flowable BindSingleOperandThirdForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (((Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
					return cframe;
				}
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for id 1; it expects ExpressionSymbol to be bound already.
		/// </summary>
		public Flowable EvaluateThirdForm(Environment env, Globals globals)
		{
			return EvaluateThirdFormBody(env, globals);
		}
		
		/// <summary>
		/// Follows the same flow as EvaluateSpecialFormBody, using MatchThirdFunctor and
		/// ReturnThirdFormFrame.
		/// </summary>
		public Flowable EvaluateThirdFormBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable cframe = null;
			Frame calcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			cframe = MatchThirdFunctor(exp, calcframe, env, globals);
			if ((Flowable) cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (Flowable) cframe.getHead());
				// Builds the same declaration as the id 3 form but names it MousePressedName.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.MousePressedName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, (Compound) Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.MouseEventArgsType).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), (Flowable) null, globals);
			}
			else
			{
				
				// The fallback returns calcframe unchanged, as in the other forms.
				cframe = ReturnThirdFormFrame(exp, calcframe, env, globals);
				if ((Flowable) cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (Flowable) cframe.getHead());
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else
				{
					
					return Globals.FALSE;
				}
			}
		}
		
		public Flowable ReturnThirdFormFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Uses the same OldParamsSymbol check, binding through BindThirdFunctorOperand.
		/// </summary>
		public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return BindThirdFunctorOperand((Compound)((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds exactly one operand under PSymbol; any other count gives theEmptyStream.
		/// </summary>
		public Flowable BindThirdFunctorOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cFrame = cframe;
			if (!((Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (((Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cFrame = cFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
					return cFrame;
				}
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The same as BindSingleOperand; apply uses it for id 0.
		/// </summary>
		public Flowable BindSingleOperandFourthForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (((Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
					return cframe;
				}
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for id 0; it expects ExpressionSymbol to be bound already.
		/// </summary>
		public Flowable EvaluateFourthForm(Environment env, Globals globals)
		{
			return EvaluateFourthFormBody(env, globals);
		}
		
		/// <summary>
		/// Follows the same flow as EvaluateSpecialFormBody, using MatchFourthFunctor and
		/// ReturnFourthFormFrame.
		/// </summary>
		public Flowable EvaluateFourthFormBody(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable cframe = null;
			Frame calcframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			cframe = MatchFourthFunctor(exp, calcframe, env, globals);
			if ((Flowable) cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (Flowable) cframe.getHead());
				// Builds the declaration named MouseExitedName. Unlike the other three forms, its
				// second parameter is typed EventArgsType instead of MouseEventArgsType.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.MouseExitedName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, (Compound) Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.EventArgsType).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), (Flowable) null, globals);
			}
			else
			{
				
				// The fallback returns calcframe unchanged, as in the other forms.
				cframe = ReturnFourthFormFrame(exp, calcframe, env, globals);
				if ((Flowable) cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (Flowable) cframe.getHead());
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
				else
				{
					
					return Globals.FALSE;
				}
			}
		}
		
		public Flowable ReturnFourthFormFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Uses the same OldParamsSymbol check, binding through BindFourthFunctorOperand.
		/// </summary>
		public Flowable MatchFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return BindFourthFunctorOperand((Compound)((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds exactly one operand under PSymbol; any other count gives theEmptyStream.
		/// </summary>
		public Flowable BindFourthFunctorOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cFrame = cframe;
			if (!((Compound) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (((Compound) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cFrame = cFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
					return cFrame;
				}
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Picks the form in apply: 3, 2, 1 and 0 run the MouseMoved, MouseReleased, MousePressed
		/// and MouseExited forms. The constructor overwrites the initial 0.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// env goes to the base class and becomes the env that apply extends; the globals parameter
		/// is not stored.
		/// </summary>
		public SpecialFormClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// args holds the call's operands. exp is consulted only when the operands do not have the
		/// one-element shape.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			// When closureid matches no case, checker and result both keep their initial null.
			Flowable checker = null;
			switch (closureid)
			{
				
				// Each case binds the operand first, and only when that succeeded does it cast the
				// head of checker to Frame, adjoin it to env and evaluate the form.
				case 3:  checker = BindSingleOperand(args, env, globals);
					if (!((Flowable) checker == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = EvaluateSpecialForm(env.adjoin((Frame) (Flowable) checker.getHead()), globals);
					break;
				
				case 2:  checker = BindSingleOperandSecondForm(args, env, globals);
					if (!((Flowable) checker == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = EvaluateSecondForm(env.adjoin((Frame) (Flowable) checker.getHead()), globals);
					break;
				
				case 1:  checker = BindSingleOperandThirdForm(args, env, globals);
					if (!((Flowable) checker == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = EvaluateThirdForm(env.adjoin((Frame) (Flowable) checker.getHead()), globals);
					break;
				
				case 0:  checker = BindSingleOperandFourthForm(args, env, globals);
					if (!((Flowable) checker == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = EvaluateFourthForm(env.adjoin((Frame) (Flowable) checker.getHead()), globals);
					break;
			}
			// Runs when the bind failed. If exp is the same reference as CallXOperatorSymbol, the
			// result is theEmptyStream. Any other SymbolAtom is returned itself. Anything else
			// raises UnknownErrorException with exp's text, or "Out of the language" when exp is
			// null. For example, args (a b) with exp a SymbolAtom returns that symbol.
			if ((Flowable) checker == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if ((object) exp == (object) WellKnownSymbols.CallXOperatorSymbol)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			// After a successful bind, result is whatever the chosen form returned: the NewDecl
			// result, Compound.nil or Globals.FALSE.
			return result;
		}
	}
}
