/*
 * Defines three closure atoms that share one dispatch path: apply binds the whole argument list
 * under Symbols.m13326 with MUtils.mmpat, and SelectRule tries a primary matcher, then
 * MatchFallbackRule, and returns Globals.FALSE when both give KStream.theEmptyStream. A successful
 * matcher returns a stream whose head is a Frame. That frame is adjoined to the environment before
 * ApplyRule runs, so the rule body can look up the matched names. com_ms_win32_winf uses
 * MatchDefaultRule, which hands back its starting frame unchanged. The two FACILITY classes use
 * MatchFunctor, which accepts only a compound headed by Symbols.z113347 with exactly two
 * arguments.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Globals=Zenletia.Kablok.Runtime.evaluator.Globals;
using Sexps=Zenletia.Kablok.Runtime.parser.sexpressions;


namespace Zenletia.JLCA.Maps.SexpressionAtoms
{

public partial class NativeNameAtoms
{
}

}

namespace Zenletia.JLCA.Maps
{

using Zenletia.JLCA.Maps.Markers;

/// <summary>
/// Rule-dispatching closure with no functor check; its primary matcher passes the starting frame
/// through untouched.
/// </summary>
public class com_ms_win32_winf : ClosureAtom
{
	public com_ms_win32_winf(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
			base(env)
	{
		
	}
	
	
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
		// The argument list is bound under Symbols.m13326 so that SelectRule can read it back by
		// that name.
		matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m13326, (Sexps.Sexp) args, env);
		return SelectRule(matchEnv, globals);
	}
	
	public Flowable SelectRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// getHead takes the first value bound to Symbols.m13326; that value is the expression the
		// matchers test.
		Sexps.Sexp argument = env.lookupVariable(Symbols.m13326).getHead();
		Flowable predicate_result = null;
		// Matching starts from PairFrame.nil, and failure is detected by reference comparison with
		// KStream.theEmptyStream.
		if ((predicate_result = MatchDefaultRule((Sexps.Sexp) argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			// Reassigning the local env makes the matched frame's bindings visible only to the
			// ApplyRule call below.
			env = env.adjoin((Frame) predicate_result.getHead());
			return ApplyRule(env, globals);
		}
		else if ((predicate_result = MatchFallbackRule((Sexps.Sexp) argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) predicate_result.getHead());
			// The fallback branch yields Compound.nil without running ApplyRule.
			return Compound.nil;
		}
		return Globals.FALSE;
	}
	
	public Flowable MatchFallbackRule(Sexps.Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// Passes the incoming frame back, so this rule succeeds whenever that frame is not the
		// empty stream.
		return cframe;
	}
	
	public Flowable ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		((Flowable) env.lookupVariable(Symbols.z113331).apply((Flowable) env.lookupVariable(Symbols.m13332).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
		// Reading from the innermost call outward: z113335 is called with no arguments, and its
		// result is wrapped into a one-element list for m13334. That result is consed in front of
		// a list holding Sentinel.m13336, so z113333 receives two arguments. Before this, the
		// preceding statement calls z113331 on the value of m13332 and forces every solution for
		// its effects.
		return (Flowable) env.lookupVariable(Symbols.z113333).apply((Flowable) env.lookupVariable(Symbols.m13334).apply((Flowable) env.lookupVariable(Symbols.z113335).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexps.Sexp) Sentinel.m13336).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
	}
	
	public Flowable MatchDefaultRule(Sexps.Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// Adds no bindings, so ApplyRule sees only the environment that mmpat built.
		return cframe;
	}
}

/// <summary>
/// Closure that runs its rule only for a z113347-headed expression with two arguments, binding them
/// before ApplyRule.
/// </summary>
public class com_ms_win32_winf_FACILITY_CERT : ClosureAtom
{
	public com_ms_win32_winf_FACILITY_CERT(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
			base(env)
	{
		
	}
	
	
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
		matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m13326, (Sexps.Sexp) args, env);
		return SelectRule(matchEnv, globals);
	}
	
	public Flowable SelectRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		Sexps.Sexp argument = env.lookupVariable(Symbols.m13326).getHead();
		Flowable predicate_result = null;
		// _frame0 is the empty starting frame that BindArguments extends with the two argument
		// bindings.
		Frame _frame0 = PairFrame.nil;
		if ((predicate_result = MatchFunctor((Sexps.Sexp) argument, _frame0, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) predicate_result.getHead());
			return ApplyRule(env, globals);
		}
		else if ((predicate_result = MatchFallbackRule((Sexps.Sexp) argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) predicate_result.getHead());
			// Only a non-matching argument reaches here, and the result is Compound.nil rather
			// than the rule's value.
			return Compound.nil;
		}
		return Globals.FALSE;
	}
	
	public Flowable MatchFallbackRule(Sexps.Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		return cframe;
	}
	
	/// <summary>
	/// After the shared z113331 call, z113349 is applied to the first argument that BindArguments
	/// bound to z113343, and all its solutions are forced.
	/// </summary>
	public Flowable ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		((Flowable) env.lookupVariable(Symbols.z113331).apply((Flowable) env.lookupVariable(Symbols.m13332).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
		((Flowable) env.lookupVariable(Symbols.z113349).apply((Flowable) env.lookupVariable(Symbols.z113343).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
		// Same nesting as the other ApplyRule bodies, but the trailing argument to z113333 is
		// Sentinel.m13350.
		return (Flowable) env.lookupVariable(Symbols.z113333).apply((Flowable) env.lookupVariable(Symbols.m13334).apply((Flowable) env.lookupVariable(Symbols.z113335).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexps.Sexp) Sentinel.m13350).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
	}
	
	public Flowable MatchFunctor(Sexps.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// wfeFunctorCheckExpression gives null when the expression is not headed by z113347;
		// otherwise its cdr is the argument list.
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Sexps.Sexp) exp, (Sexps.Sexp) Symbols.z113347)) != null)
			return BindArguments(((Compound) ((Sexps.Sexp) exp)).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	public Flowable BindArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// Only exactly two arguments match, for example (z113347 a b) binds z113343 to a and
		// m13344 to b.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z113343, (Flowable) exp.car));
			// Stepping to the cdr moves to the second argument before it is bound.
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m13344, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		// A wrong argument count reports no match, and SelectRule then tries MatchFallbackRule.
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Same dispatch and matching as the CERT variant; the only difference is the sentinel passed in
/// ApplyRule.
/// </summary>
public class com_ms_win32_winf_FACILITY_CONTROL : ClosureAtom
{
	public com_ms_win32_winf_FACILITY_CONTROL(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
			base(env)
	{
		
	}
	
	
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv = null;
		matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Symbols.m13326, (Sexps.Sexp) args, env);
		return SelectRule(matchEnv, globals);
	}
	
	public Flowable SelectRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		Sexps.Sexp argument = env.lookupVariable(Symbols.m13326).getHead();
		Flowable predicate_result = null;
		Frame _frame0 = PairFrame.nil;
		// The two arguments are bound only through MatchFunctor and BindArguments.
		if ((predicate_result = MatchFunctor((Sexps.Sexp) argument, _frame0, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) predicate_result.getHead());
			return ApplyRule(env, globals);
		}
		else if ((predicate_result = MatchFallbackRule((Sexps.Sexp) argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
		{
			env = env.adjoin((Frame) predicate_result.getHead());
			return Compound.nil;
		}
		return Globals.FALSE;
	}
	
	public Flowable MatchFallbackRule(Sexps.Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		return cframe;
	}
	
	/// <summary>
	/// Forces z113331 on m13332, then forces z113349 on the first matched argument, before building
	/// the final call.
	/// </summary>
	public Flowable ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		((Flowable) env.lookupVariable(Symbols.z113331).apply((Flowable) env.lookupVariable(Symbols.m13332).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
		((Flowable) env.lookupVariable(Symbols.z113349).apply((Flowable) env.lookupVariable(Symbols.z113343).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
		// The final call to z113333 ends with Sentinel.m13360.
		return (Flowable) env.lookupVariable(Symbols.z113333).apply((Flowable) env.lookupVariable(Symbols.m13334).apply((Flowable) env.lookupVariable(Symbols.z113335).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexps.Sexp) Sentinel.m13360).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
	}
	
	public Flowable MatchFunctor(Sexps.Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// A null result here means the functor did not match.
		if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression((Sexps.Sexp) exp, (Sexps.Sexp) Symbols.z113347)) != null)
			return BindArguments(((Compound) ((Sexps.Sexp) exp)).cdr, cframe, env, globals);
		return KStream.theEmptyStream;
	}
	
	public Flowable BindArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
	{
		// Anything other than exactly two arguments, for example (z113347 a), fails the match.
		if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z113343, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m13344, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		// Returning the empty stream sends SelectRule on to its fallback rule.
		return KStream.theEmptyStream;
	}
}

}
