/*
 * Translates one event-handler parameter form into a method declaration for one of four events,
 * chosen by the closure id given at construction: 0 key pressed, 1 key released, 2 key typed, 3
 * mouse clicked. apply matches the argument list, binds its single element to ExpressionSymbol in
 * a new frame, and runs the matching Body, which delegates to Translate. Translate checks for
 * exactly one parameter under OldParamsSymbol, binds it to PSymbol, and calls
 * BuildHandlerDeclaration, which assembles the declaration by applying constructor closures looked
 * up in the environment. Each step signals a failed match by returning KStream.theEmptyStream, and
 * every caller tests for it by reference.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Closures6
{



	using exceptions_Renamed = Zenletia.Kablok.Runtime.exceptions;

	/// <summary>
	/// The four event sections share one shape and differ only in the event name and argument type
	/// they pass to BuildHandlerDeclaration.
	/// </summary>
	public class KeyAdapterClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the event section in apply; a value outside 0 to 3 matches no case.
		/// </summary>
		private int closureid = 0;

		public KeyAdapterClosure (int cid, Environment env, Globals globals) : base (env)
		{
			// Only the id is kept here; the environment goes to the base class, and globals is not
			// stored.
			closureid = cid;
		}

		// Mouse clicked

		public Flowable MatchMouseClickedArguments (Compound exp, Environment env, Globals globals)
		{
			// Accepts only a one-element list: for args (E) it returns a frame binding
			// ExpressionSymbol to E, while () or (E F) give the empty stream.
			if (!ReferenceEquals (exp, Compound.nil) && ReferenceEquals (exp.cdr, Compound.nil)) {
				return PairFrame.nil.addBinding (new Binding (WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body step for mouse clicked; its only work is the Translate call.
		/// </summary>
		public Flowable MouseClickedBody (Environment env, Globals globals)
		{
			return TranslateMouseClicked (env, globals);
		}

		public Flowable TranslateMouseClicked (Environment env, Globals globals)
		{
			// Reads the value that MatchMouseClickedArguments bound, taking the head of what the
			// lookup returns.
			Sexp expression = env.lookupVariable (WellKnownSymbols.ExpressionSymbol).getHead ();
			// Tries the explicit-parameter form first, starting from an empty frame.
			Flowable match = MatchMouseClickedParams (expression, PairFrame.nil, env, globals);
			if (!ReferenceEquals (match, KStream.theEmptyStream)) {
				// The P frame must be adjoined before building, because BuildHandlerDeclaration
				// looks up PSymbol to name the event-args parameter.
				env = env.adjoin ((Frame)match.getHead ());
				// Mouse clicked uses the plain EventArgsType.
				return BuildHandlerDeclaration (EventNameMappings.MouseClickedName, EventNameMappings.EventArgsType, env, globals);
			}
			// Fallback when there is no single OldParamsSymbol parameter. The default matcher
			// returns the frame it was given, so this yields Compound.nil instead of a
			// declaration, and FALSE is reached only if that frame is the empty stream itself.
			match = MatchMouseClickedDefault (expression, PairFrame.nil, env, globals);
			if (!ReferenceEquals (match, KStream.theEmptyStream)) {
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Accepts any expression by returning cframe unchanged.
		/// </summary>
		public Flowable MatchMouseClickedDefault (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchMouseClickedParams (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper's result replaces exp; a null result produces no frame and falls through
			// to the empty stream.
			exp = WfeHelper.wfeFunctorCheckExpression (exp, WellKnownSymbols.OldParamsSymbol);
			if (exp != null) {
				// cdr drops the functor, leaving only the parameter list.
				return BindMouseClickedParam (((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindMouseClickedParam (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-element rule as the argument match: (OldParams x) binds PSymbol to x, while
			// (OldParams) or (OldParams x y) fail.
			if (!ReferenceEquals (exp, Compound.nil) && ReferenceEquals (exp.cdr, Compound.nil)) {
				return cframe.addBinding (new Binding (WellKnownSymbols.PSymbol, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}

		// Key typed

		public Flowable MatchKeyTypedArguments (Compound exp, Environment env, Globals globals)
		{
			// Same one-element argument rule as the mouse clicked section.
			if (!ReferenceEquals (exp, Compound.nil) && ReferenceEquals (exp.cdr, Compound.nil)) {
				return PairFrame.nil.addBinding (new Binding (WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}

		public Flowable KeyTypedBody (Environment env, Globals globals)
		{
			return TranslateKeyTyped (env, globals);
		}

		public Flowable TranslateKeyTyped (Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable (WellKnownSymbols.ExpressionSymbol).getHead ();
			Flowable match = MatchKeyTypedParams (expression, PairFrame.nil, env, globals);
			if (!ReferenceEquals (match, KStream.theEmptyStream)) {
				env = env.adjoin ((Frame)match.getHead ());
				// Key typed uses KeyEventArgsType, as key released does.
				return BuildHandlerDeclaration (EventNameMappings.KeyTypedName, EventNameMappings.KeyEventArgsType, env, globals);
			}
			match = MatchKeyTypedDefault (expression, PairFrame.nil, env, globals);
			if (!ReferenceEquals (match, KStream.theEmptyStream)) {
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable MatchKeyTypedDefault (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchKeyTypedParams (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression (exp, WellKnownSymbols.OldParamsSymbol);
			if (exp != null) {
				return BindKeyTypedParam (((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindKeyTypedParam (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals (exp, Compound.nil) && ReferenceEquals (exp.cdr, Compound.nil)) {
				return cframe.addBinding (new Binding (WellKnownSymbols.PSymbol, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}

		// Key released

		public Flowable MatchKeyReleasedArguments (Compound exp, Environment env, Globals globals)
		{
			if (!ReferenceEquals (exp, Compound.nil) && ReferenceEquals (exp.cdr, Compound.nil)) {
				return PairFrame.nil.addBinding (new Binding (WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}

		public Flowable KeyReleasedBody (Environment env, Globals globals)
		{
			return TranslateKeyReleased (env, globals);
		}

		public Flowable TranslateKeyReleased (Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable (WellKnownSymbols.ExpressionSymbol).getHead ();
			Flowable match = MatchKeyReleasedParams (expression, PairFrame.nil, env, globals);
			if (!ReferenceEquals (match, KStream.theEmptyStream)) {
				env = env.adjoin ((Frame)match.getHead ());
				// Key released shares KeyEventArgsType with key typed.
				return BuildHandlerDeclaration (EventNameMappings.KeyReleasedName, EventNameMappings.KeyEventArgsType, env, globals);
			}
			match = MatchKeyReleasedDefault (expression, PairFrame.nil, env, globals);
			if (!ReferenceEquals (match, KStream.theEmptyStream)) {
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable MatchKeyReleasedDefault (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchKeyReleasedParams (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression (exp, WellKnownSymbols.OldParamsSymbol);
			if (exp != null) {
				return BindKeyReleasedParam (((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindKeyReleasedParam (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals (exp, Compound.nil) && ReferenceEquals (exp.cdr, Compound.nil)) {
				return cframe.addBinding (new Binding (WellKnownSymbols.PSymbol, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}

		// Key pressed

		public Flowable MatchKeyPressedArguments (Compound exp, Environment env, Globals globals)
		{
			if (!ReferenceEquals (exp, Compound.nil) && ReferenceEquals (exp.cdr, Compound.nil)) {
				return PairFrame.nil.addBinding (new Binding (WellKnownSymbols.ExpressionSymbol, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}

		public Flowable KeyPressedBody (Environment env, Globals globals)
		{
			return TranslateKeyPressed (env, globals);
		}

		public Flowable TranslateKeyPressed (Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable (WellKnownSymbols.ExpressionSymbol).getHead ();
			Flowable match = MatchKeyPressedParams (expression, PairFrame.nil, env, globals);
			if (!ReferenceEquals (match, KStream.theEmptyStream)) {
				env = env.adjoin ((Frame)match.getHead ());
				// Key pressed is the only section that uses KeyPressEventArgsType.
				return BuildHandlerDeclaration (EventNameMappings.KeyPressedName, EventNameMappings.KeyPressEventArgsType, env, globals);
			}
			match = MatchKeyPressedDefault (expression, PairFrame.nil, env, globals);
			if (!ReferenceEquals (match, KStream.theEmptyStream)) {
				return Compound.nil;
			}
			return Globals.FALSE;
		}

		public Flowable MatchKeyPressedDefault (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchKeyPressedParams (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression (exp, WellKnownSymbols.OldParamsSymbol);
			if (exp != null) {
				return BindKeyPressedParam (((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindKeyPressedParam (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals (exp, Compound.nil) && ReferenceEquals (exp.cdr, Compound.nil)) {
				return cframe.addBinding (new Binding (WellKnownSymbols.PSymbol, (Flowable)exp.car));
			}
			return KStream.theEmptyStream;
		}

		// Builds: public void <eventName>(object sender, <argsType> <p-name>)
		private Flowable BuildHandlerDeclaration (Sexp eventName, Sexp argsType, Environment env, Globals globals)
		{
			// Each argument list in this method is built by chaining cross with Compound.consFunc
			// and ending in Compound.nil, so a three-part list is a.cross(cons, b.cross(cons,
			// c.cross(cons, nil))). Here the modifier list holds one Public value.
			Flowable modifiers = env.lookupVariable (WellKnownSymbols.NewModifiersSymbol).apply (
				env.lookupVariable (WellKnownSymbols.PublicSymbol).apply (Compound.nil, null, globals).cross (Compound.consFunc, Compound.nil),
				null, globals);

			// First parameter: by-value, named from EventSenderName and typed SystemObjectType;
			// Variable receives its parts in the order by-val, name, type.
			Flowable senderByVal = env.lookupVariable (WellKnownSymbols.ByValSymbol).apply (Compound.nil, null, globals);
			Flowable senderName = env.lookupVariable (WellKnownSymbols.VarSymbol).apply (
				EventNameMappings.EventSenderName.cross (Compound.consFunc, Compound.nil), null, globals);
			Flowable senderType = env.lookupVariable (WellKnownSymbols.IdSymbol).apply (
				EventNameMappings.SystemObjectType.cross (Compound.consFunc, Compound.nil), null, globals);
			Flowable senderParameter = env.lookupVariable (WellKnownSymbols.VariableSymbol).apply (
				senderByVal.cross (Compound.consFunc, senderName.cross (Compound.consFunc, senderType.cross (Compound.consFunc, Compound.nil))),
				null, globals);

			Flowable argsByVal = env.lookupVariable (WellKnownSymbols.ByValSymbol).apply (Compound.nil, null, globals);
			// The second parameter's name is derived from the value bound to PSymbol, passed to
			// MUtils.theexecuting together with a one-element NameSymbol compound.
			Flowable argsName = env.lookupVariable (WellKnownSymbols.VarSymbol).apply (
				MUtils.theexecuting (new Compound (WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable (WellKnownSymbols.PSymbol)).cross (Compound.consFunc, Compound.nil),
				null, globals);
			// The type is the argsType chosen by the calling Translate method.
			Flowable argsTypeId = env.lookupVariable (WellKnownSymbols.IdSymbol).apply (
				argsType.cross (Compound.consFunc, Compound.nil), null, globals);
			Flowable argsParameter = env.lookupVariable (WellKnownSymbols.VariableSymbol).apply (
				argsByVal.cross (Compound.consFunc, argsName.cross (Compound.consFunc, argsTypeId.cross (Compound.consFunc, Compound.nil))),
				null, globals);

			// Parameter order is the sender first, then the event args.
			Flowable parameters = env.lookupVariable (WellKnownSymbols.NewParamsSymbol).apply (
				senderParameter.cross (Compound.consFunc, argsParameter.cross (Compound.consFunc, Compound.nil)),
				null, globals);
			// The return type is built from SystemVoidLower.
			Flowable returnType = env.lookupVariable (WellKnownSymbols.IdSymbol).apply (
				EventNameMappings.SystemVoidLower.cross (Compound.consFunc, Compound.nil), null, globals);

			// NewDecl receives five values in this order: FALSE, modifiers, event name,
			// parameters, return type; reordering them changes which slot each value fills.
			return env.lookupVariable (WellKnownSymbols.NewDeclSymbol).apply (
				Globals.FALSE.cross (Compound.consFunc, modifiers.cross (Compound.consFunc, eventName.cross (Compound.consFunc, parameters.cross (Compound.consFunc, returnType.cross (Compound.consFunc, Compound.nil))))),
				null, globals);
		}

		/// <summary>
		/// Runs the section picked by closureid against args; exp is consulted only when argument
		/// matching fails.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			// For an unknown closureid, rest stays null, so the fallback below is skipped and null
			// is returned.
			Flowable result = null, rest = null;
			switch (closureid) {
			case 3:
				rest = MatchMouseClickedArguments (args, env, globals);
				if (!ReferenceEquals (rest, KStream.theEmptyStream)) {
				// The argument frame is adjoined to the stored env so that Translate can look up
				// ExpressionSymbol.
				result = MouseClickedBody (env.adjoin ((Frame)rest.getHead ()), globals);
				}
				break;
			case 2:
				rest = MatchKeyTypedArguments (args, env, globals);
				if (!ReferenceEquals (rest, KStream.theEmptyStream)) {
				result = KeyTypedBody (env.adjoin ((Frame)rest.getHead ()), globals);
				}
				break;
			case 1:
				rest = MatchKeyReleasedArguments (args, env, globals);
				if (!ReferenceEquals (rest, KStream.theEmptyStream)) {
				result = KeyReleasedBody (env.adjoin ((Frame)rest.getHead ()), globals);
				}
				break;
			case 0:
				rest = MatchKeyPressedArguments (args, env, globals);
				if (!ReferenceEquals (rest, KStream.theEmptyStream)) {
				result = KeyPressedBody (env.adjoin ((Frame)rest.getHead ()), globals);
				}
				break;
			default:
				break;
			}
			// On an argument mismatch, a CallXOperatorSymbol exp gets the empty stream back, and a
			// symbol exp is returned as it is. Anything else raises UnknownErrorException with
			// exp's text, or with "Out of the language" when exp is null.
			if (ReferenceEquals (rest, KStream.theEmptyStream)) {
				if (ReferenceEquals (exp, WellKnownSymbols.CallXOperatorSymbol)) {
					return KStream.theEmptyStream;
				}
				if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new exceptions_Renamed.UnknownErrorException (exp == null ? "Out of the language" : exp.ToString ());
				}
			}
			// After a successful argument match, this is the Translate result: a declaration,
			// Compound.nil or Globals.FALSE.
			return result;
		}
	}
}
