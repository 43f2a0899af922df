/*
 * Rewrites a call expression that arrives as its argument list by trying four pattern rules in a
 * fixed order and running the action of the first one that matches. apply binds the incoming
 * arguments. MatchRules reads back the head expression, tests each MatchRuleN against an empty
 * starting frame, adjoins the first solution frame to the environment and dispatches. Each match
 * walks the argument list, binding names through Bind methods and filtering them through Guard
 * methods that run type checks. Checks that yield several solutions resume through call with an
 * integer label. Rules 1 and 2 translate and emit output, rule 3 applies ConvertUnsupported, rule
 * 4 returns UnmappedResult, and the fallback returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps{using Zenletia.JLCA.Maps;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.parser;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.matcher;public class com_ms_fx_FxComponentTexture_FxComponentTexture : ClosureAtom{public com_ms_fx_FxComponentTexture_FxComponentTexture(Environment env) : base (env) {}public override  Flowable apply(Compound args, Flowable exp, Globals globals) {Environment env = null;env = MUtils.mmpat(MapSymbols.Vars.Arguments, args, this.env);return MatchRules(env, globals);}public Flowable MatchRules(Environment env, Globals globals){Sexp exp = env.lookupVariable(MapSymbols.Vars.Arguments).getHead();Flowable matchresult = null;Frame cframe = PairFrame.nil;if((matchresult =MatchRule1(exp, cframe, env, globals)) != KStream.theEmptyStream){env = env.adjoin((Frame)matchresult.getHead());return ApplyRule1(env, globals);} else 
	if((matchresult =MatchRule2(exp, cframe, env, globals)) != KStream.theEmptyStream){env = env.adjoin((Frame)matchresult.getHead());return ApplyRule2(env, globals);} else 
	if((matchresult =MatchRule3(exp, cframe, env, globals)) != KStream.theEmptyStream){env = env.adjoin((Frame)matchresult.getHead());return env.lookupVariable(MapSymbols.Vars.ConvertUnsupported).apply(Compound.nil, null, globals);} else 
	if((matchresult =MatchRule4(exp, cframe, env, globals)) != KStream.theEmptyStream){env = env.adjoin((Frame)matchresult.getHead());return env.lookupVariable(MapSymbols.Vars.UnmappedResult);} else 
	if((matchresult =MatchDefaultRule(exp, PairFrame.nil,env, globals)) != KStream.theEmptyStream){env = env.adjoin((Frame)matchresult.getHead());return Compound.nil;} else return Globals.FALSE;}public Flowable MatchDefaultRule(Sexp expr, Frame cframe, Environment env, Globals globals)
{return cframe;}
/// <summary>
/// Rule 4 takes the ConstructorFunctor form. wfeFunctorCheckExpression gives null when exp is not
/// headed by that functor; otherwise the cdr of its result is the argument list. No guard runs
/// here, and MatchRules only returns the UnmappedResult variable for this rule, so the bindings
/// made below are not read in this class.
/// </summary>
public Flowable MatchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
{if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MapSymbols.Vars.ConstructorFunctor)) != null)
		return MatchRule4Args((Compound)((Compound)exp).cdr,
cframe,env, globals);
	else
		return KStream.theEmptyStream;}
/// <summary>
/// Length must be exactly 2. For (f a b), a goes to FirstArgument and b to SecondArgument. One or
/// three arguments give the empty stream, which lets MatchRules fall through to the default rule.
/// </summary>
public Flowable MatchRule4Args(Compound exp, Frame cframe, Environment env, Globals globals)
{if (exp.Length() == 2)
	{cframe = cframe.addBinding(new Binding(MapSymbols.Vars.FirstArgument, (Flowable) exp.car));exp = exp.cdr;
cframe = cframe.addBinding(new Binding(MapSymbols.Vars.SecondArgument, (Flowable) exp.car));exp = exp.cdr;
return cframe;}
	else
		return KStream.theEmptyStream;}
/// <summary>
/// Rule 3 takes the AltConstructorFunctor form with exactly two arguments. The source must pass the
/// DefaultType-or-NullType check, and the option must pass the PrimaryType-or-NullType check.
/// </summary>
public Flowable MatchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
{if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MapSymbols.Vars.AltConstructorFunctor)) != null)
		return MatchRule3Args((Compound)((Compound)exp).cdr,
cframe,env, globals);
	else
		return KStream.theEmptyStream;}
/// <summary>
/// Unlike rules 1 and 2, the first argument here is the source, so FirstArgument is never bound for
/// this rule. An empty argument list fails at once.
/// </summary>
public Flowable MatchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
{if (exp != Compound.nil)
		{Flowable matchresult = GuardRule3Arg1(BindRule3Arg1(exp.car,
cframe,env, globals), env, globals);
// Each frame that survives the source guard is handed by flatmap to call label 8, which runs
// MatchRule3LastArg on the rest of the list. The state order (rest, env, globals) must match the
// casts in case 8.
return matchresult.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));}
	else
		return KStream.theEmptyStream;}
/// <summary>
/// Succeeds only when exactly one argument is left, so (g s o) matches but (g s) and (g s o x) do
/// not. The last argument is bound to OptionArgument and then guarded.
/// </summary>
public Flowable MatchRule3LastArg(Compound exp, Frame cframe, Environment env, Globals globals)
{if (exp != Compound.nil && exp.cdr == Compound.nil)
		return GuardRule3Arg2(BindRule3Arg2(exp.car,
cframe,env, globals), env, globals);
	else
		return KStream.theEmptyStream;}
/// <summary>
/// Guard for rule 3's option argument. An empty candidate is passed on unchanged, so a failure
/// earlier in the match is never checked.
/// </summary>
public Flowable GuardRule3Arg2(Flowable matchresult, Environment env, Globals globals)
{if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
		{Flowable guardresult=null;
// The check runs in env adjoined with the candidate frame, so it can look up the variable just
// bound. The cast relies on the Bind methods returning a frame.
guardresult =
CheckRule3Arg2(env.adjoin((Frame) matchresult),
globals);
if (guardresult == KStream.theEmptyStream)
			guardresult = KStream.theEmptyStream;
		else if (guardresult.isSingletonStream())
			if (guardresult != Globals.FALSE)
				guardresult = matchresult;
			else
				guardresult = KStream.theEmptyStream;
		else guardresult = guardresult.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
return guardresult;}
}
/// <summary>
/// Builds IsOfType(OptionArgument, TypeUnion(TypeNamed(PrimaryType), NullType)) by consing argument
/// lists with cross. Each inner apply runs before the outer call receives its result.
/// </summary>
public Flowable CheckRule3Arg2(Environment env, Globals globals)
{return env.lookupVariable(MapSymbols.Vars.IsOfType).apply(env.lookupVariable(MapSymbols.Vars.OptionArgument).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.TypeUnion).apply(env.lookupVariable(MapSymbols.Vars.TypeNamed).apply(((Sexp) MapSymbols.Atoms.PrimaryType).cross(Compound.consFunc, Compound.nil),
null,globals).cross(Compound.consFunc, ((Sexp) MapSymbols.Atoms.NullType).cross(Compound.consFunc, Compound.nil)),
null,globals).cross(Compound.consFunc, Compound.nil)),
null,globals);}
/// <summary>
/// Extends the frame that passed the source guard with OptionArgument and returns it as the
/// candidate match.
/// </summary>
public Flowable BindRule3Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe = cframe.addBinding(new Binding(MapSymbols.Vars.OptionArgument,
(Flowable) exp));
return cframe;}
/// <summary>
/// Guard for rule 3's source argument, with the same three-way handling as GuardRule3Arg2. Checks
/// with several solutions resume at label 6.
/// </summary>
public Flowable GuardRule3Arg1(Flowable matchresult, Environment env, Globals globals)
{if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
		{Flowable guardresult=null;
// Evaluated with the candidate frame adjoined so SourceArgument is visible to the check.
guardresult =
CheckRule3Arg1(env.adjoin((Frame) matchresult),
globals);
if (guardresult == KStream.theEmptyStream)
			guardresult = KStream.theEmptyStream;
		else if (guardresult.isSingletonStream())
			if (guardresult != Globals.FALSE)
				guardresult = matchresult;
			else
				guardresult = KStream.theEmptyStream;
		else guardresult = guardresult.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
return guardresult;}
}
/// <summary>
/// Checks SourceArgument against TypeUnion(DefaultType(), NullType). DefaultType is called with no
/// arguments, so the accepted type comes from its result rather than from a named atom.
/// </summary>
public Flowable CheckRule3Arg1(Environment env, Globals globals)
{return env.lookupVariable(MapSymbols.Vars.IsOfType).apply(env.lookupVariable(MapSymbols.Vars.SourceArgument).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.TypeUnion).apply(env.lookupVariable(MapSymbols.Vars.DefaultType).apply(Compound.nil,null,globals).cross(Compound.consFunc, ((Sexp) MapSymbols.Atoms.NullType).cross(Compound.consFunc, Compound.nil)),
null,globals).cross(Compound.consFunc, Compound.nil)),
null,globals);}
/// <summary>
/// Binds the first argument of rule 3 to SourceArgument in the starting frame.
/// </summary>
public Flowable BindRule3Arg1(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe = cframe.addBinding(new Binding(MapSymbols.Vars.SourceArgument,
(Flowable) exp));
return cframe;}
/// <summary>
/// Action for rule 2. TranslateExpression on SourceArgument and then ResetOutput are forced to
/// completion and their values discarded. This makes both run, in this order, before anything
/// EmitRule2 computes.
/// </summary>
public Flowable ApplyRule2(Environment env, Globals globals)
{env.lookupVariable(MapSymbols.Vars.TranslateExpression).apply(env.lookupVariable(MapSymbols.Vars.SourceArgument).cross(Compound.consFunc, Compound.nil),
null,globals).forceAllSolutions();
// Forced here and not left lazy, so the reset happens before the CurrentResult reads in EmitRule2.
env.lookupVariable(MapSymbols.Vars.ResetOutput).apply(Compound.nil, null, globals).forceAllSolutions();
return EmitRule2(env, globals);}
/// <summary>
/// Applies the value MUtils.theexecuting gives for an ExecutingFunctor compound and the Executor
/// variable to one argument: MakeCall(TargetExpression, DotAtom, MethodAtom,
/// MakeArguments(QuoteAtom, CurrentResult(), SeparatorAtom, SuffixAtom, QuoteAtom)). Its result is
/// forced and discarded. The remaining steps are the same as in EmitRule1.
/// </summary>
public Flowable EmitRule2(Environment env, Globals globals)
{MUtils.theexecuting(new Compound ((Sexp) MapSymbols.Vars.ExecutingFunctor, Compound.nil), env.lookupVariable(MapSymbols.Vars.Executor)).apply(
env.lookupVariable(MapSymbols.Vars.MakeCall).apply(
env.lookupVariable(MapSymbols.Vars.TargetExpression).cross(Compound.consFunc,
((Sexp) MapSymbols.Atoms.DotAtom).cross(Compound.consFunc,
((Sexp) MapSymbols.Atoms.MethodAtom).cross(Compound.consFunc,
env.lookupVariable(MapSymbols.Vars.MakeArguments).apply(
((Sexp) MapSymbols.Atoms.QuoteAtom).cross(Compound.consFunc,
env.lookupVariable(MapSymbols.Vars.CurrentResult).apply(Compound.nil,
null,globals).cross(Compound.consFunc,
 ((Sexp) MapSymbols.Atoms.SeparatorAtom).cross(Compound.consFunc,
((Sexp) MapSymbols.Atoms.SuffixAtom).cross(Compound.consFunc,
((Sexp) MapSymbols.Atoms.QuoteAtom).cross(Compound.consFunc,
 Compound.nil))))),
null,globals).cross(Compound.consFunc,
Compound.nil)))),
null,globals).cross(Compound.consFunc,
Compound.nil),
null,globals).forceAllSolutions();
// Emits TextureStatement before the return value is built. It is forced so it runs now, not when
// the caller consumes the result.
env.lookupVariable(MapSymbols.Vars.EmitStatement).apply(
env.lookupVariable(MapSymbols.Vars.TextureStatement).cross(Compound.consFunc, Compound.nil),
null,globals).forceAllSolutions();
// Returns Finish(MakeNew(Concatenate(Format(CurrentResult()), SuffixAtom),
// TranslateValue(Unwrap(OptionArgument)))). CurrentResult is called again here, after the executor
// call and the emit above.
return env.lookupVariable(MapSymbols.Vars.Finish).apply(
env.lookupVariable(MapSymbols.Vars.MakeNew).apply(
env.lookupVariable(MapSymbols.Vars.Concatenate).apply(
env.lookupVariable(MapSymbols.Vars.Format).apply(
env.lookupVariable(MapSymbols.Vars.CurrentResult).apply(Compound.nil,
null,globals).cross(Compound.consFunc, Compound.nil),
null,globals).cross(Compound.consFunc, ((Sexp) MapSymbols.Atoms.SuffixAtom).cross(Compound.consFunc, Compound.nil)),
null,globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.TranslateValue).apply(
env.lookupVariable(MapSymbols.Vars.Unwrap).apply(
env.lookupVariable(MapSymbols.Vars.OptionArgument).cross(Compound.consFunc, Compound.nil),
null,globals).cross(Compound.consFunc, Compound.nil),
null,globals).cross(Compound.consFunc, Compound.nil)),
null,globals).cross(Compound.consFunc, Compound.nil),
null,globals);}
/// <summary>
/// Rule 2 uses the same functor as rules 1 and 4 and is tried only after rule 1 fails. On the
/// matching side it differs from rule 1 only in requiring the option to be of the PrimaryType named
/// type or NullType instead of AlternateType.
/// </summary>
public Flowable MatchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
{if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MapSymbols.Vars.ConstructorFunctor))!= null)
		return MatchRule2Args((Compound)((Compound)exp).cdr,
cframe,env, globals);
	else
		return KStream.theEmptyStream;}
/// <summary>
/// For (f a s o), a is bound to FirstArgument with no check and s to SourceArgument through
/// GuardRule2Arg2. Each surviving frame then reaches MatchRule2LastArg with the list (o) via label
/// 5. An empty list gives the empty stream.
/// </summary>
public Flowable MatchRule2Args(Compound exp, Frame cframe, Environment env, Globals globals)
{if (exp != Compound.nil)
		{cframe = cframe.addBinding(new Binding(MapSymbols.Vars.FirstArgument, (Flowable) exp.car));
exp = exp.cdr;
}
	else
		return KStream.theEmptyStream;
// Reached only when a first argument existed; a call with exactly one argument fails here.
if (exp != Compound.nil)
		{Flowable matchresult = GuardRule2Arg2(BindRule2Arg2(exp.car,
cframe,env, globals), env, globals);
// Passes the remaining list, env and globals in the order case 5 unpacks them.
return matchresult.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));}
	else
		return KStream.theEmptyStream;}
/// <summary>
/// Requires exactly one remaining item, so rule 2 matches only calls with exactly three arguments.
/// </summary>
public Flowable MatchRule2LastArg(Compound exp, Frame cframe, Environment env, Globals globals)
{if (exp != Compound.nil && exp.cdr == Compound.nil)
		return GuardRule2Arg3(BindRule2Arg3(exp.car,
cframe,env, globals), env, globals);
	else
		return KStream.theEmptyStream;}
/// <summary>
/// Guard for rule 2's option argument. Checks with several solutions resume at label 4.
/// </summary>
public Flowable GuardRule2Arg3(Flowable matchresult, Environment env, Globals globals)
{if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
		{Flowable guardresult=null;
guardresult =
CheckRule2Arg3(env.adjoin((Frame) matchresult),
globals);
if (guardresult == KStream.theEmptyStream)
			guardresult = KStream.theEmptyStream;
		else if (guardresult.isSingletonStream())
			if (guardresult != Globals.FALSE)
				guardresult = matchresult;
			else
				guardresult = KStream.theEmptyStream;
		else guardresult = guardresult.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
return guardresult;}
}
/// <summary>
/// Same type test as CheckRule3Arg2: OptionArgument must be the PrimaryType named type or NullType.
/// </summary>
public Flowable CheckRule2Arg3(Environment env, Globals globals)
{return env.lookupVariable(MapSymbols.Vars.IsOfType).apply(env.lookupVariable(MapSymbols.Vars.OptionArgument).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.TypeUnion).apply(env.lookupVariable(MapSymbols.Vars.TypeNamed).apply(((Sexp) MapSymbols.Atoms.PrimaryType).cross(Compound.consFunc, Compound.nil),
null,globals).cross(Compound.consFunc, ((Sexp) MapSymbols.Atoms.NullType).cross(Compound.consFunc, Compound.nil)),
null,globals).cross(Compound.consFunc, Compound.nil)),
null,globals);}
/// <summary>
/// Adds OptionArgument to the frame that already holds FirstArgument and SourceArgument.
/// </summary>
public Flowable BindRule2Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe = cframe.addBinding(new Binding(MapSymbols.Vars.OptionArgument,
(Flowable) exp));
return cframe;}
/// <summary>
/// Guard for rule 2's source argument. Checks with several solutions resume at label 3.
/// </summary>
public Flowable GuardRule2Arg2(Flowable matchresult, Environment env, Globals globals)
{if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
		{Flowable guardresult=null;
guardresult =
CheckRule2Arg2(env.adjoin((Frame) matchresult),
globals);
if (guardresult == KStream.theEmptyStream)
			guardresult = KStream.theEmptyStream;
		else if (guardresult.isSingletonStream())
			if (guardresult != Globals.FALSE)
				guardresult = matchresult;
			else
				guardresult = KStream.theEmptyStream;
		else guardresult = guardresult.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
return guardresult;}
}
/// <summary>
/// Same test as CheckRule3Arg1: SourceArgument must be of DefaultType() or NullType.
/// </summary>
public Flowable CheckRule2Arg2(Environment env, Globals globals)
{return env.lookupVariable(MapSymbols.Vars.IsOfType).apply(env.lookupVariable(MapSymbols.Vars.SourceArgument).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.TypeUnion).apply(env.lookupVariable(MapSymbols.Vars.DefaultType).apply(Compound.nil,null,globals).cross(Compound.consFunc, ((Sexp) MapSymbols.Atoms.NullType).cross(Compound.consFunc, Compound.nil)),
null,globals).cross(Compound.consFunc, Compound.nil)),
null,globals);}
/// <summary>
/// Binds the second argument of rule 2 to SourceArgument on top of the FirstArgument binding.
/// </summary>
public Flowable BindRule2Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe = cframe.addBinding(new Binding(MapSymbols.Vars.SourceArgument,
(Flowable) exp));
return cframe;}
/// <summary>
/// Action for rule 1. It is identical to ApplyRule2 up to the emit step, where EmitRule1 leaves out
/// the executor call.
/// </summary>
public Flowable ApplyRule1(Environment env, Globals globals)
{env.lookupVariable(MapSymbols.Vars.TranslateExpression).apply(env.lookupVariable(MapSymbols.Vars.SourceArgument).cross(Compound.consFunc, Compound.nil),
null,globals).forceAllSolutions();
env.lookupVariable(MapSymbols.Vars.ResetOutput).apply(Compound.nil, null, globals).forceAllSolutions();
return EmitRule1(env, globals);}
/// <summary>
/// Emits TextureStatement, then returns the same Finish expression as EmitRule2, without the
/// MakeCall step.
/// </summary>
public Flowable EmitRule1(Environment env, Globals globals)
{env.lookupVariable(MapSymbols.Vars.EmitStatement).apply(
env.lookupVariable(MapSymbols.Vars.TextureStatement).cross(Compound.consFunc, Compound.nil),
null,globals).forceAllSolutions();
return env.lookupVariable(MapSymbols.Vars.Finish).apply(
env.lookupVariable(MapSymbols.Vars.MakeNew).apply(
env.lookupVariable(MapSymbols.Vars.Concatenate).apply(
env.lookupVariable(MapSymbols.Vars.Format).apply(
env.lookupVariable(MapSymbols.Vars.CurrentResult).apply(Compound.nil,
null,globals).cross(Compound.consFunc, Compound.nil),
null,globals).cross(Compound.consFunc, ((Sexp) MapSymbols.Atoms.SuffixAtom).cross(Compound.consFunc, Compound.nil)),
null,globals).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.TranslateValue).apply(
env.lookupVariable(MapSymbols.Vars.Unwrap).apply(
env.lookupVariable(MapSymbols.Vars.OptionArgument).cross(Compound.consFunc, Compound.nil),
null,globals).cross(Compound.consFunc, Compound.nil),
null,globals).cross(Compound.consFunc, Compound.nil)),
null,globals).cross(Compound.consFunc, Compound.nil),
null,globals);}
/// <summary>
/// Rule 1 is tried first. A call whose option argument would pass both the rule 1 and rule 2 guards
/// is therefore always handled by rule 1, since MatchRules stops at the first match.
/// </summary>
public Flowable MatchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
{if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MapSymbols.Vars.ConstructorFunctor))!= null)
		return MatchRule1Args((Compound)((Compound)exp).cdr,
cframe,env, globals);
	else
		return KStream.theEmptyStream;}
/// <summary>
/// Same walk as MatchRule2Args. Frames that pass the source guard resume at label 2.
/// </summary>
public Flowable MatchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
{if (exp != Compound.nil)
		{cframe = cframe.addBinding(new Binding(MapSymbols.Vars.FirstArgument, (Flowable) exp.car));
exp = exp.cdr;
}
	else
		return KStream.theEmptyStream;
if (exp != Compound.nil)
		{Flowable matchresult = GuardRule1Arg2(BindRule1Arg2(exp.car,
cframe,env, globals), env, globals);
return matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));}
	else
		return KStream.theEmptyStream;}
/// <summary>
/// Exactly one item must remain, giving rule 1 an arity of exactly three.
/// </summary>
public Flowable MatchRule1LastArg(Compound exp, Frame cframe, Environment env, Globals globals)
{if (exp != Compound.nil && exp.cdr == Compound.nil)
		return GuardRule1Arg3(BindRule1Arg3(exp.car,
cframe,env, globals), env, globals);
	else
		return KStream.theEmptyStream;}
/// <summary>
/// Guard for rule 1's option argument. Checks with several solutions resume at label 1.
/// </summary>
public Flowable GuardRule1Arg3(Flowable matchresult, Environment env, Globals globals)
{if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
		{Flowable guardresult=null;
guardresult =
CheckRule1Arg3(env.adjoin((Frame) matchresult),
globals);
if (guardresult == KStream.theEmptyStream)
			guardresult = KStream.theEmptyStream;
		else if (guardresult.isSingletonStream())
			if (guardresult != Globals.FALSE)
				guardresult = matchresult;
			else
				guardresult = KStream.theEmptyStream;
		else guardresult = guardresult.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
return guardresult;}
}
/// <summary>
/// Differs from the rule 2 and rule 3 option checks only in using AlternateType as the named type.
/// </summary>
public Flowable CheckRule1Arg3(Environment env, Globals globals)
{return env.lookupVariable(MapSymbols.Vars.IsOfType).apply(env.lookupVariable(MapSymbols.Vars.OptionArgument).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.TypeUnion).apply(env.lookupVariable(MapSymbols.Vars.TypeNamed).apply(((Sexp) MapSymbols.Atoms.AlternateType).cross(Compound.consFunc, Compound.nil),
null,globals).cross(Compound.consFunc, ((Sexp) MapSymbols.Atoms.NullType).cross(Compound.consFunc, Compound.nil)),
null,globals).cross(Compound.consFunc, Compound.nil)),
null,globals);}
/// <summary>
/// Binds the third argument of rule 1 to OptionArgument.
/// </summary>
public Flowable BindRule1Arg3(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe = cframe.addBinding(new Binding(MapSymbols.Vars.OptionArgument,
(Flowable) exp));
return cframe;}
/// <summary>
/// Guard for rule 1's source argument. Checks with several solutions resume at label 0.
/// </summary>
public Flowable GuardRule1Arg2(Flowable matchresult, Environment env, Globals globals)
{if (matchresult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	else
		{Flowable guardresult=null;
guardresult =
CheckRule1Arg2(env.adjoin((Frame) matchresult),
globals);
if (guardresult == KStream.theEmptyStream)
			guardresult = KStream.theEmptyStream;
		else if (guardresult.isSingletonStream())
			if (guardresult != Globals.FALSE)
				guardresult = matchresult;
			else
				guardresult = KStream.theEmptyStream;
		else guardresult = guardresult.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
return guardresult;}
}
/// <summary>
/// Same DefaultType-or-NullType test as the other source checks.
/// </summary>
public Flowable CheckRule1Arg2(Environment env, Globals globals)
{return env.lookupVariable(MapSymbols.Vars.IsOfType).apply(env.lookupVariable(MapSymbols.Vars.SourceArgument).cross(Compound.consFunc, env.lookupVariable(MapSymbols.Vars.TypeUnion).apply(env.lookupVariable(MapSymbols.Vars.DefaultType).apply(Compound.nil,null,globals).cross(Compound.consFunc, ((Sexp) MapSymbols.Atoms.NullType).cross(Compound.consFunc, Compound.nil)),
null,globals).cross(Compound.consFunc, Compound.nil)),
null,globals);}
/// <summary>
/// Binds the second argument of rule 1 to SourceArgument.
/// </summary>
public Flowable BindRule1Arg2(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe = cframe.addBinding(new Binding(MapSymbols.Vars.SourceArgument,
(Flowable) exp));
return cframe;}
/// <summary>
/// Continuation dispatcher for the flatmaps above. label selects the step that resumes, state is
/// the array captured at that step, and arg is one solution of the stream being flatmapped. Guard
/// labels 0, 1, 3, 4, 6 and 7 get a check result and return the captured frame unless the result is
/// FALSE. Labels 2, 5 and 8 get a frame and finish the match on the last argument.
/// </summary>
public override  Flowable call(int label, object[] state, Sexp arg)
{ Flowable matchresult=null;
switch(label){
// Labels 0 and 1 come from the rule 1 source and option guards; state[0] is the candidate frame.
case 0:
if (arg != Globals.FALSE)
				matchresult = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
break;
case 1:
if (arg != Globals.FALSE)
				matchresult = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
break;
// From MatchRule1Args: state holds the remaining list, env and globals, and arg is a frame that
// passed the source guard.
case 2:
matchresult = MatchRule1LastArg((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
// Labels 3 and 4 come from the rule 2 source and option guards.
case 3:
if (arg != Globals.FALSE)
				matchresult = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
break;
case 4:
if (arg != Globals.FALSE)
				matchresult = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
break;
// From MatchRule2Args, with the same state layout as label 2.
case 5:
matchresult = MatchRule2LastArg((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
// Labels 6 and 7 come from the rule 3 source and option guards.
case 6:
if (arg != Globals.FALSE)
				matchresult = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
break;
case 7:
if (arg != Globals.FALSE)
				matchresult = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
break;
// From MatchRule3Args, where the remaining list starts after only one argument.
case 8:
matchresult = MatchRule3LastArg((Compound) state[0],(Frame) arg, (Environment) state[1], (Globals) state[2]);
break;}
// A label outside 0 to 8 leaves matchresult null, and null is returned.
return matchresult;}
}
}
