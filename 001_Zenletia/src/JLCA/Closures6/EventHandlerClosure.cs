/*
 * Rewrites one of four event-handler forms into a new declaration expression, choosing the form by
 * an integer id fixed when the closure is built. apply checks that the argument list has exactly
 * one element, binds that element under ExpressionSymbol in a new frame, and passes the extended
 * environment to the template for that event. Each template matches the bound expression against a
 * params form with exactly one entry and binds that entry under PSymbol. It then builds its result
 * by applying functions looked up in the environment. When the argument check fails, apply treats
 * the call expression as a literal instead.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Closures6
{
	
	/// <remarks> This is a subclass of class ClosureAtom generated from a macro pattern and template rule.
	/// </remarks>
	public class ListenerHandlerClosure:ClosureAtom
	{
		/// <summary>
		/// Chooses the subclause that apply runs: 0 mouse dragged, 1 text value changed, 2 window
		/// activated, 3 window closed. It is set only by the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The environment is handed to ClosureAtom; globals is not kept, because each call to
		/// apply receives its own.
		/// </summary>
		public ListenerHandlerClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Returns the built declaration when the chosen subclause matches args, or the fallback
		/// result below when it does not. An id outside 0 to 3 matches no case, so bindings stays
		/// null, the fallback block is skipped and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			
			// Holds the argument matcher's result. A match is a frame and a failure is
			// KStream.theEmptyStream, and that difference drives both the call inside each case
			// and the fallback test after the switch.
			Flowable bindings = null;
			
			// Tries to apply one of the subclauses
			switch (closureid)
			{
				
				// Every case has the same shape: match args, and only on success adjoin the new
				// frame to the closure environment before calling the template, so that the
				// template can look up ExpressionSymbol.
				case 3: 
					bindings = matcherWindowClosedArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
						result = windowClosed(env.adjoin((Frame) bindings.getHead()), globals);
					break;
				
				case 2: 
					bindings = matcherWindowActivatedArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
						result = windowActivated(env.adjoin((Frame) bindings.getHead()), globals);
					break;
				
				case 1: 
					bindings = matcherTextValueChangedArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
						result = textValueChanged(env.adjoin((Frame) bindings.getHead()), globals);
					break;
				
				case 0: 
					bindings = matcherMouseDraggedArgs(args, env, globals);
					if (bindings != KStream.theEmptyStream)
						result = mouseDragged(env.adjoin((Frame) bindings.getHead()), globals);
					break;
				}
			
			// If the subclauses are not applied, process as an object literal
			if (bindings == KStream.theEmptyStream)
			{
				// Fallback when args is not a one-element list. The call operator symbol yields
				// the empty stream, any other symbol atom evaluates to itself, and anything else
				// throws, with a fixed message when exp is null. For example, args () with exp a
				// SymbolAtom returns that atom.
				if (exp == WellKnownSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			}
			
			return result;
		}
		
		/// <summary>
		/// Accepts args of exactly one element. For args (e) it returns a new frame binding
		/// ExpressionSymbol to e. For () or (a b) it returns theEmptyStream, which sends apply to
		/// its fallback.
		/// </summary>
		public Flowable matcherWindowClosedArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for subclause 3. It receives the environment that apply has already extended
		/// with the argument frame.
		/// </summary>
		public Flowable windowClosed(Environment env, Globals globals)
		{
			return windowClosedTemplate(env, globals);
		}
		
		/// <summary>
		/// Builds the window-closed declaration. The bound expression is tried against the params
		/// pattern first and then against the default pattern, and the first success decides the
		/// result. Globals.FALSE is returned only if the default matcher also returns
		/// theEmptyStream.
		/// </summary>
		public Flowable windowClosedTemplate(Environment env, Globals globals)
		{
			
			// lookupVariable returns a stream, and its head is the expression bound by the
			// argument matcher.
			Sexp sExpr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			
			Flowable matched = null;
			
			Frame frame = PairFrame.nil;
			if ((matched = matcherWindowClosedParams(sExpr, frame, env, globals)) != KStream.theEmptyStream)
			{
				
				// Adjoining the params frame makes PSymbol visible to the lookup used inside the
				// expression below.
				env = env.adjoin((Frame) matched.getHead());
				
				// Applies the NewDeclSymbol function to a five-element list: FALSE, modifiers
				// built from PublicSymbol, WindowClosedName, a params list, and an IdSymbol for
				// SystemVoidLower. The params list holds two ByVal variables. The first is
				// EventSenderName typed SystemObjectType. The second is named by
				// MUtils.theexecuting over a NameSymbol list and the PSymbol value, and is typed
				// EventArgsType. Nested cross calls with Compound.consFunc build each list, each
				// ending in Compound.nil.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.WindowClosedName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.EventArgsType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))))), null, globals);

			}
			else if ((matched = matcherWindowClosedDefault(sExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				
				// Reached when the params pattern fails. The default matcher adds no bindings, so
				// this branch yields the empty compound.
				env = env.adjoin((Frame) matched.getHead());
				
				return Compound.nil;

			}
			else
				
				return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Sets no condition and adds no bindings. It returns the frame it receives, which the
		/// template passes as PairFrame.nil.
		/// </summary>
		public Flowable matcherWindowClosedDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Goes on to the list matcher only when wfeFunctorCheckExpression, checked against
		/// OldParamsSymbol, returns non-null. That result is cast to Compound and its tail is
		/// passed on, so the tail holds the entries after the functor.
		/// </summary>
		public Flowable matcherWindowClosedParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return matcherWindowClosedParamList(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly one entry. For a tail (x) it binds PSymbol to x in cframe. An empty tail,
		/// or one with two or more entries, gives theEmptyStream, and the template then moves to
		/// its default branch.
		/// </summary>
		public Flowable matcherWindowClosedParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-element argument check as the window-closed matcher, used by subclause 1.
		/// </summary>
		public Flowable matcherTextValueChangedArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for subclause 1, called by apply with the argument frame already adjoined.
		/// </summary>
		public Flowable textValueChanged(Environment env, Globals globals)
		{
			return textValueChangedTemplate(env, globals);
		}
		
		/// <summary>
		/// Same matching order and result shape as the window-closed template. Only the declared
		/// name, TextValueChangedName, differs.
		/// </summary>
		public Flowable textValueChangedTemplate(Environment env, Globals globals)
		{
			
			Sexp sExpr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			
			Flowable matched = null;
			
			Frame frame = PairFrame.nil;
			if ((matched = matcherTextValueChangedParams(sExpr, frame, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) matched.getHead());
				
				// Declares TextValueChangedName with the sender parameter typed SystemObjectType,
				// the second parameter typed EventArgsType, and SystemVoidLower as its last
				// element.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.TextValueChangedName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.EventArgsType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))))), null, globals);

			}
			else if ((matched = matcherTextValueChangedDefault(sExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				
				// Params did not match; the empty frame from the default matcher is adjoined and
				// Compound.nil is returned.
				env = env.adjoin((Frame) matched.getHead());
				
				return Compound.nil;

			}
			else
				
				return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Accepts any expression, so the template's default branch returns Compound.nil whenever
		/// the params pattern fails.
		/// </summary>
		public Flowable matcherTextValueChangedDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Same OldParamsSymbol check as for window closed; a null result means no match.
		/// </summary>
		public Flowable matcherTextValueChangedParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return matcherTextValueChangedParamList(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds PSymbol only when the params tail has exactly one entry.
		/// </summary>
		public Flowable matcherTextValueChangedParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One-element argument check for subclause 2; it binds ExpressionSymbol or returns
		/// theEmptyStream.
		/// </summary>
		public Flowable matcherWindowActivatedArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for subclause 2, called by apply after a successful argument match.
		/// </summary>
		public Flowable windowActivated(Environment env, Globals globals)
		{
			return windowActivatedTemplate(env, globals);
		}
		
		/// <summary>
		/// Mirrors the window-closed template with WindowActivatedName as the declared name. The
		/// params pattern is tried first, then the default.
		/// </summary>
		public Flowable windowActivatedTemplate(Environment env, Globals globals)
		{
			
			Sexp sExpr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			
			Flowable matched = null;
			
			Frame frame = PairFrame.nil;
			if ((matched = matcherWindowActivatedParams(sExpr, frame, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) matched.getHead());
				
				// Same five-element declaration list as the other window and text templates, with
				// WindowActivatedName in the name position.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.WindowActivatedName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.EventArgsType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))))), null, globals);

			}
			else if ((matched = matcherWindowActivatedDefault(sExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				
				// Default branch: no params match, so the result is the empty compound.
				env = env.adjoin((Frame) matched.getHead());
				
				return Compound.nil;

			}
			else
				
				return Globals.FALSE;
		}
		
		
		/// <summary>
		/// No condition and no bindings; it returns cframe unchanged.
		/// </summary>
		public Flowable matcherWindowActivatedDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Passes the tail after the OldParamsSymbol functor to the list matcher, or fails with
		/// theEmptyStream.
		/// </summary>
		public Flowable matcherWindowActivatedParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return matcherWindowActivatedParamList(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one params entry is required; for (x) it binds PSymbol to x.
		/// </summary>
		public Flowable matcherWindowActivatedParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One-element argument check for subclause 0, the id that apply tests last.
		/// </summary>
		public Flowable matcherMouseDraggedArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point for subclause 0, called with the argument frame already adjoined.
		/// </summary>
		public Flowable mouseDragged(Environment env, Globals globals)
		{
			return mouseDraggedTemplate(env, globals);
		}
		
		/// <summary>
		/// Mirrors the other templates, with MouseDraggedName as the declared name. It alone gives
		/// the second parameter MouseEventArgsType instead of EventArgsType.
		/// </summary>
		public Flowable mouseDraggedTemplate(Environment env, Globals globals)
		{
			
			Sexp sExpr = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			
			Flowable matched = null;
			
			Frame frame = PairFrame.nil;
			if ((matched = matcherMouseDraggedParams(sExpr, frame, env, globals)) != KStream.theEmptyStream)
			{
				
				env = env.adjoin((Frame) matched.getHead());
				
				// The sender parameter keeps SystemObjectType. The parameter named from the
				// PSymbol value is typed MouseEventArgsType, and the list still ends with
				// SystemVoidLower.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) EventNameMappings.MouseDraggedName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound((Sexp) WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.MouseEventArgsType).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))))), null, globals);

			}
			else if ((matched = matcherMouseDraggedDefault(sExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				
				// Params did not match; the template returns Compound.nil through the default
				// matcher.
				env = env.adjoin((Frame) matched.getHead());
				
				return Compound.nil;

			}
			else
				
				return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Accepts any expression and returns the frame it is given.
		/// </summary>
		public Flowable matcherMouseDraggedDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Checks the OldParamsSymbol functor before looking at the entries after it.
		/// </summary>
		public Flowable matcherMouseDraggedParams(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) WellKnownSymbols.OldParamsSymbol)) != null)
				return matcherMouseDraggedParamList(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds PSymbol to the single params entry. Zero or several entries give theEmptyStream.
		/// </summary>
		public Flowable matcherMouseDraggedParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
