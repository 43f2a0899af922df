/*
 * Evaluates rule and query forms for a closure by pattern-matching s-expressions against frames of
 * bindings and producing lazy result streams. Matchers take an expression and a frame and return
 * either that frame, possibly extended, as a one-result stream or the empty stream on failure.
 * Dispatchers such as EvaluateRuleDefinition and ExecuteQueryChain try matchers in a fixed order,
 * adjoin the first matching frame to the environment, and hand it to a handler that looks up
 * variables, applies them and defines results. Steps that only matter for their side effects call
 * forceAllSolutions so that the lazy streams actually run.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	using SexpConstants = Zenletia.Evaluator.Invocations.SexpConstants;
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class RuleClosure:ClosureAtom
{
/// <summary>
/// The checked expression, not the original, is what gets evaluated; a null check result yields the
/// empty stream.
/// </summary>
public Flowable EvaluateExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) 
		return this.EvaluateCompound((Compound) exp, cframe, env, globals);
		else 
		return KStream.theEmptyStream;
	}
	
/// <summary>
/// The head (car) is evaluated first; each frame it yields is passed through the continuation
/// chosen by code 53, which carries the tail (cdr), env and globals. An empty list gives no
/// results.
/// </summary>
public Flowable EvaluateCompound(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		if (exp != Compound.nil)
		{
			Flowable evaluated = this.EvaluateInterleaved((Sexp) exp.car, cframe, env, globals);
			RuleClosure thisInstance = this;
			int code = 53;
			object[] parameters = new object[]{exp.cdr, env, globals};
			return evaluated.flatmap((InternalFunction) new GenericInternalFunction(thisInstance, code, parameters));
		}
		else 
		return KStream.theEmptyStream;
	}
	
/// <summary>
/// Binds Rest to a SegmentAtom that wraps the whole list with a nil tail, so a later lookup of Rest
/// sees every element of exp.
/// </summary>
public Flowable EvaluateSegmentFrame(Compound exp,Frame cframe,Environment env,Globals globals)
	{
		return this.BindSegmentAtom(exp, exp, cframe, env, globals);
	}
	
public Flowable BindSegmentAtom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	{
		// addBinding's result is reassigned, so the returned frame carries the new binding.
		cframe = cframe.addBinding(new Binding(SymbolNames.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		return cframe;
	}
	
/// <summary>
/// The original frame is captured before matching so the deferred alternative (code 52) starts from
/// the same bindings as the assertion match rather than any extended ones.
/// </summary>
public Flowable EvaluateInterleaved(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		Frame originalFrame = cframe;
		Flowable matched = null;
		matched = this.MatchAssertion(exp, cframe, env, globals);
		Flowable assertions = matched;
		RuleClosure thisInstance = this;
		int code = 52;
		object[] parameters = new object[]{exp, originalFrame, env, globals};
		// The promise is not forced here; interleave receives it as a deferred second source of
		// results.
		return assertions.interleave((Forzable) new GenericPromise(thisInstance, code, parameters));
	}
	
/// <summary>
/// Succeeds when exp is the DollarDot symbol itself or a typed expression wrapping it; the frame is
/// returned unchanged because nothing is bound. For example, a bare DollarDot matches, but any
/// other symbol or list gives the empty stream.
/// </summary>
public Flowable MatchDirective(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if (!(exp.equalp(SymbolNames.DollarDot))) if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(SymbolNames.DollarDot))) return KStream.theEmptyStream;
		return cframe;
	}
	
/// <summary>
/// Same test as MatchDirective but against DollarId, so both forms of the symbol match and the
/// frame stays unchanged.
/// </summary>
public Flowable MatchAssertion(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		if (!(exp.equalp(SymbolNames.DollarId))) if (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(SymbolNames.DollarId))) return KStream.theEmptyStream;
		return cframe;
	}
	
/// <summary>
/// Only the first element of MethodRef's stream is matched. Each branch is tried only when the
/// previous one returns the empty stream, and Globals.FALSE is returned when neither matches.
/// </summary>
public Flowable EvaluateRuleDefinition(Environment env,Globals globals)
	{
		Sexp parsedEquations = env.lookupVariable(SymbolNames.MethodRef).getHead();
		Flowable matched = null;
		Frame cframe = PairFrame.nil;
		if ((matched = this.MatchEquations(parsedEquations, cframe, env, globals)) != KStream.theEmptyStream) 
		return this.ProcessAssertions(env.adjoin((Frame) matched.getHead()), globals);
		else if ((matched = this.PassFrame(parsedEquations, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
		{
			env = env.adjoin((Frame) matched.getHead());
			return Compound.nil;
		}
		else 
		return Globals.FALSE;
	}
	
/// <summary>
/// Accepts any expression and returns the given frame as-is, acting as the catch-all branch.
/// </summary>
public Flowable PassFrame(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
		return cframe;
	}
	
/// <summary>
/// The order is fixed: both IsProfiling conditionals run before ProfilerResult is defined and both
/// later ones run after it, each forced so its effects happen at that point.
/// </summary>
public Flowable ProcessAssertions(Environment env,Globals globals)
	{
		env.lookupVariable(SymbolNames.IsProfiling).flatmap((InternalFunction) new ifinternalfunction(2174, 2173, (Ifable) this, env, globals)).flatmap((InternalFunction) new ifinternalfunction(2176, 2175, (Ifable) this, env, globals)).forceAllSolutions();
		((Sexp) env.defineVariable(SymbolNames.ProfilerResult, env.lookupVariable(SymbolNames.StringCheck).apply(env.lookupVariable(SymbolNames.TheMethodName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).flatmap((InternalFunction) new ifinternalfunction(2238, 2237, (Ifable) this, env, globals)))).forceAllSolutions();
		// These run after ProfilerResult is defined, so they can observe it.
		env.lookupVariable(SymbolNames.IsProfiling).flatmap((InternalFunction) new ifinternalfunction(2240, 2239, (Ifable) this, env, globals)).flatmap((InternalFunction) new ifinternalfunction(2242, 2241, (Ifable) this, env, globals)).forceAllSolutions();
		// Reads the variable back from env instead of keeping the stream built above.
		return env.lookupVariable(SymbolNames.ProfilerResult);
	}
	
/// <summary>
/// TheMethodName is wrapped as a one-element argument list, converted by StringToNumbers, and its
/// first result is matched against six patterns in turn. Earlier patterns take precedence, so
/// reordering the branches changes which handler runs for input that more than one matcher accepts.
/// </summary>
public Flowable ExecuteQueryChain(Environment env,Globals globals)
	{
		Sexp parsedOutput = env.lookupVariable(SymbolNames.StringToNumbers).apply(env.lookupVariable(SymbolNames.TheMethodName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).getHead();
		Flowable result = null;
		Frame cframe = PairFrame.nil;
		// Each matcher's frames are filtered through a continuation (codes 14, 25, 36, 41, 46, 51)
		// before the emptiness test, so a pattern that matches but fails its continuation falls
		// through to the next branch.
		if ((result = this.MatchInitialization(parsedOutput, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 14, new object[]{env, globals}))) != KStream.theEmptyStream) 
		return this.InitializeRules(env.adjoin((Frame) result.getHead()), globals);
		else if ((result = this.MatchOutputForm(parsedOutput, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 25, new object[]{env, globals}))) != KStream.theEmptyStream) 
		return this.ApplyOutputForm(env.adjoin((Frame) result.getHead()), globals);
		else if ((result = this.MatchAny(parsedOutput, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 36, new object[]{env, globals}))) != KStream.theEmptyStream) 
		return this.AssertFacts(env.adjoin((Frame) result.getHead()), globals);
		else if ((result = this.MatchExpression2(parsedOutput, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 41, new object[]{env, globals}))) != KStream.theEmptyStream) 
		return this.RunQuery(env.adjoin((Frame) result.getHead()), globals);
		else if ((result = this.MatchSegmentExpression(parsedOutput, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 46, new object[]{env, globals}))) != KStream.theEmptyStream) 
		return this.ExecuteRuleBody(env.adjoin((Frame) result.getHead()), globals);
		else if ((result = this.EvaluateSegmentValue(parsedOutput, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 51, new object[]{env, globals}))) != KStream.theEmptyStream) 
		return this.ApplyRuleBody(env.adjoin((Frame) result.getHead()), globals);
		else if ((result = this.PassThroughFrame(parsedOutput, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
		{
			// Reached only when every pattern above failed; the result is nil instead of FALSE.
			env = env.adjoin((Frame) result.getHead());
			return Compound.nil;
		}
		else 
		return Globals.FALSE;
	}
	
public Flowable PassThroughFrame(Sexp expr,Frame cframe,Environment env,Globals globals)
	{
		return cframe;
	}
	
/// <summary>
/// TempName is built from the list UpperOCode, LowerNCode, FirstLetter followed by the elements of
/// RestLetters (appendFunc splices them in); MapSegment applies a RuleClosure with code 15 over
/// that segment, and its elements become StringName's arguments.
/// </summary>
public Flowable ApplyRuleBody(Environment env,Globals globals)
	{
		((Sexp) env.defineVariable(SymbolNames.TempName, env.lookupVariable(SymbolNames.StringName).apply(env.lookupVariable(SymbolNames.MapSegment).apply(((Sexp) new RuleClosure(15, env, globals)).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.Segment).apply(((Sexp) SexpConstants.UpperOCode).cross((InternalFunction) Compound.consFunc, ((Sexp) SexpConstants.LowerNCode).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.FirstLetter).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.RestLetters).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil)))), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil), null, globals))).forceAllSolutions();
		// Must run after the define above because it reads TempName: it passes the current name,
		// ExpressionName, CurrentClassName joined to the name by DotSeparator, and MethodRef's
		// handle (obtained by sending GetHandle) to RenameIfNeeded and stores the result back.
		env.setVariable(SymbolNames.TempName, env.lookupVariable(SymbolNames.RenameIfNeeded).apply(env.lookupVariable(SymbolNames.TempName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.ExpressionName).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentClassName).cross((InternalFunction) Compound.consFunc, ((Sexp) SexpConstants.DotSeparator).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.TempName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, MUtils.theexecuting(new Compound(SymbolNames.GetHandle, (Compound) Compound.nil), env.lookupVariable(SymbolNames.MethodRef)).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)))), null, globals)).forceAllSolutions();
		// Builds the final call from two arguments: MethodRef renamed to TempName through
		// ChangeRefName, and a PercentParam built from the first element of Params.
		return env.lookupVariable(SymbolNames.PercentCall).apply(env.lookupVariable(SymbolNames.ChangeRefName).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.MethodRef).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.TempName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.PercentParam).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.SegmentFirst).apply(env.lookupVariable(SymbolNames.Params).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
	}
	
/// <summary>
/// Matches only a one-element list and binds SymbolX to that element. For example, (a) gives a
/// frame with SymbolX = a, while () or (a b) give the empty stream.
/// </summary>
public Flowable BuildSingleFrame(Compound exp,Environment env,Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr == Compound.nil) {
			cframe = cframe.addBinding(new Binding(SymbolNames.SymbolX, (Flowable) exp.car));
			return cframe;
		}
		else 
		return KStream.theEmptyStream;
	}
	
/// <summary>
/// Relies on SymbolX being in env, as bound by BuildSingleFrame's frame once it is adjoined.
/// </summary>
public Flowable ExpandFrames(Environment env,Globals globals)
	{
		return env.lookupVariable(SymbolNames.IntegerToChar).apply(env.lookupVariable(SymbolNames.SymbolX).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
	}
	
/// <summary>
/// Compares the length of Params with IntegerOne and feeds the result to the conditional
/// continuation, so a single-parameter list and any other length take different branches.
/// </summary>
public Flowable ResolveBindings(Environment env,Globals globals)
	{
		return env.lookupVariable(SymbolNames.EqualCheck).apply(env.lookupVariable(SymbolNames.SegmentLength).apply(env.lookupVariable(SymbolNames.Params).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) SexpConstants.IntegerOne).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).flatmap((InternalFunction) new ifinternalfunction(2236, 2235, (Ifable) this, env, globals));
	}
	
/// <summary>
/// Delegates to EvaluateSegmentAtom, so only SegmentAtom input can match here.
/// </summary>
public Flowable EvaluateSegmentValue(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		return this.EvaluateSegmentAtom(exp, cframe, env, globals);
	}
	
public Flowable EvaluateSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
	{
		// A SegmentAtom is unwrapped to its segment value before the guarded sequence is
		// evaluated; any other expression fails with the empty stream.
		if (exp is SegmentAtom) return this.EvaluateGuardedSequence(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
		else 
		return KStream.theEmptyStream;
	}
}
}
