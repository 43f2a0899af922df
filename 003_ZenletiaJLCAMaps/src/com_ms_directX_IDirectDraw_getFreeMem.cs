/*
 * Rewrites a call expression into a new expression tree by trying three patterns in order. apply
 * binds the incoming arguments against ArgsPattern, and Rewrite takes the head of that binding and
 * tries the qualified-call matcher, then the unqualified one, then a fallback that yields an empty
 * list. Each matcher returns either a binding frame or KStream.theEmptyStream. A qualified match
 * is built up through flatmap callbacks: MatchQualifiedCallArgs re-enters call with label 0, and
 * the target check re-enters ifmethod with label 105 or 106.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_directX_IDirectDraw_getFreeMem:ClosureAtom
	{
		public com_ms_directX_IDirectDraw_getFreeMem(Environment env) : base(env)
		{
		}
		/// <summary>
		/// Binds args against ArgsPattern in the closure's environment, then hands the extended
		/// environment to Rewrite.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _newenv = null;
			_newenv = MUtils.mmpat(MapSymbols.Variables.ArgsPattern, args, env);
			return Rewrite(_newenv, globals);
		}
		public Flowable Rewrite(Environment _newenv, Globals globals)
		{
			// Only the head of the value bound to ArgsPattern is inspected; each matcher starts
			// from the empty PairFrame.nil frame.
			Sexp _head = _newenv.lookupVariable(MapSymbols.Variables.ArgsPattern).getHead();
			Flowable _rml;
			Frame _cframe = PairFrame.nil;
			// Order matters: the qualified form is tried first, so a head matching it never
			// reaches the unqualified or fallback branches. Failure is detected by reference
			// comparison with the shared empty stream.
			if ((object)(_rml = MatchQualifiedCall(_head, _cframe, _newenv, globals)) != (object)KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is adjoined, so the bindings
				// TargetExpression, TargetType and CallArguments become visible to the lookups
				// below.
				_newenv = _newenv.adjoin((Frame)_rml.getHead());
				// Applies TargetCheck to the list (TargetExpression, TargetCheckArgument()). The
				// result is flatmapped through an ifinternalfunction carrying labels 106 and 105,
				// which are the two cases ifmethod builds.
				return _newenv.lookupVariable(MapSymbols.Variables.TargetCheck)
				.apply(_newenv.lookupVariable(MapSymbols.Variables.TargetExpression)
				.cross(Compound.consFunc, _newenv.lookupVariable(MapSymbols.Variables.TargetCheckArgument)
				.apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil)), null, globals)
				.flatmap(new ifinternalfunction(106, 105, this, _newenv, globals));
			}
			else if ((object)(_rml = MatchUnqualifiedCall(_head, _cframe, _newenv, globals)) != (object)KStream.theEmptyStream)
			{
				_newenv = _newenv.adjoin((Frame)_rml.getHead());
				// Builds ResultFunction applied to a five-element list: FALSE,
				// InvocationFunction(ThisReference()), MethodName,
				// BuildArguments(BuildArgument(CreateCaps(), ConvertArgument(converted
				// CallArguments), DefaultValue())), DefaultValue(). The converted value comes from
				// running the ArgumentConversion form against CallArguments through
				// MUtils.theexecuting.
				return _newenv.lookupVariable(MapSymbols.Variables.ResultFunction)
				.apply(((Sexp)Globals.FALSE)
				.cross(Compound.consFunc, _newenv.lookupVariable(MapSymbols.Variables.InvocationFunction)
				.apply(_newenv.lookupVariable(MapSymbols.Variables.ThisReference)
				.apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, ((Sexp)MapSymbols.Constants.MethodName)
				.cross(Compound.consFunc, _newenv.lookupVariable(MapSymbols.Variables.BuildArguments)
				.apply(_newenv.lookupVariable(MapSymbols.Variables.BuildArgument)
				.apply(_newenv.lookupVariable(MapSymbols.Variables.CreateCaps)
				.apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, _newenv.lookupVariable(MapSymbols.Variables.ConvertArgument)
				.apply(MUtils.theexecuting(new Compound(MapSymbols.Variables.ArgumentConversion, Compound.nil), _newenv.lookupVariable(MapSymbols.Variables.CallArguments))
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, _newenv.lookupVariable(MapSymbols.Variables.DefaultValue)
				.apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil))), null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, _newenv.lookupVariable(MapSymbols.Variables.DefaultValue)
				.apply(Compound.nil, null, globals)
				.cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((object)(_rml = MatchFallback(_head, PairFrame.nil, _newenv, globals)) != (object)KStream.theEmptyStream)
			{
				// The fallback adds no bindings of interest, and the rewrite result is the empty
				// list.
				_newenv = _newenv.adjoin((Frame)_rml.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any head by returning the frame it is given unchanged.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchUnqualifiedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp has the UnqualifiedCallFunctor
			// functor; its argument list (cdr) is then matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.UnqualifiedCallFunctor)) != null)
				return MatchUnqualifiedCallArgs(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchUnqualifiedCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument: (a) binds CallArguments to a itself, not to the list,
			// while () or (a b) gives the empty stream.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.CallArguments,(Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchQualifiedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.QualifiedCallFunctor)) != null)
				return MatchQualifiedCallArgs(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must be a target form; every frame MatchTarget produces is then
		/// continued by matching the remaining arguments.
		/// </summary>
		public Flowable MatchQualifiedCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				Flowable _rml = MatchTarget(exp.car, cframe, env, globals);
				com_ms_directX_IDirectDraw_getFreeMem t = this;
				int l = 0;
				// The state slots must stay in this order, because call casts state[0] to
				// Compound, state[1] to Environment and state[2] to Globals.
				object[] s = new object[3];
				s[0] = exp.cdr;
				s[1] = env;
				s[2] = globals;
				// Label 0 routes each target frame back through call into MatchRemainingArgs, so
				// the result stream is empty when either step fails.
				return _rml.flatmap(new GenericInternalFunction(t, l, s));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-argument rule as MatchUnqualifiedCallArgs, applied to the arguments after the
		/// target and extending the target's frame.
		/// </summary>
		public Flowable MatchRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.CallArguments,(Flowable)exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a TargetFunctor form, whose arguments are then bound by
			// MatchTargetArgs.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MapSymbols.Variables.TargetFunctor)) != null)
				return MatchTargetArgs(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments: for a target form over (e T), TargetExpression is bound
			// to e and TargetType to T. Any other count yields the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.TargetExpression,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.TargetType,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Callback entry for GenericInternalFunction: arg is the frame produced upstream. Only
		/// label 0 is handled, and other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _temporary_retvars_ = null;
			int _temporaryvar_= label;
			if (_temporaryvar_ == 0)
				_temporary_retvars_ = MatchRemainingArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
			return _temporary_retvars_;
		}
		/// <summary>
		/// Callback entry for the target check's ifinternalfunction. Both cases build
		/// BuildResult(BuildCall(receiver, MethodName), MakeList(CapsAccessor(FieldAccess(...))))
		/// and differ only in receiver and argument handling.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable _temporary_retvars_ = null;
			switch (label)
			{
				// Receiver is the wrapped TargetExpression. The field access pairs
				// MakeIdentifier(CapsFieldName) with CallArguments passed through CapsConversion
				// together with MakeList(ConversionFlag).
				case 105:
					_temporary_retvars_ = env.lookupVariable(MapSymbols.Variables.BuildResult)
					.apply(env.lookupVariable(MapSymbols.Variables.BuildCall)
					.apply(env.lookupVariable(MapSymbols.Variables.WrapExpression)
					.apply(env.lookupVariable(MapSymbols.Variables.TargetExpression)
					.cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, ((Sexp)MapSymbols.Constants.MethodName).cross(Compound.consFunc, Compound.nil)), null, globals)
					.cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.MakeList)
					.apply(env.lookupVariable(MapSymbols.Variables.CapsAccessor)
					.apply(env.lookupVariable(MapSymbols.Variables.FieldAccess)
					.apply(env.lookupVariable(MapSymbols.Variables.MakeIdentifier)
					.apply(((Sexp)MapSymbols.Constants.CapsFieldName).cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.CapsConversion)
					.apply(env.lookupVariable(MapSymbols.Variables.WrapExpression)
					.apply(env.lookupVariable(MapSymbols.Variables.CallArguments)
					.cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.MakeList)
					.apply(((Sexp)MapSymbols.Constants.ConversionFlag).cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, Compound.nil)), null, globals)
					.cross(Compound.consFunc, Compound.nil)), null, globals)
					.cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				// Receiver is MakeIdentifier(ReceiverName) instead of the target. The wrapped
				// CallArguments go straight into the field access, with no CapsConversion step.
				case 106:
					_temporary_retvars_ = env.lookupVariable(MapSymbols.Variables.BuildResult)
					.apply(env.lookupVariable(MapSymbols.Variables.BuildCall)
					.apply(env.lookupVariable(MapSymbols.Variables.MakeIdentifier)
					.apply(((Sexp)MapSymbols.Constants.ReceiverName).cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, ((Sexp)MapSymbols.Constants.MethodName).cross(Compound.consFunc, Compound.nil)), null, globals)
					.cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.MakeList)
					.apply(env.lookupVariable(MapSymbols.Variables.CapsAccessor)
					.apply(env.lookupVariable(MapSymbols.Variables.FieldAccess)
					.apply(env.lookupVariable(MapSymbols.Variables.MakeIdentifier)
					.apply(((Sexp)MapSymbols.Constants.CapsFieldName).cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, env.lookupVariable(MapSymbols.Variables.WrapExpression)
					.apply(env.lookupVariable(MapSymbols.Variables.CallArguments)
					.cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, Compound.nil)), null, globals)
					.cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, Compound.nil), null, globals)
					.cross(Compound.consFunc, Compound.nil)), null, globals);
					break;

				// Unknown labels leave the result null.
				default:
					break;
			}
			return _temporary_retvars_;
		}
	}
}
