/*
 * Rewrites a matched setClip call expression into one of several target forms. It tries pattern
 * matchers in a fixed order and builds the replacement from functions bound in the environment.
 * apply binds the incoming argument list to the Args pattern. Apply then takes its first element
 * and tries, in turn: a qualified and an unqualified call with four bounds arguments, a qualified
 * and an unqualified call with one rectangle-typed argument, a qualified and an unqualified call
 * with one shape-typed argument, and a catch-all. Each matcher returns KStream.theEmptyStream when
 * it does not match, or otherwise a stream of frames binding names such as Target, Clip or X.
 * Qualified-call matching and multi-valued type checks continue through GenericInternalFunction
 * objects, which the runtime calls back into call with an integer label and a saved state array,
 * so those labels must stay in step with the numbers passed where each one is constructed.
 */
namespace Zenletia.JLCA.Maps
{

	using System;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Vars = Zenletia.JLCA.Maps.AwtSymbols.Variables;
	using Consts = Zenletia.JLCA.Maps.AwtSymbols.Constants;


	/// <summary>
	/// Closure atom whose matchers are the public Match, Bind, Check and Is methods below; every
	/// matcher takes the expression, the frame built so far, the environment and globals, and
	/// returns a Flowable that is KStream.theEmptyStream on failure.
	/// </summary>
	public class com_ms_awt_GraphicsX_setClip : ClosureAtom
	{
	  /// <summary>
	  /// Passes the environment to the base class; apply later reads it back as this.env when
	  /// binding the arguments.
	  /// </summary>
	  public com_ms_awt_GraphicsX_setClip(Environment env) : base(env)
	  {
	  }
	  /// <summary>
	  /// Entry point from the evaluator: binds the argument compound against the Args pattern on
	  /// top of the closure's own environment, then delegates to Apply. The exp parameter is not
	  /// used.
	  /// </summary>
	  public override Flowable apply(Compound args, Flowable exp, Globals globals)
	  {
		Environment env = null;

		env = MUtils.mmpat(Vars.Args, args, this.env);
		return Apply(env, globals);
	  }
	  /// <summary>
	  /// Returns the output of the first pattern that matches. The order matters: a single-argument
	  /// call that passes the rectangle type test is handled before the shape test is ever run, and
	  /// the catch-all is tried last.
	  /// </summary>
	  public Flowable Apply(Environment env, Globals globals)
	  {
		// The expression to rewrite is the first element of the value bound to Args.
		Sexp expr = env.lookupVariable(Vars.Args).getHead();
		Flowable matchresult = null;
		// Each of the first six matchers is handed this same starting frame, so each attempt
		// begins its bindings from it rather than from a frame left by an earlier attempt.
		Frame cframe = PairFrame.nil;

		// Qualified call of the form receiver(target, member) followed by exactly four arguments;
		// binds Target, Member, X, Y, Width and Height.
		if ((matchresult = MatchQualifiedBounds(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
		  // Only the first solution frame is used; adjoining it makes the bound names visible to
		  // lookupVariable below.
		  env = env.adjoin((Frame)(object) matchresult.getHead());
		  // Builds Invoke(Access(Convert(Target), SetClipName),
		  // Arguments(NewObject(Invoke(TypeName(RectangleTypeName), Arguments(Convert X, Convert
		  // Y, Convert Width, Convert Height))))). Each cross with Compound.consFunc prepends to a
		  // list ending in Compound.nil, so the innermost chain keeps the four converted bounds in
		  // source order.
		  return env.lookupVariable(Vars.Invoke).apply(
			env.lookupVariable(Vars.Access).apply(
			  env.lookupVariable(Vars.Convert).apply(env.lookupVariable(Vars.Target).cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, ((Sexp) Consts.SetClipName).cross(Compound.consFunc, Compound.nil)), null, globals)
			.cross(Compound.consFunc,
			  env.lookupVariable(Vars.Arguments).apply(
				env.lookupVariable(Vars.NewObject).apply(
				  env.lookupVariable(Vars.Invoke).apply(
					env.lookupVariable(Vars.TypeName).apply(((Sexp) Consts.RectangleTypeName).cross(Compound.consFunc, Compound.nil), null, globals)
					  .cross(Compound.consFunc,
						env.lookupVariable(Vars.Arguments).apply(
						  env.lookupVariable(Vars.Convert).apply(env.lookupVariable(Vars.X).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
						  env.lookupVariable(Vars.Convert).apply(env.lookupVariable(Vars.Y).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
						  env.lookupVariable(Vars.Convert).apply(env.lookupVariable(Vars.Width).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
						  env.lookupVariable(Vars.Convert).apply(env.lookupVariable(Vars.Height).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals)
						.cross(Compound.consFunc, Compound.nil)), null, globals)
				  .cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals)
			  .cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		// Unqualified call with exactly four arguments, bound to X, Y, Width and Height.
		if ((matchresult = MatchUnqualifiedBounds(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
		  env = env.adjoin((Frame)(object) matchresult.getHead());
		  // Builds MakeCall(FALSE, MakeContext(ContextClass(), ContextMember()), SetClipName,
		  // MakeCallArguments(one MakeCallArgument), TypeName(ResultTypeName)). The single
		  // argument carries an empty modifier, a value made from X through MUtils.theexecuting
		  // with the ExecutingKey marker, and the RectangleTypeName type.
		  return env.lookupVariable(Vars.MakeCall).apply(
			((Sexp) Globals.FALSE).cross(Compound.consFunc,
			  env.lookupVariable(Vars.MakeContext).apply(
				env.lookupVariable(Vars.ContextClass).apply(Compound.nil, null, globals)
				  .cross(Compound.consFunc, env.lookupVariable(Vars.ContextMember).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)
			  .cross(Compound.consFunc,
				((Sexp) Consts.SetClipName).cross(Compound.consFunc,
				  env.lookupVariable(Vars.MakeCallArguments).apply(
					env.lookupVariable(Vars.MakeCallArgument).apply(
					  env.lookupVariable(Vars.ArgumentModifier).apply(Compound.nil, null, globals)
						.cross(Compound.consFunc,
						  env.lookupVariable(Vars.ArgumentValue).apply(MUtils.theexecuting(new Compound((Sexp) Vars.ExecutingKey, Compound.nil), env.lookupVariable(Vars.X)).cross(Compound.consFunc, Compound.nil), null, globals)
							.cross(Compound.consFunc,
							  env.lookupVariable(Vars.TypeName).apply(((Sexp) Consts.RectangleTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals)
					.cross(Compound.consFunc, Compound.nil), null, globals)
				  .cross(Compound.consFunc,
					env.lookupVariable(Vars.TypeName).apply(((Sexp) Consts.ResultTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
		}

		// Qualified call whose receiver binds Target and Member and whose one remaining argument,
		// bound to Clip, passes the rectangle instance test.
		if ((matchresult = MatchQualifiedRectangle(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
		  env = env.adjoin((Frame)(object) matchresult.getHead());
		  // Same outer Invoke and Access shape as the bounds branch, but the new object is of
		  // RegionTypeName and is constructed from the single converted Clip value.
		  return env.lookupVariable(Vars.Invoke).apply(
			env.lookupVariable(Vars.Access).apply(
			  env.lookupVariable(Vars.Convert).apply(env.lookupVariable(Vars.Target).cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, ((Sexp) Consts.SetClipName).cross(Compound.consFunc, Compound.nil)), null, globals)
			.cross(Compound.consFunc,
			  env.lookupVariable(Vars.Arguments).apply(
				env.lookupVariable(Vars.NewObject).apply(
				  env.lookupVariable(Vars.Invoke).apply(
					env.lookupVariable(Vars.TypeName).apply(((Sexp) Consts.RegionTypeName).cross(Compound.consFunc, Compound.nil), null, globals)
					  .cross(Compound.consFunc,
						env.lookupVariable(Vars.Arguments).apply(
						  env.lookupVariable(Vars.Convert).apply(env.lookupVariable(Vars.Clip).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals)
						.cross(Compound.consFunc, Compound.nil)), null, globals)
				  .cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, Compound.nil), null, globals)
			  .cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		// Unqualified call with one argument that passes the rectangle instance test.
		if ((matchresult = MatchUnqualifiedRectangle(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
		  env = env.adjoin((Frame)(object) matchresult.getHead());
		  // No rewrite is built here; the result is whatever the Unchanged function returns for an
		  // empty argument list.
		  return env.lookupVariable(Vars.Unchanged).apply(Compound.nil, null, globals);
		}

		// Qualified call with one argument that passes the shape instance test; reached only when
		// the qualified rectangle branch above did not match.
		if ((matchresult = MatchQualifiedShape(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
		  env = env.adjoin((Frame)(object) matchresult.getHead());
		  // Passes two arguments to setClip: the converted Clip and a member access chain. The
		  // chain starts from TypeName(ModePart1) and then applies Access with ModePart2,
		  // ModePart3, ModePart4 and ModePart5 in that order, so the innermost Access is applied
		  // to the type name.
		  return env.lookupVariable(Vars.Invoke).apply(
			env.lookupVariable(Vars.Access).apply(
			  env.lookupVariable(Vars.Convert).apply(env.lookupVariable(Vars.Target).cross(Compound.consFunc, Compound.nil), null, globals)
				.cross(Compound.consFunc, ((Sexp) Consts.SetClipName).cross(Compound.consFunc, Compound.nil)), null, globals)
			.cross(Compound.consFunc,
			  env.lookupVariable(Vars.Arguments).apply(
				env.lookupVariable(Vars.Convert).apply(env.lookupVariable(Vars.Clip).cross(Compound.consFunc, Compound.nil), null, globals)
				  .cross(Compound.consFunc,
					env.lookupVariable(Vars.Access).apply(
					  env.lookupVariable(Vars.Access).apply(
						env.lookupVariable(Vars.Access).apply(
						  env.lookupVariable(Vars.Access).apply(
							env.lookupVariable(Vars.TypeName).apply(((Sexp) Consts.ModePart1).cross(Compound.consFunc, Compound.nil), null, globals)
							  .cross(Compound.consFunc, ((Sexp) Consts.ModePart2).cross(Compound.consFunc, Compound.nil)), null, globals)
						  .cross(Compound.consFunc, ((Sexp) Consts.ModePart3).cross(Compound.consFunc, Compound.nil)), null, globals)
						.cross(Compound.consFunc, ((Sexp) Consts.ModePart4).cross(Compound.consFunc, Compound.nil)), null, globals)
					  .cross(Compound.consFunc, ((Sexp) Consts.ModePart5).cross(Compound.consFunc, Compound.nil)), null, globals)
					.cross(Compound.consFunc, Compound.nil)), null, globals)
			  .cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		// Unqualified call with one argument that passes the shape instance test.
		if ((matchresult = MatchUnqualifiedShape(expr, cframe, env, globals)) != KStream.theEmptyStream)
		{
		  env = env.adjoin((Frame)(object) matchresult.getHead());
		  // Like the unqualified bounds branch, but with two call arguments: Clip typed as
		  // RegionTypeName, then the constant DefaultModeValue typed as ModeTypeName.
		  return env.lookupVariable(Vars.MakeCall).apply(
			((Sexp) Globals.FALSE).cross(Compound.consFunc,
			  env.lookupVariable(Vars.MakeContext).apply(
				env.lookupVariable(Vars.ContextClass).apply(Compound.nil, null, globals)
				  .cross(Compound.consFunc, env.lookupVariable(Vars.ContextMember).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)
			  .cross(Compound.consFunc,
				((Sexp) Consts.SetClipName).cross(Compound.consFunc,
				  env.lookupVariable(Vars.MakeCallArguments).apply(
					env.lookupVariable(Vars.MakeCallArgument).apply(
					  env.lookupVariable(Vars.ArgumentModifier).apply(Compound.nil, null, globals)
						.cross(Compound.consFunc,
						  env.lookupVariable(Vars.ArgumentValue).apply(MUtils.theexecuting(new Compound((Sexp) Vars.ExecutingKey, Compound.nil), env.lookupVariable(Vars.Clip)).cross(Compound.consFunc, Compound.nil), null, globals)
							.cross(Compound.consFunc,
							  env.lookupVariable(Vars.TypeName).apply(((Sexp) Consts.RegionTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals)
					.cross(Compound.consFunc,
					  env.lookupVariable(Vars.MakeCallArgument).apply(
						env.lookupVariable(Vars.ArgumentModifier).apply(Compound.nil, null, globals)
						  .cross(Compound.consFunc,
							env.lookupVariable(Vars.ArgumentValue).apply(((Sexp) Consts.DefaultModeValue).cross(Compound.consFunc, Compound.nil), null, globals)
							  .cross(Compound.consFunc,
								env.lookupVariable(Vars.TypeName).apply(((Sexp) Consts.ModeTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals)
					  .cross(Compound.consFunc, Compound.nil)), null, globals)
				  .cross(Compound.consFunc,
					env.lookupVariable(Vars.TypeName).apply(((Sexp) Consts.ResultTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
		}

		// Catch-all: MatchAny returns the frame it is given, so the outcome depends only on
		// PairFrame.nil and not on the expression.
		if ((matchresult = MatchAny(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
		  env = env.adjoin((Frame)(object) matchresult.getHead());
		  // Returned for an expression that none of the six patterns accepted.
		  return Compound.nil;
		}
		// Reached only if the catch-all's frame compares equal to the empty stream.
		return Globals.FALSE;
	  }

	/// <summary>
	/// Accepts any expression and adds no bindings; the unchanged frame serves as the match result.
	/// </summary>
	public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
	{
	  return cframe;
	}

	/// <summary>
	/// Checks that the expression's functor is UnqualifiedCall; WfeHelper returns null otherwise,
	/// and on success the call arguments are the cdr of the returned compound.
	/// </summary>
	public Flowable MatchUnqualifiedShape(Sexp exp, Frame cframe, Environment env, Globals globals)
	{

	  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Vars.UnqualifiedCall)) != null)
	  {
		return MatchUnqualifiedShapeArg(((Compound)exp).cdr, cframe, env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Requires exactly one argument, meaning a non-nil list whose cdr is nil. The argument is
	/// bound to Clip and then type-checked.
	/// </summary>
	public Flowable MatchUnqualifiedShapeArg(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	  if (exp != Compound.nil && exp.cdr == Compound.nil)
	  {
		return CheckUnqualifiedShapeArg(BindUnqualifiedShapeArg(exp.car, cframe, env, globals), env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Filters a candidate frame by the shape test. An empty judgment rejects the frame, and a
	/// single judgment keeps it unless that judgment is Globals.FALSE. A judgment with several
	/// values is flat-mapped through label 6 of call, which keeps the frame once for each value
	/// other than FALSE; for example, a stream of two values, one of them FALSE, yields the frame
	/// once.
	/// </summary>
	public Flowable CheckUnqualifiedShapeArg(Flowable matchresult, Environment env, Globals globals)
	{

	  if (matchresult == KStream.theEmptyStream)
	  {
		return KStream.theEmptyStream;
	  }
	  else
	  {
		Flowable matchjudge = null;

		// The test runs in the environment extended by the candidate frame so that Clip resolves
		// to the argument just bound.
		matchjudge = IsUnqualifiedShapeArg(env.adjoin((Frame) matchresult), globals);
		if (matchjudge == KStream.theEmptyStream)
		{
		  matchjudge = KStream.theEmptyStream;
		}
		else if (matchjudge.isSingletonStream())
		{
		  if (matchjudge != Globals.FALSE)
		  {
			matchjudge = matchresult;
		  }
		  else
		  {
			matchjudge = KStream.theEmptyStream;
		  }
		}
		else
		{
		  matchjudge = matchjudge.flatmap((InternalFunction) new GenericInternalFunction(this, 6, new object[] { matchresult }));
		}
		return matchjudge;
	  }
	}

	/// <summary>
	/// Applies IsInstanceOf to the bound Clip and the JavaType built from ShapeJavaType.
	/// </summary>
	public Flowable IsUnqualifiedShapeArg(Environment env, Globals globals)
	{
	  return env.lookupVariable(Vars.IsInstanceOf).apply(env.lookupVariable(Vars.Clip).cross(Compound.consFunc, env.lookupVariable(Vars.JavaType).apply(((Sexp) Consts.ShapeJavaType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}

	/// <summary>
	/// Binds the single argument as Clip; this step never fails.
	/// </summary>
	public Flowable BindUnqualifiedShapeArg(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	  cframe = cframe.addBinding(new Binding(Vars.Clip, exp));
	  return cframe;
	}

	/// <summary>
	/// Qualified form: the functor must be QualifiedCall, its first argument is the receiver and
	/// the rest are the call arguments.
	/// </summary>
	public Flowable MatchQualifiedShape(Sexp exp, Frame cframe, Environment env, Globals globals)
	{

	  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Vars.QualifiedCall)) != null)
	  {
		return MatchQualifiedShapeArgs(((Compound)exp).cdr, cframe, env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Rejects a call with no elements after the functor. Otherwise it matches the receiver first,
	/// then continues each frame that match yields with the remaining arguments through label 5 of
	/// call, carrying the rest list, env and globals in the state array.
	/// </summary>
	public Flowable MatchQualifiedShapeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	  if (exp != Compound.nil)
	  {
		Flowable first = MatchShapeTarget(exp.car, cframe, env, globals);
		GenericInternalFunction continuation = null;
		continuation = new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals });
		return first.flatmap((InternalFunction) continuation);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Continuation step for the qualified shape form: exactly one argument must remain, which is
	/// bound to Clip in the frame from the receiver match and then shape-checked.
	/// </summary>
	public Flowable MatchShapeArg(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	  if (exp != Compound.nil && exp.cdr == Compound.nil)
	  {
		return CheckShapeArg(BindShapeArg(exp.car, cframe, env, globals), env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Same filtering as CheckUnqualifiedShapeArg, with multi-valued judgments routed through label
	/// 4.
	/// </summary>
	public Flowable CheckShapeArg(Flowable matchresult, Environment env, Globals globals)
	{

	  if (matchresult == KStream.theEmptyStream)
	  {
		return KStream.theEmptyStream;
	  }
	  else
	  {
		Flowable matchjudge = null;

		matchjudge = IsShapeArg(env.adjoin((Frame) matchresult), globals);
		if (matchjudge == KStream.theEmptyStream)
		{
		  matchjudge = KStream.theEmptyStream;
		}
		else if (matchjudge.isSingletonStream())
		{
		  if (matchjudge != Globals.FALSE)
		  {
			matchjudge = matchresult;
		  }
		  else
		  {
			matchjudge = KStream.theEmptyStream;
		  }
		}
		else
		{
		  matchjudge = matchjudge.flatmap((InternalFunction) new GenericInternalFunction(this, 4, new object[] { matchresult }));
		}
		return matchjudge;
	  }
	}

	/// <summary>
	/// Shape instance test for the qualified form; the expression is the same as in
	/// IsUnqualifiedShapeArg.
	/// </summary>
	public Flowable IsShapeArg(Environment env, Globals globals)
	{
	  return env.lookupVariable(Vars.IsInstanceOf).apply(env.lookupVariable(Vars.Clip).cross(Compound.consFunc, env.lookupVariable(Vars.JavaType).apply(((Sexp) Consts.ShapeJavaType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}

	/// <summary>
	/// Adds the Clip binding to the frame produced by the receiver match.
	/// </summary>
	public Flowable BindShapeArg(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	  cframe = cframe.addBinding(new Binding(Vars.Clip, exp));
	  return cframe;
	}

	/// <summary>
	/// The receiver must be a Receiver compound; its parts are bound by BindShapeTarget.
	/// </summary>
	public Flowable MatchShapeTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
	{

	  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Vars.Receiver)) != null)
	  {
		return BindShapeTarget(((Compound)exp).cdr, cframe, env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Requires exactly two parts, bound in order to Target and Member; for example (Receiver g m)
	/// binds Target to g and Member to m, while any other length fails.
	/// </summary>
	public Flowable BindShapeTarget(Compound exp, Frame cframe, Environment env, Globals globals)
	{

	  if (exp.Length() == 2)
	  {
		cframe = cframe.addBinding(new Binding(Vars.Target, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(Vars.Member, exp.car));
		exp = exp.cdr;
		return cframe;
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Unqualified rectangle form; same structure as the unqualified shape matcher but tested
	/// against RectangleJavaType.
	/// </summary>
	public Flowable MatchUnqualifiedRectangle(Sexp exp, Frame cframe, Environment env, Globals globals)
	{

	  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Vars.UnqualifiedCall)) != null)
	  {
		return MatchUnqualifiedRectangleArg(((Compound)exp).cdr, cframe, env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Exactly one argument, bound to Clip before the rectangle check.
	/// </summary>
	public Flowable MatchUnqualifiedRectangleArg(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	  if (exp != Compound.nil && exp.cdr == Compound.nil)
	  {
		return CheckUnqualifiedRectangleArg(BindUnqualifiedRectangleArg(exp.car, cframe, env, globals), env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Frame filter for the unqualified rectangle form; multi-valued judgments go through label 3.
	/// </summary>
	public Flowable CheckUnqualifiedRectangleArg(Flowable matchresult, Environment env, Globals globals)
	{

	  if (matchresult == KStream.theEmptyStream)
	  {
		return KStream.theEmptyStream;
	  }
	  else
	  {
		Flowable matchjudge = null;

		matchjudge = IsUnqualifiedRectangleArg(env.adjoin((Frame) matchresult), globals);
		if (matchjudge == KStream.theEmptyStream)
		{
		  matchjudge = KStream.theEmptyStream;
		}
		else if (matchjudge.isSingletonStream())
		{
		  if (matchjudge != Globals.FALSE)
		  {
			matchjudge = matchresult;
		  }
		  else
		  {
			matchjudge = KStream.theEmptyStream;
		  }
		}
		else
		{
		  matchjudge = matchjudge.flatmap((InternalFunction) new GenericInternalFunction(this, 3, new object[] { matchresult }));
		}
		return matchjudge;
	  }
	}

	/// <summary>
	/// Applies IsInstanceOf to Clip and the JavaType built from RectangleJavaType.
	/// </summary>
	public Flowable IsUnqualifiedRectangleArg(Environment env, Globals globals)
	{
	  return env.lookupVariable(Vars.IsInstanceOf).apply(env.lookupVariable(Vars.Clip).cross(Compound.consFunc, env.lookupVariable(Vars.JavaType).apply(((Sexp) Consts.RectangleJavaType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}

	public Flowable BindUnqualifiedRectangleArg(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	  cframe = cframe.addBinding(new Binding(Vars.Clip, exp));
	  return cframe;
	}

	/// <summary>
	/// Qualified rectangle form: receiver first, then a single argument checked against the
	/// rectangle type.
	/// </summary>
	public Flowable MatchQualifiedRectangle(Sexp exp, Frame cframe, Environment env, Globals globals)
	{

	  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Vars.QualifiedCall)) != null)
	  {
		return MatchQualifiedRectangleArgs(((Compound)exp).cdr, cframe, env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Matches the receiver and continues each resulting frame through label 2, which calls
	/// MatchRectangleArg with the remaining arguments.
	/// </summary>
	public Flowable MatchQualifiedRectangleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	  if (exp != Compound.nil)
	  {
		Flowable first = MatchRectangleTarget(exp.car, cframe, env, globals);
		GenericInternalFunction continuation = null;
		continuation = new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals });
		return first.flatmap((InternalFunction) continuation);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Exactly one argument must follow the receiver; it is bound to Clip and rectangle-checked.
	/// </summary>
	public Flowable MatchRectangleArg(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	  if (exp != Compound.nil && exp.cdr == Compound.nil)
	  {
		return CheckRectangleArg(BindRectangleArg(exp.car, cframe, env, globals), env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Frame filter for the qualified rectangle form; multi-valued judgments go through label 1.
	/// </summary>
	public Flowable CheckRectangleArg(Flowable matchresult, Environment env, Globals globals)
	{

	  if (matchresult == KStream.theEmptyStream)
	  {
		return KStream.theEmptyStream;
	  }
	  else
	  {
		Flowable matchjudge = null;

		matchjudge = IsRectangleArg(env.adjoin((Frame) matchresult), globals);
		if (matchjudge == KStream.theEmptyStream)
		{
		  matchjudge = KStream.theEmptyStream;
		}
		else if (matchjudge.isSingletonStream())
		{
		  if (matchjudge != Globals.FALSE)
		  {
			matchjudge = matchresult;
		  }
		  else
		  {
			matchjudge = KStream.theEmptyStream;
		  }
		}
		else
		{
		  matchjudge = matchjudge.flatmap((InternalFunction) new GenericInternalFunction(this, 1, new object[] { matchresult }));
		}
		return matchjudge;
	  }
	}

	/// <summary>
	/// Rectangle test for the qualified form, the same expression as IsUnqualifiedRectangleArg.
	/// </summary>
	public Flowable IsRectangleArg(Environment env, Globals globals)
	{
	  return env.lookupVariable(Vars.IsInstanceOf).apply(env.lookupVariable(Vars.Clip).cross(Compound.consFunc, env.lookupVariable(Vars.JavaType).apply(((Sexp) Consts.RectangleJavaType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}

	/// <summary>
	/// Adds Clip to the frame carried over from the receiver match.
	/// </summary>
	public Flowable BindRectangleArg(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	  cframe = cframe.addBinding(new Binding(Vars.Clip, exp));
	  return cframe;
	}

	/// <summary>
	/// Receiver match for the qualified rectangle form.
	/// </summary>
	public Flowable MatchRectangleTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
	{

	  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Vars.Receiver)) != null)
	  {
		return BindRectangleTarget(((Compound)exp).cdr, cframe, env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Binds Target and Member from a two-part receiver; any other length fails the match.
	/// </summary>
	public Flowable BindRectangleTarget(Compound exp, Frame cframe, Environment env, Globals globals)
	{

	  if (exp.Length() == 2)
	  {
		cframe = cframe.addBinding(new Binding(Vars.Target, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(Vars.Member, exp.car));
		exp = exp.cdr;
		return cframe;
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Unqualified bounds form; no type test is made, only the argument count is checked.
	/// </summary>
	public Flowable MatchUnqualifiedBounds(Sexp exp, Frame cframe, Environment env, Globals globals)
	{

	  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Vars.UnqualifiedCall)) != null)
	  {
		return BindUnqualifiedBounds(((Compound)exp).cdr, cframe, env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Binds four arguments in order to X, Y, Width and Height; for example (1 2 3 4) gives X=1,
	/// Y=2, Width=3 and Height=4. Any other count returns the empty stream.
	/// </summary>
	public Flowable BindUnqualifiedBounds(Compound exp, Frame cframe, Environment env, Globals globals)
	{

	  if (exp.Length() == 4)
	  {
		cframe = cframe.addBinding(new Binding(Vars.X, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(Vars.Y, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(Vars.Width, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(Vars.Height, exp.car));
		exp = exp.cdr;
		return cframe;
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Qualified bounds form: receiver, then exactly four arguments.
	/// </summary>
	public Flowable MatchQualifiedBounds(Sexp exp, Frame cframe, Environment env, Globals globals)
	{

	  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Vars.QualifiedCall)) != null)
	  {
		return MatchQualifiedBoundsArgs(((Compound)exp).cdr, cframe, env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Label 0 continues each receiver frame with BindBounds over the remaining arguments.
	/// </summary>
	public Flowable MatchQualifiedBoundsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	  if (exp != Compound.nil)
	  {
		Flowable first = MatchBoundsTarget(exp.car, cframe, env, globals);
		GenericInternalFunction continuation = null;
		continuation = new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals });
		return first.flatmap((InternalFunction) continuation);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Four-argument binder used after the receiver match; it extends the receiver's frame, so the
	/// final frame holds Target, Member, X, Y, Width and Height.
	/// </summary>
	public Flowable BindBounds(Compound exp, Frame cframe, Environment env, Globals globals)
	{

	  if (exp.Length() == 4)
	  {
		cframe = cframe.addBinding(new Binding(Vars.X, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(Vars.Y, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(Vars.Width, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(Vars.Height, exp.car));
		exp = exp.cdr;
		return cframe;
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Receiver match for the qualified bounds form.
	/// </summary>
	public Flowable MatchBoundsTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
	{

	  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Vars.Receiver)) != null)
	  {
		return BindBoundsTarget(((Compound)exp).cdr, cframe, env, globals);
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Two-part receiver binder; same rule as BindShapeTarget.
	/// </summary>
	public Flowable BindBoundsTarget(Compound exp, Frame cframe, Environment env, Globals globals)
	{

	  if (exp.Length() == 2)
	  {
		cframe = cframe.addBinding(new Binding(Vars.Target, exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(Vars.Member, exp.car));
		exp = exp.cdr;
		return cframe;
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	}

	/// <summary>
	/// Callback dispatched by GenericInternalFunction: label is the number given at construction,
	/// state is the object array stored with it, and arg is the current stream element. Labels 0, 2
	/// and 5 receive a frame and continue argument matching; labels 1, 3, 4 and 6 receive a
	/// type-test value and return the saved frame unless that value is Globals.FALSE.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
	  Flowable retval = null;

	  switch (label)
	  {
	// Qualified bounds continuation; state holds the remaining arguments, env and globals.
	case 0:
	  retval = BindBounds((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
	  break;
	// Qualified rectangle filter; state[0] is the candidate frame.
	case 1:
	  if ((object) arg != Globals.FALSE)
	  {
		retval = (Flowable) state[0];
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	  break;
	// Qualified rectangle continuation after the receiver match.
	case 2:
	  retval = MatchRectangleArg((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
	  break;
	// Unqualified rectangle filter.
	case 3:
	  if ((object) arg != Globals.FALSE)
	  {
		retval = (Flowable) state[0];
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	  break;
	// Qualified shape filter.
	case 4:
	  if ((object) arg != Globals.FALSE)
	  {
		retval = (Flowable) state[0];
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	  break;
	// Qualified shape continuation after the receiver match.
	case 5:
	  retval = MatchShapeArg((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
	  break;
	// Unqualified shape filter.
	case 6:
	  if ((object) arg != Globals.FALSE)
	  {
		retval = (Flowable) state[0];
	  }
	  else
	  {
		return KStream.theEmptyStream;
	  }
	  break;
	  }

	  // A label not listed above leaves retval null.
	  return retval;
	}
  }

}
