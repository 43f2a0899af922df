/*
 * Rewrites a matched expression into a method-declaration term, using a closure whose behaviour is
 * picked by an integer id given at construction. apply checks that the call supplied exactly one
 * argument, binds it under ExpressionSymbol in a new frame, and passes an environment extended
 * with that frame to one of four Evaluate methods. Each evaluator reads the expression back and
 * tests it as an OldParamsSymbol functor with one argument, which it binds under PSymbol. It then
 * applies NewDecl, NewModifiers, NewParams, Variable, ByVal, Var, Id and Public, all looked up in
 * the environment, to assemble the result. The four evaluators differ only in the handler name,
 * the second parameter's type and the return-type symbol they insert.
 */
namespace Zenletia.JLCA.Closures6
{
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	/// <summary>
	/// Apart from the id fixed in the constructor, the closure keeps no state between calls. Its
	/// methods take the environment as an argument and return a frame, a built term, Compound.nil,
	/// Globals.FALSE or KStream.theEmptyStream. KStream.theEmptyStream is the "no match" signal,
	/// and callers compare against it by reference.
	/// </summary>
	public class SpecialFormClosure3 : ClosureAtom
	{
		/// <summary>
		/// Binder for id 3. It accepts the argument list only when it holds exactly one element,
		/// and binds that element to ExpressionSymbol in a fresh frame started from PairFrame.nil.
		/// For args (x) the result is a frame with ExpressionSymbol = x. For () or (x y) it returns
		/// KStream.theEmptyStream, so apply falls through to its fallback.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry for id 3 that forwards to EvaluateDefinitionCore. apply calls it with the
		/// environment already extended by the ExpressionSymbol frame, and Core depends on that
		/// binding.
		/// </summary>
		public Flowable EvaluateDefinition(Environment env, Globals globals)
		{
			return EvaluateDefinitionCore(env, globals);
		}
		/// <summary>
		/// Produces the declaration term for the ComponentHiddenName handler. It tries
		/// MatchFunctorArgs first and tries SelectFrame only when that yields the empty stream. If
		/// both give the empty stream, the result is Globals.FALSE.
		/// </summary>
		public Flowable EvaluateDefinitionCore(Environment env, Globals globals)
		{
			// getHead takes the first value that lookupVariable returns for ExpressionSymbol,
			// which is the single argument bound by apply.
			Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable frame = null;
			Frame empty = PairFrame.nil;
			// Starting from the empty PairFrame.nil means the only binding the match can add is
			// PSymbol. The assignment inside the condition keeps the matched frame for the next
			// line.
			if ((frame = MatchFunctorArgs(expression, empty, env, globals)) != KStream.theEmptyStream)
			{
				// The PSymbol lookup inside the term below reads the matched argument only because
				// the match frame is adjoined here first.
				env = env.adjoin((Frame)frame.getHead());
				// Builds the argument list for NewDecl by chaining cross with Compound.consFunc,
				// ending each list in Compound.nil. From the outside in, the list holds FALSE,
				// NewModifiers applied to (Public()), the ComponentHiddenName symbol, NewParams
				// applied to two Variable entries, and Id applied to SystemVoidPascal. The first
				// Variable is (ByVal(), Var(EventSenderName), Id(SystemObjectType)). The second is
				// (ByVal(), Var(theexecuting of a Name compound and the PSymbol value),
				// Id(EventArgsType)). Each function is looked up in env at call time, so rebinding
				// any of these symbols changes the output.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)EventNameMappings.ComponentHiddenName).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidPascal).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))))), null, globals);
			}
			else
				if ((frame = SelectFrame(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					// This branch runs only after the OldParamsSymbol match failed. SelectFrame
					// returns the frame passed to it unchanged, so taking the branch depends on
					// PairFrame.nil not being the KStream.theEmptyStream object. When taken, the
					// answer is Compound.nil; otherwise it is Globals.FALSE.
					env = env.adjoin((Frame)frame.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher for EvaluateDefinitionCore. It ignores expr, env and globals and
		/// returns cframe as given, so it adds no binding.
		/// </summary>
		public Flowable SelectFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds only when WfeHelper.wfeFunctorCheckExpression returns non-null for the
		/// expression and OldParamsSymbol. The cdr of that result, cast to Compound, is the
		/// argument list passed to BindArgument. A null result maps to the empty stream.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper's result replaces exp, so the cast and cdr below act on what the helper
			// returned, not necessarily on the original expression.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol)) != null)
				return BindArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Adds PSymbol, bound to the sole argument, onto cframe. For an argument list (a) the
		/// frame gains PSymbol = a. For () or (a b) the result is KStream.theEmptyStream and the
		/// whole match fails.
		/// </summary>
		public Flowable BindArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binder used by apply for id 2, with the same one-element check as BindFirstArgument. Its
		/// frame binds ExpressionSymbol for EvaluateOperandsCore.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwarding entry for id 2. It expects ExpressionSymbol to be bound already by
		/// BindSingleOperand.
		/// </summary>
		public Flowable EvaluateOperands(Environment env, Globals globals)
		{
			return EvaluateOperandsCore(env, globals);
		}
		/// <summary>
		/// Follows the same match, adjoin and build steps as EvaluateDefinitionCore, with
		/// MatchSecondPattern and SelectSecondFrame as the two matchers.
		/// </summary>
		public Flowable EvaluateOperandsCore(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable frame = null;
			Frame empty = PairFrame.nil;
			if ((frame = MatchSecondPattern(expression, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				// Differs from the id 3 term in two places: the handler name is
				// AdjustmentValueChangedName, and the second parameter's Id wraps
				// ScrollEventArgsType instead of EventArgsType. The modifiers, the first parameter
				// and the SystemVoidPascal return type are the same.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)EventNameMappings.AdjustmentValueChangedName).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.ScrollEventArgsType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidPascal).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))))), null, globals);
			}
			else
				if ((frame = SelectSecondFrame(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					// Taken only when MatchSecondPattern failed and SelectSecondFrame's
					// pass-through frame is not the empty stream; the answer is then Compound.nil.
					env = env.adjoin((Frame)frame.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Pass-through fallback that returns cframe untouched and reads none of its other
		/// parameters.
		/// </summary>
		public Flowable SelectSecondFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Same OldParamsSymbol functor test as MatchFunctorArgs, passing the argument list to
		/// BindSecondArgument.
		/// </summary>
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol)) != null)
				return BindSecondArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds PSymbol to the only element of exp. Any other length gives KStream.theEmptyStream.
		/// </summary>
		public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binder used by apply for id 1. A one-element list yields a frame with ExpressionSymbol
		/// bound to that element; anything else yields the empty stream.
		/// </summary>
		public Flowable BindSingleParameter(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwarding entry for id 1. It expects ExpressionSymbol to be bound already by
		/// BindSingleParameter.
		/// </summary>
		public Flowable EvaluateRestBody(Environment env, Globals globals)
		{
			return EvaluateRestBodyCore(env, globals);
		}
		/// <summary>
		/// Same steps as the other Core methods, using MatchRestPattern and then
		/// SelectParameterFrame as the fallback.
		/// </summary>
		public Flowable EvaluateRestBodyCore(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable frame = null;
			Frame empty = PairFrame.nil;
			if ((frame = MatchRestPattern(expression, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				// Builds the same term shape as for id 3, with ActionPerformedName as the handler
				// name. The second parameter's type is EventArgsType and the return type is
				// SystemVoidPascal.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)EventNameMappings.ActionPerformedName).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidPascal).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))))), null, globals);
			}
			else
				if ((frame = SelectParameterFrame(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					// Fallback branch. It answers Compound.nil when SelectParameterFrame's result
					// is not the empty stream, and Globals.FALSE otherwise.
					env = env.adjoin((Frame)frame.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Returns its cframe argument unchanged.
		/// </summary>
		public Flowable SelectParameterFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// OldParamsSymbol functor test feeding BindRestArgument. A null from the helper means no
		/// match.
		/// </summary>
		public Flowable MatchRestPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol)) != null)
				return BindRestArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds PSymbol to the sole element. It takes exactly one argument, not a tail of several.
		/// </summary>
		public Flowable BindRestArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binder for id 0. It accepts only a one-element list: (x) binds ExpressionSymbol to x,
		/// and a two-element list such as (x y) is rejected with the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Forwarding entry for id 0. It expects ExpressionSymbol to be bound already by
		/// BindTwoArguments.
		/// </summary>
		public Flowable EvaluateTail(Environment env, Globals globals)
		{
			return EvaluateTailCore(env, globals);
		}
		/// <summary>
		/// Same match-then-build flow as the other Core methods, with MatchTailPattern and
		/// SelectTailFrame.
		/// </summary>
		public Flowable EvaluateTailCore(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable frame = null;
			Frame empty = PairFrame.nil;
			if ((frame = MatchTailPattern(expression, empty, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)frame.getHead());
				// The term for id 0 uses WindowIconifiedName as the handler name and EventArgsType
				// for the second parameter. Its return-type Id wraps SystemVoidLower, where the
				// other three terms use SystemVoidPascal.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)EventNameMappings.WindowIconifiedName).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp)EventNameMappings.EventSenderName).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemObjectType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.EventArgsType).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp)EventNameMappings.SystemVoidLower).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil))))), null, globals);
			}
			else
				if ((frame = SelectTailFrame(expression, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					// Fallback branch. It answers Compound.nil, or Globals.FALSE below when the
					// pass-through frame equals the empty stream.
					env = env.adjoin((Frame)frame.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Returns cframe as given.
		/// </summary>
		public Flowable SelectTailFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// OldParamsSymbol functor test feeding BindTailArgument.
		/// </summary>
		public Flowable MatchTailPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.OldParamsSymbol)) != null)
				return BindTailArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds PSymbol to the sole element. Other lengths give KStream.theEmptyStream.
		/// </summary>
		public Flowable BindTailArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Selects which binder and evaluator pair apply runs. It is set once by the constructor,
		/// and apply's switch handles the values 0 to 3.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// cid picks the variant apply will run. env is handed to the ClosureAtom constructor, and
		/// apply reads the inherited env member when extending the environment.
		/// </summary>
		public SpecialFormClosure3(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the variant chosen by closureid on args. After a successful one-argument binding,
		/// the answer is whatever the evaluator produced: a declaration term, Compound.nil or
		/// Globals.FALSE. exp matters only when binding fails. CallXOperatorSymbol then yields the
		/// empty stream, any other SymbolAtom is returned as the answer, and anything else raises
		/// UnknownErrorException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable answer = null;
			Flowable cframe = null;
			// Each case pairs one binder with one evaluator: 3 with the ComponentHiddenName
			// builder, 2 with AdjustmentValueChangedName, 1 with ActionPerformedName and 0 with
			// WindowIconifiedName. For any other id cframe stays null, so the failure check below
			// does not fire.
			switch (closureid)
			{
				case 3:
					cframe = BindFirstArgument(args, env, globals);
					// The evaluator runs in env extended by the new frame, so its ExpressionSymbol
					// lookup returns the single element of args.
					if (cframe != KStream.theEmptyStream)
						answer = EvaluateDefinition(env.adjoin((Frame)cframe.getHead()), globals);
					break;
				case 2:
					cframe = BindSingleOperand(args, env, globals);
					if (cframe != KStream.theEmptyStream)
						answer = EvaluateOperands(env.adjoin((Frame)cframe.getHead()), globals);
					break;
				case 1:
					cframe = BindSingleParameter(args, env, globals);
					if (cframe != KStream.theEmptyStream)
						answer = EvaluateRestBody(env.adjoin((Frame)cframe.getHead()), globals);
					break;
				case 0:
					cframe = BindTwoArguments(args, env, globals);
					if (cframe != KStream.theEmptyStream)
						answer = EvaluateTail(env.adjoin((Frame)cframe.getHead()), globals);
					break;
			}
			// The fallback fires only when the outer binding failed, tested by reference against
			// KStream.theEmptyStream. A failed inner match never reaches it, because the
			// evaluators then return nil or FALSE. Example: args (x y) for id 2 leaves cframe
			// empty. If exp is then a SymbolAtom other than CallXOperatorSymbol, that symbol
			// becomes the answer. If exp is null, the exception message is "Out of the language".
			if (cframe == KStream.theEmptyStream)
				if (exp == WellKnownSymbols.CallXOperatorSymbol)
					answer = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
						answer = (Flowable)exp;
					else
						throw new UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			// Besides the evaluators' results and the fallback values, answer stays null when
			// closureid is outside 0 to 3.
			return answer;
		}
	}
}
