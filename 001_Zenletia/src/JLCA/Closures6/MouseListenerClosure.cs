/*
 * Turns a matched parameter expression into a new method-declaration expression for one of four
 * mouse events, acting as a callable closure in the Kablok evaluator. apply picks the event from
 * the closure id given at construction, binds the single argument under ExpressionSymbol in a
 * fresh frame, and calls that event's handler with the closure environment extended by that frame.
 * The handler reads the argument back, checks that it is an OldParamsSymbol form with exactly one
 * parameter, and binds that parameter to PSymbol. It then calls closures looked up in the
 * environment to build the declaration. Arguments that fail to bind fall through to symbol
 * handling or an exception at the end of apply.
 */
using System;
namespace Zenletia.JLCA.Closures6
{
	#region '#' symbol-filtered class names
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	#endregion
	
	/// <summary>
	/// Four event groups share one shape: BindXArguments, X, XBody, MatchXPattern, MatchXParameters
	/// and MatchXFallback. The released and pressed groups type the second generated parameter with
	/// MouseEventArgsType, and the exited and entered groups use EventArgsType. Apart from that and
	/// the method name, their code is alike, so a change to one group usually has to be repeated in
	/// the other three.
	/// </summary>
	public class MouseAdapterClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region '#' symbol-filtered methods
		/// <summary>
		/// Accepts only a one-element argument list. For (a) it returns a new frame binding
		/// ExpressionSymbol to a. For an empty list or for (a b) it returns KStream.theEmptyStream,
		/// which apply reads as "no match". The env and globals parameters are not read.
		/// </summary>
		public Flowable BindMouseReleasedArguments(Compound exp, Environment env, Globals globals)
		{
			// Starting from PairFrame.nil means the frame holds this single binding and nothing
			// inherited.
			Frame sclsepfr = (PairFrame.nil);
			if (((object) exp ) !=  ((object) Compound.nil)
				&& ((object) exp.cdr ) ==  ((object) Compound.nil))
			{
				// exp.car is cast to Flowable so it can be the bound value; MouseReleasedBody
				// later reads it back through lookupVariable and getHead.
				sclsepfr = sclsepfr.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, ((Flowable) exp.car )));
				return sclsepfr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point apply uses for closure id 3; env must already contain the ExpressionSymbol
		/// frame from BindMouseReleasedArguments, or the lookup in the body has nothing to find.
		/// </summary>
		public Flowable MouseReleased(Environment env, Globals globals)
		{
			return MouseReleasedBody(env, globals);
		}
		/// <summary>
		/// Returns the built declaration when the argument matches the OldParamsSymbol pattern.
		/// Otherwise the fallback decides: Compound.nil if MatchMouseReleasedFallback returns
		/// anything other than the empty stream, and Globals.FALSE if it returns the empty stream.
		/// </summary>
		public Flowable MouseReleasedBody(Environment env, Globals globals)
		{
			// The lookup yields the bound value and getHead takes its head, which is the argument
			// stored by BindMouseReleasedArguments.
			Sexp source = ((Sexp) env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead());
			Flowable result = (null);
			Frame env_ = (PairFrame.nil);
			// The match starts from an empty frame, so on success the only binding in result is
			// PSymbol from MatchMouseReleasedParameters.
			if (((object) (result = MatchMouseReleasedPattern(source, env_, env, globals))) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// This reassignment must come before the build below, because the nested lookup of
				// PSymbol has to see the frame adjoined here; without it the second parameter's
				// name could not be resolved.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead() )));
				// Each closure named by a WellKnownSymbols key is fetched from env and applied to
				// a list assembled by chained cross(Compound.consFunc, ...) calls ending in
				// Compound.nil, with null as the expression and the same globals. The
				// NewDeclSymbol list holds, in order: Globals.FALSE, a modifiers form wrapping the
				// public form, MouseReleasedName, a params form with two ByVal variables
				// (EventSenderName typed SystemObjectType, then the name from MUtils.theexecuting
				// on PSymbol's value typed MouseEventArgsType), and a SystemVoidLower id as the
				// return type.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
					((Sexp) EventNameMappings.MouseReleasedName).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(
						env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc,
						env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.MouseEventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else
				if (((object) (result = MatchMouseReleasedFallback(source, PairFrame.nil, env, globals))) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Reached only when the pattern failed; the fallback is given PairFrame.nil
					// directly, which is also the value env_ still holds because the pattern call
					// cannot change it.
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead() )));
					// Compound.nil is returned for an argument that is not a one-parameter
					// OldParamsSymbol form, which keeps this case apart from the Globals.FALSE
					// returned when the fallback yields the empty stream.
					return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Performs no test and returns the frame it is given, so the caller's outcome depends only
		/// on whether that frame is the empty stream.
		/// </summary>
		public Flowable MatchMouseReleasedFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression is called with OldParamsSymbol. A null result counts as no
		/// match; a non-null result replaces exp and is cast to Compound so its cdr can be matched
		/// against one parameter.
		/// </summary>
		public Flowable MatchMouseReleasedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol))) !=  null)
				return MatchMouseReleasedParameters(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-element test as BindMouseReleasedArguments, but it binds PSymbol and extends
		/// the frame passed in instead of a new one. For example, a cdr of (x) gives cframe plus
		/// PSymbol = x, while () or (x y) gives the empty stream, so MouseReleasedBody tries the
		/// fallback.
		/// </summary>
		public Flowable MatchMouseReleasedParameters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp ) !=  ((object) Compound.nil)
				&& ((object) exp.cdr ) ==  ((object) Compound.nil))
			{
				// The frame returned by addBinding is the one passed back to
				// MatchMouseReleasedPattern and from there to the body.
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, ((Flowable) exp.car )));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-element binding of ExpressionSymbol as BindMouseReleasedArguments; apply uses
		/// it for closure id 2.
		/// </summary>
		public Flowable BindMousePressedArguments(Compound exp, Environment env, Globals globals)
		{
			Frame sclsepfr = (PairFrame.nil);
			if (((object) exp ) !=  ((object) Compound.nil)
				&& ((object) exp.cdr ) ==  ((object) Compound.nil))
			{
				sclsepfr = sclsepfr.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, ((Flowable) exp.car )));
				return sclsepfr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for closure id 2; like MouseReleased, it expects the ExpressionSymbol frame
		/// already adjoined.
		/// </summary>
		public Flowable MousePressed(Environment env, Globals globals)
		{
			return MousePressedBody(env, globals);
		}
		/// <summary>
		/// Builds the same declaration as MouseReleasedBody with MousePressedName in place of
		/// MouseReleasedName; the second parameter is still typed MouseEventArgsType.
		/// </summary>
		public Flowable MousePressedBody(Environment env, Globals globals)
		{
			Sexp source = ((Sexp) env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead());
			Flowable result = (null);
			Frame env_ = (PairFrame.nil);
			if (((object) (result = MatchMousePressedPattern(source, env_, env, globals))) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead() )));
				// Same list layout as in MouseReleasedBody; only the name atom differs.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
					((Sexp) EventNameMappings.MousePressedName).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(
						env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc,
						env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.MouseEventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else
				if (((object) (result = MatchMousePressedFallback(source, PairFrame.nil, env, globals))) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead() )));
					return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Returns cframe untouched, as MatchMouseReleasedFallback does.
		/// </summary>
		public Flowable MatchMousePressedFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Same OldParamsSymbol check as MatchMouseReleasedPattern, handing the cdr to
		/// MatchMousePressedParameters.
		/// </summary>
		public Flowable MatchMousePressedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol))) !=  null)
				return MatchMousePressedParameters(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds PSymbol to the single remaining element and returns the empty stream for any other
		/// length, as MatchMouseReleasedParameters does.
		/// </summary>
		public Flowable MatchMousePressedParameters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp ) !=  ((object) Compound.nil)
				&& ((object) exp.cdr ) ==  ((object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, ((Flowable) exp.car )));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-element binding of ExpressionSymbol; apply uses it for closure id 1.
		/// </summary>
		public Flowable BindMouseExitedArguments(Compound exp, Environment env, Globals globals)
		{
			Frame sclsepfr = (PairFrame.nil);
			if (((object) exp ) !=  ((object) Compound.nil)
				&& ((object) exp.cdr ) ==  ((object) Compound.nil))
			{
				sclsepfr = sclsepfr.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, ((Flowable) exp.car )));
				return sclsepfr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for closure id 1.
		/// </summary>
		public Flowable MouseExited(Environment env, Globals globals)
		{
			return MouseExitedBody(env, globals);
		}
		/// <summary>
		/// Differs from the mouse-button bodies in the second parameter type, EventArgsType instead
		/// of MouseEventArgsType, and uses MouseExitedName as the method name.
		/// </summary>
		public Flowable MouseExitedBody(Environment env, Globals globals)
		{
			Sexp source = ((Sexp) env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead());
			Flowable result = (null);
			Frame env_ = (PairFrame.nil);
			if (((object) (result = MatchMouseExitedPattern(source, env_, env, globals))) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead() )));
				// Besides the name, the EventArgsType id in the second variable is the only change
				// from the released and pressed lists.
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
					((Sexp) EventNameMappings.MouseExitedName).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(
						env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc,
						env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.EventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else
				if (((object) (result = MatchMouseExitedFallback(source, PairFrame.nil, env, globals))) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead() )));
					return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Returns cframe untouched, like the other fallbacks.
		/// </summary>
		public Flowable MatchMouseExitedFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Same OldParamsSymbol check, handing the cdr to MatchMouseExitedParameters.
		/// </summary>
		public Flowable MatchMouseExitedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol))) !=  null)
				return MatchMouseExitedParameters(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds PSymbol only for a one-element list; anything else yields the empty stream.
		/// </summary>
		public Flowable MatchMouseExitedParameters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp ) !=  ((object) Compound.nil)
				&& ((object) exp.cdr ) ==  ((object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, ((Flowable) exp.car )));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-element binding of ExpressionSymbol; apply uses it for closure id 0.
		/// </summary>
		public Flowable BindMouseEnteredArguments(Compound exp, Environment env, Globals globals)
		{
			Frame sclsepfr = (PairFrame.nil);
			if (((object) exp ) !=  ((object) Compound.nil)
				&& ((object) exp.cdr ) ==  ((object) Compound.nil))
			{
				sclsepfr = sclsepfr.addBinding(new Binding(WellKnownSymbols.ExpressionSymbol, ((Flowable) exp.car )));
				return sclsepfr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for closure id 0.
		/// </summary>
		public Flowable MouseEntered(Environment env, Globals globals)
		{
			return MouseEnteredBody(env, globals);
		}
		/// <summary>
		/// Same as MouseExitedBody, with MouseEnteredName as the method name and EventArgsType for
		/// the second parameter.
		/// </summary>
		public Flowable MouseEnteredBody(Environment env, Globals globals)
		{
			Sexp source = ((Sexp) env.lookupVariable(WellKnownSymbols.ExpressionSymbol).getHead());
			Flowable result = (null);
			Frame env_ = (PairFrame.nil);
			if (((object) (result = MatchMouseEnteredPattern(source, env_, env, globals))) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead() )));
				return env.lookupVariable(WellKnownSymbols.NewDeclSymbol).apply(((Sexp) Globals.FALSE).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.NewModifiersSymbol).apply(env.lookupVariable(WellKnownSymbols.PublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
					((Sexp) EventNameMappings.MouseEnteredName).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.NewParamsSymbol).apply(
						env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.VarSymbol).apply(((Sexp) EventNameMappings.EventSenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemObjectType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc,
						env.lookupVariable(WellKnownSymbols.VariableSymbol).apply(env.lookupVariable(WellKnownSymbols.ByValSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.VarSymbol).apply(MUtils.theexecuting(new Compound(WellKnownSymbols.NameSymbol, Compound.nil), env.lookupVariable(WellKnownSymbols.PSymbol)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
							env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.EventArgsType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
					env.lookupVariable(WellKnownSymbols.IdSymbol).apply(((Sexp) EventNameMappings.SystemVoidLower).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else
				if (((object) (result = MatchMouseEnteredFallback(source, PairFrame.nil, env, globals))) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead() )));
					return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Returns cframe untouched, like the other fallbacks.
		/// </summary>
		public Flowable MatchMouseEnteredFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Same OldParamsSymbol check, handing the cdr to MatchMouseEnteredParameters.
		/// </summary>
		public Flowable MatchMouseEnteredPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.OldParamsSymbol))) !=  null)
				return MatchMouseEnteredParameters(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds PSymbol only for a one-element list; anything else yields the empty stream.
		/// </summary>
		public Flowable MatchMouseEnteredParameters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp ) !=  ((object) Compound.nil)
				&& ((object) exp.cdr ) ==  ((object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.PSymbol, ((Flowable) exp.car )));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Selects the event group in apply: 0 entered, 1 exited, 2 pressed, 3 released. Any other
		/// value matches no case in the switch.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// env goes to the ClosureAtom base and is read back as env in apply, so each call starts
		/// from the environment captured here; globals is not kept.
		/// </summary>
		public MouseAdapterClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Calls the handler chosen by closureid with args; exp is consulted only when the
		/// arguments fail to bind. For example, id 2 with args (form) runs MousePressed, while id 2
		/// with () leaves epfr as the empty stream, so a SymbolAtom exp is returned as is,
		/// CallXOperatorSymbol yields the empty stream, and anything else throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// If closureid has no case, result and epfr both stay null; the empty-stream check
			// below is then skipped and null is returned.
			Flowable result = null;
			Flowable epfr = null;
			switch (closureid)
			{
				case 3: 
					epfr = BindMouseReleasedArguments(args, env, globals);
					// The handler runs only after a successful bind; otherwise result is left for
					// the check after the switch to set.
					if (((object) epfr ) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = MouseReleased(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (epfr.getHead() ))), globals);
					break;
				
				case 2: 
					epfr = BindMousePressedArguments(args, env, globals);
					if (((object) epfr ) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = MousePressed(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (epfr.getHead() ))), globals);
					break;
				
				case 1: 
					epfr = BindMouseExitedArguments(args, env, globals);
					if (((object) epfr ) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = MouseExited(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (epfr.getHead() ))), globals);
					break;
				
				case 0: 
					epfr = BindMouseEnteredArguments(args, env, globals);
					if (((object) epfr ) !=  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						result = MouseEntered(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (epfr.getHead() ))), globals);
					break;
				}

			// The test compares by reference with the shared empty-stream object. The thrown
			// UnknownErrorException carries exp's ToString text, or "Out of the language" when exp
			// is null.
			if (((object) epfr ) ==  ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				if (((object) exp ) ==  ((object) WellKnownSymbols.CallXOperatorSymbol))
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						result = exp;
					else
						throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((object) exp ) ==  null?"Out of the language":((object) exp).ToString());
			return result;
		}
		#endregion
	}
}
