/*
 * Pattern-matches argument lists into frames and chains rule definitions and queries over a shared
 * Environment. Each step returns a Flowable, where KStream.theEmptyStream means no match and
 * Globals.FALSE means a failed query. EvaluateSingle through BindSegmentArguments walk one
 * expression shape, binding Segment1Symbol to one item and Segment2Symbol to a SegmentAtom over a
 * later list, and hand back the frame itself as the result. InstallRuleDefinitions defines
 * variables, runs ApplyRuleQuery to overwrite some of them from a matched EpairSymbol head, then
 * post-processes NewParamsSymbol, so its step order matters. The Reduce and Normalize methods
 * guard conditions: symbolic ones throw, FALSE selects a fallback stream and anything else passes
 * through as itself.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
	using System;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
	/// <summary>
	/// Entry of the match chain, which accepts only a list of exactly one element. For example, (x)
	/// goes on with x, while nil or (x y) yields the empty stream with no bindings. The frame
	/// passed in is extended step by step down the chain.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return ((object) exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp .cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?EvaluateAfterFunctor(exp .car, cframe, env, globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	}
	/// <summary>
	/// Checks exp against CallSymbol with wfeFunctorCheckExpression. A non-null result is cast to
	/// Compound and only its cdr, the items after the head, goes on. A null result ends the match
	/// as the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAfterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		// The assignment reuses exp for the checked value, so the cast in the true branch works on
		// what the check returned rather than on the original argument.
		return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CallSymbol)) != null?BindFirstThenEvaluate((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	}
	/// <summary>
	/// Needs at least one item. The first is bound to Segment1Symbol, and the rest must then be
	/// exactly one item, which is handed to EvaluateBodyAfterFunctor. For a list (a b) the frame
	/// gains Segment1Symbol = a and b goes on; (a) or (a b c) yields the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstThenEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if((object) exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
			// addBinding returns the extended frame, so its result is reassigned to cframe.
			// Dropping the assignment would pass the match on without the Segment1Symbol binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Segment1Symbol, exp .car));
			exp = exp .cdr;
		}else{
			// An empty argument list has nothing to bind, so the match fails here.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return (( object) exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp .cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?EvaluateBodyAfterFunctor(exp .car, cframe, env, globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	}
	/// <summary>
	/// Second functor check, this time against ParamSymbol. On success the items after the head
	/// become the body that EvaluateBody binds as a whole.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyAfterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ParamSymbol)) != null?EvaluateBody((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	}
	/// <summary>
	/// Passes the same list as both arguments of BindSegmentArguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return BindSegmentArguments(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Last step of the chain. It binds Segment2Symbol to a SegmentAtom built from the whole
	/// remaining list and nil, and returns the extended frame itself as the Flowable result, the
	/// one solution of a successful match. ApplyRuleQuery reads a frame result the same way, with
	/// getHead() and a cast to Frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Segment2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Sets up rule variables in env in a fixed order, forcing each step with forceAllSolutions so
	/// it completes before the next one reads it. AnonymousResultSymbol is defined as ArrowSymbol's
	/// value applied to the one-element list of AnonymousClassSymbol's value. AnonymousNameSymbol
	/// starts as Constants.m21076, and NewParamsSymbol as SegmentSymbol's value applied to no
	/// arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallRuleDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		env.defineVariable(TranslationSymbols.AnonymousResultSymbol, env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousClassSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
		env.defineVariable(TranslationSymbols.AnonymousNameSymbol, Constants.m21076).forceAllSolutions();
		env.defineVariable(TranslationSymbols.NewParamsSymbol, env.lookupVariable(TranslationSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
		// ApplyRuleQuery reads AnonymousResultSymbol, so it has to follow the definitions above.
		// On a match it sets NewParamsSymbol and AnonymousNameSymbol from the matched head.
		ApplyRuleQuery(env, globals).forceAllSolutions();
		// Replaces NewParamsSymbol with ProcessNewParamsSymbol's value applied to it. It therefore
		// works on whatever value NewParamsSymbol holds after ApplyRuleQuery has run.
		env.setVariable(TranslationSymbols.NewParamsSymbol, env.lookupVariable(TranslationSymbols.ProcessNewParamsSymbol).apply(env.lookupVariable(TranslationSymbols.NewParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
		// Only this last step stays lazy. InsideInterfaceSymbol's value is piped through two
		// continuations carrying env and globals, and the resulting stream is returned to the
		// caller unforced.
		return env.lookupVariable(TranslationSymbols.InsideInterfaceSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[]{ env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2376, 2375, this, env, globals));
	}
	/// <summary>
	/// Condition guard: a symbolic arg cannot be decided here and throws UnknownErrorException. The
	/// test against Globals.FALSE is by reference, so only that singleton picks the fallback, which
	/// continues from IsStaticMethodSymbol's value. Any other constant is returned as the result
	/// itself.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if(arg.symbolicP()){
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		return ((object) arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(TranslationSymbols.IsStaticMethodSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new object[]{ env, globals})):arg);
	}
	/// <summary>
	/// Same guard as ReduceCondition. On FALSE, however, the fallback starts from
	/// InsideFunctionSymbol's value and passes through an ifinternalfunction step before the final
	/// continuation.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionWithIf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if(arg.symbolicP()){
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		return ((object) arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(TranslationSymbols.InsideFunctionSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2374, 2373, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[]{ env, globals})):arg);
	}
	/// <summary>
	/// Works only as a guard: symbolic args throw, and a constant comes back as itself in both
	/// branches. This holds because the FALSE branch returns the same Globals.FALSE singleton it
	/// compared against.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NormalizeCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if(arg.symbolicP()){
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		return ((object) arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:arg);
	}
	/// <summary>
	/// Matches the head of AnonymousResultSymbol's value against an EpairSymbol pattern with two
	/// arguments, starting from the empty PairFrame.nil. Only the first solution is used: its frame
	/// is adjoined to env, and SetQueryResult copies the bound values out. A head that does not
	/// match yields Globals.FALSE and leaves NewParamsSymbol and AnonymousNameSymbol as they were.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lhs = env.lookupVariable(TranslationSymbols.AnonymousResultSymbol).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// The comparison is by reference to the shared empty stream, which is how each match step
		// in this file signals failure.
		if((object) (solutions = MatchRuleHead2(lhs, currentFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			return SetQueryResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead()), globals);
		}else{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
	}
	/// <summary>
	/// Runs in the environment extended with the match frame, so ParamsSymbol and NameSymbol
	/// resolve to the values BindTwoArguments2 bound. The first assignment is forced here. The
	/// second is returned lazily and must be forced by the caller, as InstallRuleDefinitions does
	/// with ApplyRuleQuery's result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetQueryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		env.setVariable(TranslationSymbols.NewParamsSymbol, env.lookupVariable(TranslationSymbols.ParamsSymbol)).forceAllSolutions();
		return env.setVariable(TranslationSymbols.AnonymousNameSymbol, env.lookupVariable(TranslationSymbols.NameSymbol));
	}
	/// <summary>
	/// Performs the EpairSymbol functor check, then passes the items after the head to
	/// BindTwoArguments2.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.EpairSymbol)) != null?BindTwoArguments2((( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals):Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	}
	/// <summary>
	/// Needs exactly two arguments. For (p n) the frame gains ParamsSymbol = p and NameSymbol = n
	/// and is returned as the single solution. (p) or (p n x) gives the empty stream, so
	/// ApplyRuleQuery returns FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if(exp.Length() == 2){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ParamsSymbol, exp .car));
			exp = exp .cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.NameSymbol, exp .car));
			exp = exp .cdr;
			return cframe;
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Builds the one-element form (GetCompleteNameSymbol) and passes it with BaseTypeSymbol's
	/// value to MUtils.theexecuting. It applies the result to no arguments and keeps the first
	/// result as rhs. It then tries two alternatives in order, and only the first that yields a
	/// solution is used.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQueryBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp rhs = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.GetCompleteNameSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TranslationSymbols.BaseTypeSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead();
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions2 = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// First alternative: a non-StringAtom rhs already gives the empty stream in
		// EvaluateStringAtom. Otherwise each solution goes through one more continuation. The
		// first surviving frame is adjoined before the method returns NewInstanceSymbol's value
		// applied to ArrowSymbol's value applied to CallKeywordSymbol's value.
		if((object) (solutions2 = EvaluatePatternAtom(rhs, currentFrame2, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[]{ env, globals}))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions2.getHead());
			return env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.CallKeywordSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}else{
			// Fallback: PassThroughFrame2 hands back the PairFrame.nil it is given, so no new
			// bindings are added. This branch then checks whether the segment length of
			// ParamsSymbol's value equals Constants.m21264, continuing through an
			// ifinternalfunction step.
			if((object) (solutions2 = PassThroughFrame2(rhs, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions2.getHead());
				return env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentLengthSymbol).apply(env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.m21264).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2368, 2367, this, env, globals));
			}else{
				// Reached only when PassThroughFrame2's result is the empty stream itself.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
	}
	/// <summary>
	/// Evaluates NotMapSymbol's value fully and discards it. It then builds the same result,
	/// NewInstanceSymbol over ArrowSymbol over CallKeywordSymbol, that ExecuteQueryBody returns on
	/// its first branch.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAssertionAndQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		env.lookupVariable(TranslationSymbols.NotMapSymbol).forceAllSolutions();
		return env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.CallKeywordSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}
	/// <summary>
	/// Accepts any expr and succeeds with the incoming frame unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return cframe;
	}
	/// <summary>
	/// Applies MtMap3Symbol's value to a three-item list: the values of BaseTypeSymbol,
	/// TypeCompleteNameSymbol and BaseTypeSymbol again. It wraps that in NullCheckSymbol's value,
	/// then runs the result through an ifinternalfunction step and a further continuation. Nothing
	/// is forced here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTailQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply(env.lookupVariable(TranslationSymbols.MtMap3Symbol).apply(env.lookupVariable(TranslationSymbols.BaseTypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.TypeCompleteNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.BaseTypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2366, 2365, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[]{ env, globals}));
	}
	/// <summary>
	/// Pattern entry used by ExecuteQueryBody; it delegates straight to EvaluateWithDelayed.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		return EvaluateWithDelayed(exp, cframe, env, globals);
	}
	/// <summary>
	/// Uses the same symbolic guard as ReduceCondition. On FALSE it applies StringSymbol to a list
	/// built in order from Segment1Symbol's value, Constants.z121159, Segment2Symbol's value,
	/// Constants.z121159 again and Segment2Symbol's value again. appendFunc joins each segment
	/// value and consFunc adds each single item. MtMap3Symbol's value is applied to
	/// MethodRefSymbol's value, that string and CallKeywordSymbol's value. The result is wrapped in
	/// NullCheckSymbol and passed through an ifinternalfunction step and a continuation.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAppendCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if(arg.symbolicP()){
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		return ((object) arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(TranslationSymbols.NullCheckSymbol).apply(env.lookupVariable(TranslationSymbols.MtMap3Symbol).apply(env.lookupVariable(TranslationSymbols.MethodRefSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.Segment1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.z121159).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Constants.z121159).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.Segment2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.CallKeywordSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2364, 2363, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{ env, globals})):arg);
	}
	/// <summary>
	/// Same behaviour as NormalizeCondition: it throws on a symbolic arg and otherwise returns arg
	/// itself.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseToConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if(arg.symbolicP()){
			throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
		}
		return ((object) arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:arg);
	}
	/// <summary>
	/// Runs EvaluateStringAtom first, then feeds each of its solutions to a continuation that also
	/// receives the original exp, env and globals. An empty first stream gives the continuation
	/// nothing to run on.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
		a=EvaluateStringAtom(exp, cframe, env, globals);
		return a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[]{ exp, env, globals}));
	}
	/// <summary>
	/// Binds TypeCompleteNameSymbol to exp and returns the extended frame as the single solution.
	/// BuildTailQuery reads a TypeCompleteNameSymbol value from env.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.TypeCompleteNameSymbol, exp));
		return cframe;
	}
	/// <summary>
	/// Only StringAtom input is matched: its characters are turned into a list with toCharList and
	/// handed to Evaluate with the current frame. Any other Sexp gives the empty stream, which ends
	/// the match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
		if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom){
			return Evaluate((( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(object)exp).toCharList(), cframe, env, globals);
		}else{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
}
