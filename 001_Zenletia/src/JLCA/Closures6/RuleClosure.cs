/*
 * Turns a one-argument call into a method-declaration form for one of four component events,
 * chosen by the closure's integer id. apply binds the sole argument under ExpressionSymbol,
 * adjoins that frame to the captured environment and passes it to one of four Expand*Core methods.
 * Each core reads the argument back, checks that it is an OldParamsSymbol form, and binds its
 * single operand under PSymbol. It then looks up constructor functions (NewDecl, NewModifiers,
 * NewParams, Variable, ByVal, Var, Id, Public) in that environment to build the result. The four
 * paths differ only in the event name and the type of the second parameter; when binding fails,
 * apply falls back on the call expression.
 */
namespace Zenletia.JLCA.Closures6
{
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	/// <summary>
	/// Rule closure whose behaviour is fixed at construction by closureid; the binding and
	/// expansion helpers are public and work only on the environment and frames passed to them.
	/// </summary>
	public class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 3 gives ComponentAddedName, 2 ComponentShownName, 1
		/// ComponentResizedName and 0 ComponentMovedName. Any other value matches no case and
		/// leaves matchbind null, so the fallback is skipped and apply returns null.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// The environment goes to ClosureAtom, and apply later extends that inherited env with the
		/// argument frame; the globals argument is not stored.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals):base(env)
		{
            closureid = cid;
		}
		
		/// <summary>
		/// When args holds exactly one element, the result is whatever the selected expansion
		/// returns. Otherwise exp decides: the CallX operator symbol gives the empty stream, and
		/// any other SymbolAtom is returned unchanged. Anything else, null included, raises
		/// UnknownErrorException carrying exp's text or "Out of the language".
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchbind = null;
			// Every case follows one pattern: bind first, and only on success adjoin the new frame
			// to the inherited env before expanding, so the Expand method can find
			// ExpressionSymbol by lookup.
			switch (closureid)
			{
				
				// Case 3 is the only path whose second parameter is typed ControlEventArgsType;
				// the other three use EventArgsType.
				case 3:  matchbind = BindSingleArgument(args, env, globals);
					if (matchbind != KStream.theEmptyStream)
						result = ExpandSingle(env.adjoin((Frame) matchbind.getHead()), globals);
					break;
				
				case 2:  matchbind = BindSingleArgumentFrame(args, env, globals);
					if (matchbind != KStream.theEmptyStream)
						result = ExpandSecond(env.adjoin((Frame) matchbind.getHead()), globals);
					break;
				
				case 1:  matchbind = BindThirdArgument(args, env, globals);
					if (matchbind != KStream.theEmptyStream)
						result = ExpandThird(env.adjoin((Frame) matchbind.getHead()), globals);
					break;
				
				case 0:  matchbind = BindFourthArgument(args, env, globals);
					if (matchbind != KStream.theEmptyStream)
						result = ExpandFourth(env.adjoin((Frame) matchbind.getHead()), globals);
					break;
				
			}
			// Runs only after the switch and only when the binder rejected args. A successful bind
			// never reaches these checks, even if the expansion then returns Globals.FALSE.
			if (matchbind == KStream.theEmptyStream)
				if (exp == WellKnownSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else
					if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());
			return result;
		}
		
		/// <summary>
		/// Accepts args only as a one-element list. For (a) it returns a fresh frame binding
		/// ExpressionSymbol to a; for the empty list or (a b) it returns KStream.theEmptyStream,
		/// which apply treats as no match. A car that is not a Flowable makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for case 3; all the work is in ExpandSingleCore.
		/// </summary>
		public Flowable ExpandSingle(Environment env, Globals globals)
		{
			return ExpandSingleCore(env, globals);
		}
		
		/// <summary>
		/// Expects env to hold ExpressionSymbol from BindSingleArgument. Builds the declaration
		/// when the argument is a one-operand OldParamsSymbol form. Otherwise it returns
		/// Compound.nil if the frame from ReturnFrameForPattern differs from the empty stream, and
		/// Globals.FALSE if it does not.
		/// </summary>
		public Flowable ExpandSingleCore(Environment env, Globals globals)
		{
			// The lookup yields a sequence whose head is the argument bound in apply.
			Sexp expr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable matchbind = null;
			Frame cframe = PairFrame.nil;
			// A fresh empty frame is passed, so the PSymbol binding starts empty and is kept apart
			// from the argument frame already in env.
			if ((matchbind = MatchFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchbind.getHead());
				// The chained cross calls with Compound.consFunc, each list closed by
				// Compound.nil, give NewDecl the argument list (FALSE, NewModifiers(Public()),
				// ComponentAddedName, NewParams(Variable(ByVal(), Var(EventSenderName),
				// Id(SystemObjectType)), Variable(ByVal(), Var(theexecuting((Name), P)),
				// Id(ControlEventArgsType))), Id(SystemVoidPascal)). Every helper is found by
				// lookup in the adjoined env, so the PSymbol value bound just above supplies the
				// second parameter's name. Each apply receives null as its exp.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.ComponentAddedName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.ControlEventArgsType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidPascal).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)
				)))), null, globals);
			}
			// Reached when the argument is not an OldParamsSymbol form with exactly one operand.
			if ((matchbind = ReturnFrameForPattern(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchbind.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it receives unchanged, so the caller's test depends only on whether
		/// that frame is the empty stream.
		/// </summary>
		public Flowable ReturnFrameForPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Asks WfeHelper.wfeFunctorCheckExpression about exp and OldParamsSymbol. A non-null
		/// answer replaces exp and its operands are bound; a null answer yields the empty stream.
		/// </summary>
		public Flowable MatchFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The cast to Compound relies on a non-null answer being a compound, and cdr drops the
			// head so only the operands are bound. Example: operands (q) bind PSymbol to q, while
			// () or (q r) give the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return BindSecondArgument(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-element test as the apply binders, but it extends the supplied frame and binds
		/// PSymbol, the value later given to theexecuting for the second parameter's name.
		/// </summary>
		public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Case 2 binder with the same logic as BindSingleArgument: the sole element of args is
		/// bound under ExpressionSymbol, and any other length gives the empty stream.
		/// </summary>
		public Flowable BindSingleArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for case 2; all the work is in ExpandSecondCore.
		/// </summary>
		public Flowable ExpandSecond(Environment env, Globals globals)
		{
			return ExpandSecondCore(env, globals);
		}
		
		/// <summary>
		/// Same flow as ExpandSingleCore, using MatchSecondFrame for the operand and
		/// ReturnFrameForTemplate for the fallback.
		/// </summary>
		public Flowable ExpandSecondCore(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable matchbind = null;
			Frame cframe = PairFrame.nil;
			if ((matchbind = MatchSecondFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchbind.getHead());
				// Same list shape as case 3, with ComponentShownName as the name and EventArgsType
				// for the second parameter.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.ComponentShownName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.EventArgsType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidPascal).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)
					)))), null, globals);
			}
			// Gives Compound.nil unless the returned frame is the empty stream, in which case
			// Globals.FALSE follows.
			if ((matchbind = ReturnFrameForTemplate(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchbind.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe unchanged, exactly like ReturnFrameForPattern.
		/// </summary>
		public Flowable ReturnFrameForTemplate(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Same OldParamsSymbol test as MatchFrame; the operands go to BindSecondArgumentInFrame.
		/// </summary>
		public Flowable MatchSecondFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return BindSecondArgumentInFrame(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same as BindSecondArgument: one operand binds PSymbol in cframe, and any other count
		/// gives the empty stream.
		/// </summary>
		public Flowable BindSecondArgumentInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Case 1 binder, with the same one-element check and ExpressionSymbol binding as
		/// BindSingleArgument.
		/// </summary>
		public Flowable BindThirdArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for case 1; all the work is in ExpandThirdCore.
		/// </summary>
		public Flowable ExpandThird(Environment env, Globals globals)
		{
			return ExpandThirdCore(env, globals);
		}
		
		/// <summary>
		/// Case 1 flow: MatchThirdFrame binds the operand and ReturnFrameForExpression drives the
		/// fallback.
		/// </summary>
		public Flowable ExpandThirdCore(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable matchbind = null;
			Frame cframe = PairFrame.nil;
			if ((matchbind = MatchThirdFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchbind.getHead());
				// Same list shape again, with ComponentResizedName as the name and EventArgsType
				// for the second parameter.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.ComponentResizedName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.EventArgsType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidPascal).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)
					)))), null, globals);
			}
			// Gives Compound.nil unless the returned frame is the empty stream, in which case
			// Globals.FALSE follows.
			if ((matchbind = ReturnFrameForExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchbind.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe unchanged, like the other ReturnFrameFor methods.
		/// </summary>
		public Flowable ReturnFrameForExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Same OldParamsSymbol test as MatchFrame; the operands go to BindThirdArgumentInFrame.
		/// </summary>
		public Flowable MatchThirdFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return BindThirdArgumentInFrame(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One operand binds PSymbol in cframe; an empty or longer operand list gives the empty
		/// stream.
		/// </summary>
		public Flowable BindThirdArgumentInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Case 0 binder, with the same one-element check and ExpressionSymbol binding as
		/// BindSingleArgument.
		/// </summary>
		public Flowable BindFourthArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for case 0; all the work is in ExpandFourthCore.
		/// </summary>
		public Flowable ExpandFourth(Environment env, Globals globals)
		{
			return ExpandFourthCore(env, globals);
		}
		
		/// <summary>
		/// Case 0 flow: MatchFourthFrame binds the operand and ReturnFrameForFourth drives the
		/// fallback.
		/// </summary>
		public Flowable ExpandFourthCore(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable matchbind = null;
			Frame cframe = PairFrame.nil;
			if ((matchbind = MatchFourthFrame(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchbind.getHead());
				// Same list shape, with ComponentMovedName as the name and EventArgsType for the
				// second parameter.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.ComponentMovedName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.EventArgsType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidPascal).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)
					)))), null, globals);
			}
			// Gives Compound.nil unless the returned frame is the empty stream, in which case
			// Globals.FALSE follows.
			if ((matchbind = ReturnFrameForFourth(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchbind.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns cframe unchanged, like the other ReturnFrameFor methods.
		/// </summary>
		public Flowable ReturnFrameForFourth(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Same OldParamsSymbol test as MatchFrame; the operands go to BindFourthArgumentInFrame.
		/// </summary>
		public Flowable MatchFourthFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return BindFourthArgumentInFrame(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One operand binds PSymbol in cframe; any other count gives the empty stream, so
		/// ExpandFourthCore falls back.
		/// </summary>
		public Flowable BindFourthArgumentInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
