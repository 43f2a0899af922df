/*
 * Four closure variants, picked by an integer id, each turn a single call argument into a
 * declaration form built by the NewDecl function found in the environment. In apply, a binder
 * first accepts only a one-element argument list and binds that element to ExpressionSymbol in a
 * fresh frame. An evaluate method then reads the element back from the adjoined environment. It
 * matches it against OldParamsSymbol, binds PSymbol to the matched argument and calls NewDecl with
 * a nested list of modifiers, an event name, parameters and a return type. When binding fails,
 * apply falls back on the exp it was given.
 */
namespace Zenletia.JLCA.Closures6 {
	using global::Zenletia.Kablok.Runtime.parser.sexpressions;
	using global::Zenletia.Kablok.Runtime.evaluator.environments;
	using global::Zenletia.Kablok.Runtime.evaluator;
	using global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using global::Zenletia.Kablok.Runtime.exceptions;
	using global::Zenletia.Kablok.Runtime.evaluator.streams;
	using global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using global::Zenletia.Kablok.Runtime.matcher;

	/// <summary>
	/// The four variants differ only in the event name and the event-args type placed in the
	/// generated declaration: id 3 uses WindowClosingName with CancelEventArgsType, 2
	/// WindowOpenedName, 1 WindowDeactivatedName and 0 WindowClosedName, the last three with
	/// EventArgsType.
	/// </summary>
	public class ScopedFormClosure : ClosureAtom {
		/// <summary>
		/// Binder for id 3. It returns a new frame holding one ExpressionSymbol binding, or
		/// KStream.theEmptyStream when the argument count is not exactly one.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// Exactly one argument is required: for args (x) the cdr is Compound.nil and x is
			// bound. Both () and (x y) fail here and yield the empty stream, which apply treats as
			// "no match".
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
				return frame;
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry point for id 3, called by apply with the environment already extended by
		/// BindSingleArgument's frame.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals) {
			return this.EvaluateBody(env, globals);
		}

		/// <summary>
		/// Result is the NewDecl call when the expression matches an OldParams form with one
		/// argument; otherwise Compound.nil when the pass-through frame is accepted, and
		/// Globals.FALSE if neither branch applies.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals) {
			// ExpressionSymbol was bound by the binder in apply, so this lookup depends on being
			// called through apply or with an equivalent frame adjoined.
			Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// MatchFunctorBody yields a frame binding PSymbol, or the empty stream; the frame must
			// be adjoined before the build below, because it looks up PSymbol.
			if ((match = this.MatchFunctorBody(expression, frame, env, globals)) != KStream.theEmptyStream) {
				// Adjoining makes PSymbol visible to the lookups inside the declaration built
				// next.
				env = env.adjoin((Frame)match.getHead());
				// The argument list for NewDecl is chained with cross and Compound.consFunc and
				// ends in Compound.nil. Its items are FALSE, then the NewModifiers result over the
				// Public result, then WindowClosingName. Next comes the NewParams result over two
				// Variable entries: a ByVal one named EventSenderName with SystemObjectType, and
				// one named from MUtils.theexecuting applied to a Name compound and the PSymbol
				// value, with CancelEventArgsType. Last is an Id of SystemVoidLower. Each helper
				// is called with a null expression.
				return
					env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
						Compound.nil), null, globals).cross(Compound.consFunc, EventNameMappings.WindowClosingName.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil,
						null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(EventNameMappings.EventSenderName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemObjectType.cross(Compound.consFunc, Compound.nil),
						null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
						env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.CancelEventArgsType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
								env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemVoidLower.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			} else if ((match = this.PassThroughFrame(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// This fallback runs only if the functor match failed. It returns Compound.nil and
				// does not use the adjoined environment afterwards.
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			} else
				return Globals.FALSE;
		}

		/// <summary>
		/// Returns the frame it is given unchanged, so its outcome depends only on whether the
		/// caller's frame is the empty stream.
		/// </summary>
		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		/// <summary>
		/// Runs the functor check against OldParamsSymbol. A null result means no match and gives
		/// the empty stream; otherwise the check's result is treated as a Compound, and its cdr
		/// (the arguments) goes to the single-variable binder.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The parameter exp is overwritten with the checked form, so the cast and cdr below
			// act on what the check returned, not on the original expression.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
				return this.BindSingleVariable(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Adds a PSymbol binding to cframe for a one-element argument list, for example (a) binds
		/// PSymbol to a. An empty list or a longer one returns the empty stream.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
				return cframe;
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binder for id 2. It has the same rule as BindSingleArgument: exactly one argument, bound
		/// to ExpressionSymbol, otherwise the empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
				return frame;
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry point for id 2, reached from apply once BindFirstArgument has succeeded.
		/// </summary>
		public Flowable EvaluateWithFrame(Environment env, Globals globals) {
			return this.EvaluateWithFrameBody(env, globals);
		}

		/// <summary>
		/// Same flow as EvaluateBody, but the declaration is built with WindowOpenedName and
		/// EventArgsType in place of the closing name and CancelEventArgsType.
		/// </summary>
		public Flowable EvaluateWithFrameBody(Environment env, Globals globals) {
			Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// PSymbol must be bound through this match before the declaration build, since the
			// second parameter's name is derived from it.
			if ((match = this.MatchFunctorBindings(expression, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				// The nesting is the same as the id 3 declaration; only the event name and the
				// second parameter's type differ.
				return
					env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
						Compound.nil), null, globals).cross(Compound.consFunc, EventNameMappings.WindowOpenedName.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil,
						null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(EventNameMappings.EventSenderName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemObjectType.cross(
							Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null,
							globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals)
								.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.EventArgsType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemVoidLower.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			} else if ((match = this.ReturnFrameUnchanged(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// Fallback after a failed functor match; the result is Compound.nil whatever frame
				// is adjoined.
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			} else
				return Globals.FALSE;
		}

		/// <summary>
		/// Identity on the frame, used as the catch-all test in EvaluateWithFrameBody.
		/// </summary>
		public Flowable ReturnFrameUnchanged(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		/// <summary>
		/// Functor check against OldParamsSymbol for id 2; a non-null result's cdr is handed to
		/// BindFunctorArgument.
		/// </summary>
		public Flowable MatchFunctorBindings(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
				return this.BindFunctorArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds PSymbol to the sole argument; any other argument count gives the empty stream,
		/// which sends the caller to its fallback branch.
		/// </summary>
		public Flowable BindFunctorArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
				return cframe;
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binder for id 1; it accepts only one argument and binds it to ExpressionSymbol in a
		/// fresh frame.
		/// </summary>
		public Flowable BindArgumentsList(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
				return frame;
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry point for id 1, called from apply after BindArgumentsList succeeds.
		/// </summary>
		public Flowable EvaluateSecondary(Environment env, Globals globals) {
			return this.EvaluateSecondaryBody(env, globals);
		}

		/// <summary>
		/// Same matching and fallback order as the other bodies, producing a declaration named
		/// WindowDeactivatedName.
		/// </summary>
		public Flowable EvaluateSecondaryBody(Environment env, Globals globals) {
			Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			if ((match = this.MatchSecondaryFunctor(expression, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				// The structure is unchanged from the id 2 build: sender of SystemObjectType, a
				// PSymbol-derived parameter of EventArgsType and a SystemVoidLower return type.
				return
					env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
						Compound.nil), null, globals).cross(Compound.consFunc, EventNameMappings.WindowDeactivatedName.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil,
						null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(EventNameMappings.EventSenderName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemObjectType.cross(
							Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null,
							globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals)
								.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.EventArgsType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemVoidLower.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			} else if ((match = this.PassSecondaryFrame(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// Used only when MatchSecondaryFunctor returned the empty stream; it returns
				// Compound.nil.
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			} else
				return Globals.FALSE;
		}

		/// <summary>
		/// Passes cframe through untouched for the fallback test in EvaluateSecondaryBody.
		/// </summary>
		public Flowable PassSecondaryFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		/// <summary>
		/// Id 1 variant of the OldParamsSymbol check; on success the matched form's arguments go to
		/// BindSecondaryArgument.
		/// </summary>
		public Flowable MatchSecondaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
				return this.BindSecondaryArgument(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// A one-element list binds PSymbol in cframe; an empty or longer list yields the empty
		/// stream.
		/// </summary>
		public Flowable BindSecondaryArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
				return cframe;
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binder for id 0. It binds ExpressionSymbol to the only argument, or returns the empty
		/// stream on any other count.
		/// </summary>
		public Flowable BindCallArguments(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
				return frame;
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Entry point for id 0, invoked by apply with BindCallArguments' frame adjoined.
		/// </summary>
		public Flowable EvaluateCallForm(Environment env, Globals globals) {
			return this.EvaluateCallFormBody(env, globals);
		}

		/// <summary>
		/// Builds the WindowClosedName declaration when the OldParams match succeeds; the fallbacks
		/// are Compound.nil, then FALSE.
		/// </summary>
		public Flowable EvaluateCallFormBody(Environment env, Globals globals) {
			Sexp expression = env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			if ((match = this.MatchCallFunctor(expression, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				// The nesting matches the other builds, with WindowClosedName as the name and
				// EventArgsType on the second parameter.
				return
					env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(Globals.FALSE.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
						Compound.nil), null, globals).cross(Compound.consFunc, EventNameMappings.WindowClosedName.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil,
						null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(EventNameMappings.EventSenderName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemObjectType.cross(
							Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null,
							globals).cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals)
								.cross(Compound.consFunc, env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.EventArgsType.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(EventNameMappings.SystemVoidLower.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			} else if ((match = this.PassCallFrame(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// Reached only after MatchCallFunctor fails; the method returns Compound.nil.
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			} else
				return Globals.FALSE;
		}

		/// <summary>
		/// Returns its frame argument as given; it serves as the id 0 fallback test.
		/// </summary>
		public Flowable PassCallFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		/// <summary>
		/// OldParamsSymbol check for id 0; when it accepts, the arguments of the checked form are
		/// bound by BindCallVariable.
		/// </summary>
		public Flowable MatchCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol)) != null)
				return this.BindCallVariable(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument binds PSymbol, for example (a) gives PSymbol = a; otherwise the
		/// empty stream.
		/// </summary>
		public Flowable BindCallVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, (Flowable)exp.car));
				return cframe;
			} else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Selects which binder and evaluate pair apply uses; it is set once by the constructor.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// cid chooses the variant (0 to 3 have cases in apply). env goes to the base ClosureAtom,
		/// and globals is not stored.
		/// </summary>
		public ScopedFormClosure(int cid, Environment env, Globals globals)
			: base(env) {
			this.closureid = cid;
		}

		/// <summary>
		/// Binds args with the variant's binder, then evaluates in env extended by that frame. On
		/// an argument-count mismatch, the result depends on exp instead.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable bindings = null;
			// An id outside 0 to 3 matches no case, so bindings stays null, the fallback below is
			// skipped and null is returned.
			switch (closureid) {
				// Id 3 builds the WindowClosing declaration.
				case 3: {
						bindings = this.BindSingleArgument(args, env, globals);
						if (bindings != KStream.theEmptyStream)
							result = this.Evaluate(env.adjoin((Frame)bindings.getHead()), globals);
						break;
					}
				// Id 2 builds the WindowOpened declaration.
				case 2: {
						bindings = this.BindFirstArgument(args, env, globals);
						if (bindings != KStream.theEmptyStream)
							result = this.EvaluateWithFrame(env.adjoin((Frame)bindings.getHead()), globals);
						break;
					}
				// Id 1 builds the WindowDeactivated declaration.
				case 1: {
						bindings = this.BindArgumentsList(args, env, globals);
						if (bindings != KStream.theEmptyStream)
							result = this.EvaluateSecondary(env.adjoin((Frame)bindings.getHead()), globals);
						break;
					}
				// Id 0 builds the WindowClosed declaration.
				case 0: {
						bindings = this.BindCallArguments(args, env, globals);
						if (bindings != KStream.theEmptyStream)
							result = this.EvaluateCallForm(env.adjoin((Frame)bindings.getHead()), globals);
						break;
					}
			}
			// A binder's empty stream means the argument count was wrong. CallXOperatorSymbol as
			// exp passes the empty stream on, any other symbol is returned as is, and a non-symbol
			// raises UnknownErrorException, with "Out of the language" when exp is null.
			if (bindings == KStream.theEmptyStream)
				if (exp == WellKnownSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			// On success this is the evaluate method's result: the NewDecl value, Compound.nil or
			// FALSE.
			return result;
		}
	}
}
