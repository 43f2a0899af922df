/*
 * Rewrites one matched expression into a replacement. apply binds the incoming arguments to a
 * pattern variable, and Rewrite tries four argument patterns in a fixed order under the same
 * functor check, taking the first that yields a frame. Two patterns take exactly five arguments
 * whose second to fifth values must each pass a test, one takes exactly four untested arguments,
 * and one takes exactly one. Matching is stream-based: each frame is filtered or extended through
 * flatmap callbacks that re-enter call with an integer label, so the labels passed to KeepMatch
 * and MatchRest must stay in step with the switch in call. Each rewrite looks up helper functions
 * in the environment, forces one side-effect call, then assembles and returns the replacement.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using RuleSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxx;
using RuleLiterals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
/// <summary>
/// Closure whose entry point is apply; it also passes itself as the DelayedCallInterface for its
/// own flatmap callbacks, which is why call is overridden here.
/// </summary>
public class com_ms_awt_FontX_FontX:ClosureAtom
{
/// <summary>
/// The environment kept by the base class is the one apply hands to the initial match, and the one
/// whose bindings the rewrites later read.
/// </summary>
public com_ms_awt_FontX_FontX( Environment env) : base(env)
{
}
/// <summary>
/// Shared cons function; with cross and Nil it builds every argument list passed to the helper
/// functions, so a.cross(ConsFunc, b.cross(ConsFunc, Nil)) supplies the two values a then b.
/// </summary>
private static InternalFunction ConsFunc
{
get { return (InternalFunction) Compound.consFunc; }
}
/// <summary>
/// List terminator as a Flowable, ending each list built with ConsFunc.
/// </summary>
private static Flowable Nil
{
get { return (Flowable) Compound.nil; }
}
public override Flowable apply( Compound args, Flowable exp, Globals globals)
{
// Binds the whole argument list to the pattern variable; Rewrite reads that variable back from the
// returned environment.
Environment matched = MUtils.mmpat(RuleSymbols.m4916, args, env);
return Rewrite(matched, globals);
}
public Flowable Rewrite( Environment env, Globals globals)
{
// Only the head of the bound value is matched against the patterns.
Sexp expression = env.lookupVariable(RuleSymbols.m4916).getHead();
Flowable match = null;
// Each pattern is tried from this same empty frame.
Frame empty = PairFrame.nil;
// Patterns are tried in the order A, B, C, D, and the first whose stream is not the empty stream
// wins. Only that stream's first frame (getHead) is adjoined, so any later solutions are ignored.
// A and B both take five arguments and differ only in the fifth test, so input that passes both
// goes to A.
if (!object.ReferenceEquals(match = MatchPatternA(expression, empty, env, globals), KStream.theEmptyStream))
{
env = env.adjoin((Frame)(object) match.getHead());
return RewritePatternA(env, globals);
}
else if (!object.ReferenceEquals(match = MatchPatternB(expression, empty, env, globals), KStream.theEmptyStream))
{
env = env.adjoin((Frame)(object) match.getHead());
return RewritePatternB(env, globals);
}
else if (!object.ReferenceEquals(match = MatchPatternC(expression, empty, env, globals), KStream.theEmptyStream))
{
env = env.adjoin((Frame)(object) match.getHead());
return RewritePatternC(env, globals);
}
else if (!object.ReferenceEquals(match = MatchPatternD(expression, empty, env, globals), KStream.theEmptyStream))
return RewritePatternD(env.adjoin((Frame)(object) match.getHead()), globals);
else if (!object.ReferenceEquals(MatchFallback(expression, PairFrame.nil, env, globals), KStream.theEmptyStream))
return Compound.nil;
else
return Globals.FALSE;
}
/// <summary>
/// Ignores the expression and returns the frame it was given unchanged.
/// </summary>
public Flowable MatchFallback( Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}
/// <summary>
/// Replacement for the one-argument pattern, built only from literal values and looked-up helpers
/// rather than from the matched argument.
/// </summary>
public Flowable RewritePatternD( Environment env, Globals globals)
{
// Forced for its effects only; the result is discarded, and this happens before the replacement is
// assembled.
env.lookupVariable(RuleSymbols.m5016).apply(env.lookupVariable(RuleSymbols.m5124).apply(env.lookupVariable(RuleSymbols.z17061).cross(ConsFunc, Nil), (Flowable) null, globals).cross(ConsFunc, Nil), (Flowable) null, globals).forceAllSolutions();
// Receiver and member chain: z14975 on a literal, then two z15127 steps, giving the construction
// target.
var receiver = env.lookupVariable(RuleSymbols.z14975).apply(((Sexp) RuleLiterals.z12121).cross(ConsFunc, Nil), (Flowable) null, globals);
var member = env.lookupVariable(RuleSymbols.z15127).apply(receiver.cross(ConsFunc, ((Sexp) RuleLiterals.z12203).cross(ConsFunc, Nil)), (Flowable) null, globals);
var target = env.lookupVariable(RuleSymbols.z15127).apply(member.cross(ConsFunc, ((Sexp) RuleLiterals.z17091).cross(ConsFunc, Nil)), (Flowable) null, globals);
// Starts from the same literal as the receiver above, looked up again, then steps to a different
// member and feeds m5178 to give the first value.
var firstOwner = env.lookupVariable(RuleSymbols.z15127).apply(env.lookupVariable(RuleSymbols.z14975).apply(((Sexp) RuleLiterals.z12121).cross(ConsFunc, Nil), (Flowable) null, globals).cross(ConsFunc, ((Sexp) RuleLiterals.z17093).cross(ConsFunc, Nil)), (Flowable) null, globals);
var firstValue = env.lookupVariable(RuleSymbols.m5178).apply(firstOwner.cross(ConsFunc, ((Sexp) RuleLiterals.m392).cross(ConsFunc, Nil)), (Flowable) null, globals);
// Second value follows the same receiver and member chain as the target, then branches with its
// own literals.
var secondReceiver = env.lookupVariable(RuleSymbols.z14975).apply(((Sexp) RuleLiterals.z12121).cross(ConsFunc, Nil), (Flowable) null, globals);
var secondMember = env.lookupVariable(RuleSymbols.z15127).apply(secondReceiver.cross(ConsFunc, ((Sexp) RuleLiterals.z12203).cross(ConsFunc, Nil)), (Flowable) null, globals);
var secondOwner = env.lookupVariable(RuleSymbols.z15127).apply(secondMember.cross(ConsFunc, ((Sexp) RuleLiterals.m7094).cross(ConsFunc, Nil)), (Flowable) null, globals);
var secondValue = env.lookupVariable(RuleSymbols.m5178).apply(secondOwner.cross(ConsFunc, ((Sexp) RuleLiterals.z17095).cross(ConsFunc, Nil)), (Flowable) null, globals);
// Argument list is a literal followed by firstValue then secondValue, in that order.
var arguments = env.lookupVariable(RuleSymbols.m4988).apply(((Sexp) RuleLiterals.m7092).cross(ConsFunc, firstValue.cross(ConsFunc, secondValue.cross(ConsFunc, Nil))), (Flowable) null, globals);
var construction = env.lookupVariable(RuleSymbols.m4986).apply(target.cross(ConsFunc, arguments.cross(ConsFunc, Nil)), (Flowable) null, globals);
// m4986 pairs the target with the argument list, and z14985 wraps that construction as the
// returned result.
return env.lookupVariable(RuleSymbols.z14985).apply(construction.cross(ConsFunc, Nil), (Flowable) null, globals);
}
/// <summary>
/// Functor check; a null result means no match, otherwise the argument list (cdr) goes to
/// MatchPatternDArgs.
/// </summary>
public Flowable MatchPatternD( Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.m4934)) != null) return MatchPatternDArgs(((Compound)(object) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}
public Flowable MatchPatternDArgs( Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly one argument: the list is non-nil and its tail is nil. (a) binds a, while () or (a b)
// give the empty stream.
if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil))
{
cframe = cframe.addBinding(new Binding(RuleSymbols.m4928, (Flowable) exp.car));
return cframe;
}
else
return KStream.theEmptyStream;
}
/// <summary>
/// Same forced side-effect call as RewritePatternD, without the fifth-argument value that
/// RewriteWithFifthArgument adds, then the shared replacement.
/// </summary>
public Flowable RewritePatternC( Environment env, Globals globals)
{
env.lookupVariable(RuleSymbols.m5016).apply(env.lookupVariable(RuleSymbols.m5124).apply(env.lookupVariable(RuleSymbols.z17061).cross(ConsFunc, Nil), (Flowable) null, globals).cross(ConsFunc, Nil), (Flowable) null, globals).forceAllSolutions();
return BuildReplacement(env, globals);
}
public Flowable MatchPatternC( Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.m4934)) != null) return MatchPatternCArgs(((Compound)(object) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}
public Flowable MatchPatternCArgs( Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly four arguments, bound in order with no tests; any other count gives the empty stream.
if (exp.Length() == 4)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.m4928, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(RuleSymbols.z15119, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(RuleSymbols.m5120, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(RuleSymbols.m5150, (Flowable) exp.car));
return cframe;
}
else
return KStream.theEmptyStream;
}
/// <summary>
/// Rewrites exactly as pattern A; only the fifth-argument test differs between the two.
/// </summary>
public Flowable RewritePatternB( Environment env, Globals globals)
{
return RewriteWithFifthArgument(env, globals);
}
public Flowable MatchPatternB( Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.m4934)) != null) return MatchPatternBArgs(((Compound)(object) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}
/// <summary>
/// The first argument is bound untested. The second is bound and filtered, then MatchRest with
/// label 13 resumes at MatchThirdB for each surviving frame.
/// </summary>
public Flowable MatchPatternBArgs( Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!object.ReferenceEquals(exp, Compound.nil))
{
cframe = cframe.addBinding(new Binding(RuleSymbols.m4928, (Flowable) exp.car));
exp = exp.cdr;
}
else
return KStream.theEmptyStream;
// A list with one argument falls through to the empty stream here; the full chain accepts exactly
// five.
if (!object.ReferenceEquals(exp, Compound.nil))
return MatchRest(FilterSecondB(BindSecondB(exp.car, cframe, env, globals), env, globals), 13, exp.cdr, env, globals);
else
return KStream.theEmptyStream;
}
/// <summary>
/// The third argument repeats the bind, filter, continue step, handing on with label 12; an early
/// end of list fails the match.
/// </summary>
public Flowable MatchThirdB( Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!object.ReferenceEquals(exp, Compound.nil))
return MatchRest(FilterThirdB(BindThirdB(exp.car, cframe, env, globals), env, globals), 12, exp.cdr, env, globals);
else
return KStream.theEmptyStream;
}
/// <summary>
/// Fourth argument step, continuing to MatchFifthB through label 11.
/// </summary>
public Flowable MatchFourthB( Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!object.ReferenceEquals(exp, Compound.nil))
return MatchRest(FilterFourthB(BindFourthB(exp.car, cframe, env, globals), env, globals), 11, exp.cdr, env, globals);
else
return KStream.theEmptyStream;
}
public Flowable MatchFifthB( Compound exp, Frame cframe, Environment env, Globals globals)
{
// The fifth argument must be the last one. With six arguments the rest here is (e f), its tail is
// not nil, and the match fails.
if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) return FilterFifthB(BindFifthB(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
}
public Flowable FilterFifthB( Flowable matchresult, Environment env, Globals globals)
{
// Checked before the Frame cast below, since a failed bind is the empty stream rather than a
// frame.
if (object.ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
// The test runs with the candidate frame adjoined so the value just bound is visible to
// lookupVariable; label 10 routes any deferred verdicts back through call.
return KeepMatch(matchresult, TestFifthB(env.adjoin((Frame)(object) matchresult), globals), 10);
}
public Flowable TestFifthB( Environment env, Globals globals)
{
// Passes the bound fifth value and the result of calling m5140 with no arguments to z15139.
return env.lookupVariable(RuleSymbols.z15139).apply(env.lookupVariable(RuleSymbols.m6582).cross(ConsFunc, env.lookupVariable(RuleSymbols.m5140).apply((Compound) Compound.nil, (Flowable) null, globals).cross(ConsFunc, Nil)), (Flowable) null, globals);
}
public Flowable BindFifthB( Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Binds without checking; the test runs afterwards in the matching filter.
cframe = cframe.addBinding(new Binding(RuleSymbols.m6582, (Flowable) exp));
return cframe;
}
public Flowable FilterFourthB( Flowable matchresult, Environment env, Globals globals)
{
if (object.ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
return KeepMatch(matchresult, TestFourthB(env.adjoin((Frame)(object) matchresult), globals), 9);
}
public Flowable TestFourthB( Environment env, Globals globals)
{
// Same shape as the fifth test, applied to the fourth value.
return env.lookupVariable(RuleSymbols.z15139).apply(env.lookupVariable(RuleSymbols.m5150).cross(ConsFunc, env.lookupVariable(RuleSymbols.m5140).apply((Compound) Compound.nil, (Flowable) null, globals).cross(ConsFunc, Nil)), (Flowable) null, globals);
}
public Flowable BindFourthB( Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.m5150, (Flowable) exp));
return cframe;
}
public Flowable FilterThirdB( Flowable matchresult, Environment env, Globals globals)
{
if (object.ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
return KeepMatch(matchresult, TestThirdB(env.adjoin((Frame)(object) matchresult), globals), 8);
}
public Flowable TestThirdB( Environment env, Globals globals)
{
// Same shape again, applied to the third value.
return env.lookupVariable(RuleSymbols.z15139).apply(env.lookupVariable(RuleSymbols.m5120).cross(ConsFunc, env.lookupVariable(RuleSymbols.m5140).apply((Compound) Compound.nil, (Flowable) null, globals).cross(ConsFunc, Nil)), (Flowable) null, globals);
}
public Flowable BindThirdB( Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.m5120, (Flowable) exp));
return cframe;
}
public Flowable FilterSecondB( Flowable matchresult, Environment env, Globals globals)
{
if (object.ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
return KeepMatch(matchresult, TestSecondB(env.adjoin((Frame)(object) matchresult), globals), 7);
}
public Flowable TestSecondB( Environment env, Globals globals)
{
// The second value is checked against m7038 applied to a literal, unlike the later tests, which
// call a helper with no arguments.
return env.lookupVariable(RuleSymbols.z15139).apply(env.lookupVariable(RuleSymbols.z15119).cross(ConsFunc, env.lookupVariable(RuleSymbols.m7038).apply(((Sexp) RuleLiterals.z12455).cross(ConsFunc, Nil), (Flowable) null, globals).cross(ConsFunc, Nil)), (Flowable) null, globals);
}
public Flowable BindSecondB( Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.z15119, (Flowable) exp));
return cframe;
}
/// <summary>
/// Shares RewriteWithFifthArgument with pattern B.
/// </summary>
public Flowable RewritePatternA( Environment env, Globals globals)
{
return RewriteWithFifthArgument(env, globals);
}
public Flowable MatchPatternA( Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.m4934)) != null) return MatchPatternAArgs(((Compound)(object) exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}
/// <summary>
/// Same chain as pattern B, using labels 0 to 6 instead of 7 to 13.
/// </summary>
public Flowable MatchPatternAArgs( Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!object.ReferenceEquals(exp, Compound.nil))
{
cframe = cframe.addBinding(new Binding(RuleSymbols.m4928, (Flowable) exp.car));
exp = exp.cdr;
}
else
return KStream.theEmptyStream;
if (!object.ReferenceEquals(exp, Compound.nil))
return MatchRest(FilterSecondA(BindSecondA(exp.car, cframe, env, globals), env, globals), 6, exp.cdr, env, globals);
else
return KStream.theEmptyStream;
}
public Flowable MatchThirdA( Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!object.ReferenceEquals(exp, Compound.nil))
return MatchRest(FilterThirdA(BindThirdA(exp.car, cframe, env, globals), env, globals), 5, exp.cdr, env, globals);
else
return KStream.theEmptyStream;
}
public Flowable MatchFourthA( Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!object.ReferenceEquals(exp, Compound.nil))
return MatchRest(FilterFourthA(BindFourthA(exp.car, cframe, env, globals), env, globals), 4, exp.cdr, env, globals);
else
return KStream.theEmptyStream;
}
public Flowable MatchFifthA( Compound exp, Frame cframe, Environment env, Globals globals)
{
// The fifth argument must be last; extra arguments fail the match here.
if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) return FilterFifthA(BindFifthA(exp.car, cframe, env, globals), env, globals); else return KStream.theEmptyStream;
}
public Flowable FilterFifthA( Flowable matchresult, Environment env, Globals globals)
{
if (object.ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
// Label 3 routes any deferred verdict for the fifth test back through call.
return KeepMatch(matchresult, TestFifthA(env.adjoin((Frame)(object) matchresult), globals), 3);
}
public Flowable TestFifthA( Environment env, Globals globals)
{
// The only test that differs from pattern B: the fifth value is passed to z15139 together with the
// result of z17053 rather than m5140.
return env.lookupVariable(RuleSymbols.z15139).apply(env.lookupVariable(RuleSymbols.m6582).cross(ConsFunc, env.lookupVariable(RuleSymbols.z17053).apply((Compound) Compound.nil, (Flowable) null, globals).cross(ConsFunc, Nil)), (Flowable) null, globals);
}
public Flowable BindFifthA( Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.m6582, (Flowable) exp));
return cframe;
}
public Flowable FilterFourthA( Flowable matchresult, Environment env, Globals globals)
{
if (object.ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
return KeepMatch(matchresult, TestFourthA(env.adjoin((Frame)(object) matchresult), globals), 2);
}
public Flowable TestFourthA( Environment env, Globals globals)
{
return env.lookupVariable(RuleSymbols.z15139).apply(env.lookupVariable(RuleSymbols.m5150).cross(ConsFunc, env.lookupVariable(RuleSymbols.m5140).apply((Compound) Compound.nil, (Flowable) null, globals).cross(ConsFunc, Nil)), (Flowable) null, globals);
}
public Flowable BindFourthA( Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.m5150, (Flowable) exp));
return cframe;
}
public Flowable FilterThirdA( Flowable matchresult, Environment env, Globals globals)
{
if (object.ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
return KeepMatch(matchresult, TestThirdA(env.adjoin((Frame)(object) matchresult), globals), 1);
}
public Flowable TestThirdA( Environment env, Globals globals)
{
return env.lookupVariable(RuleSymbols.z15139).apply(env.lookupVariable(RuleSymbols.m5120).cross(ConsFunc, env.lookupVariable(RuleSymbols.m5140).apply((Compound) Compound.nil, (Flowable) null, globals).cross(ConsFunc, Nil)), (Flowable) null, globals);
}
public Flowable BindThirdA( Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.m5120, (Flowable) exp));
return cframe;
}
public Flowable FilterSecondA( Flowable matchresult, Environment env, Globals globals)
{
if (object.ReferenceEquals(matchresult, KStream.theEmptyStream)) return KStream.theEmptyStream;
// Label 0 is the second-argument filter continuation for pattern A.
return KeepMatch(matchresult, TestSecondA(env.adjoin((Frame)(object) matchresult), globals), 0);
}
public Flowable TestSecondA( Environment env, Globals globals)
{
return env.lookupVariable(RuleSymbols.z15139).apply(env.lookupVariable(RuleSymbols.z15119).cross(ConsFunc, env.lookupVariable(RuleSymbols.m7038).apply(((Sexp) RuleLiterals.z12455).cross(ConsFunc, Nil), (Flowable) null, globals).cross(ConsFunc, Nil)), (Flowable) null, globals);
}
public Flowable BindSecondA( Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(RuleSymbols.z15119, (Flowable) exp));
return cframe;
}
/// <summary>
/// Used by patterns A and B: the side-effect call receives both the m5124 result and z15015 applied
/// to the bound fifth argument, and it is forced before BuildReplacement runs.
/// </summary>
private Flowable RewriteWithFifthArgument( Environment env, Globals globals)
{
var dependency = env.lookupVariable(RuleSymbols.m5124).apply(env.lookupVariable(RuleSymbols.z17061).cross(ConsFunc, Nil), (Flowable) null, globals);
var extra = env.lookupVariable(RuleSymbols.z15015).apply(env.lookupVariable(RuleSymbols.m6582).cross(ConsFunc, Nil), (Flowable) null, globals);
env.lookupVariable(RuleSymbols.m5016).apply(dependency.cross(ConsFunc, extra.cross(ConsFunc, Nil)), (Flowable) null, globals).forceAllSolutions();
return BuildReplacement(env, globals);
}
/// <summary>
/// Builds the replacement from the second, third and fourth matched arguments. The second becomes
/// the first constructor argument through m5158. The fourth and then the third each become a pair
/// through m6890, with a name made by z14975 from a literal. m4988 collects the three, m4986 joins
/// them with the target from z14987, and z14985 wraps the result.
/// </summary>
private Flowable BuildReplacement( Environment env, Globals globals)
{
var target = env.lookupVariable(RuleSymbols.z14987).apply((Compound) Compound.nil, (Flowable) null, globals);
// Values are read from the environment that Rewrite adjoined with the winning frame, so these
// lookups see the matched arguments.
var first = env.lookupVariable(RuleSymbols.m5158).apply(env.lookupVariable(RuleSymbols.z15119).cross(ConsFunc, Nil), (Flowable) null, globals);
var secondName = env.lookupVariable(RuleSymbols.z14975).apply(((Sexp) RuleLiterals.z11989).cross(ConsFunc, Nil), (Flowable) null, globals);
var secondValue = env.lookupVariable(RuleSymbols.m5158).apply(env.lookupVariable(RuleSymbols.m5150).cross(ConsFunc, Nil), (Flowable) null, globals);
var second = env.lookupVariable(RuleSymbols.m6890).apply(secondName.cross(ConsFunc, secondValue.cross(ConsFunc, Nil)), (Flowable) null, globals);
var thirdName = env.lookupVariable(RuleSymbols.z14975).apply(((Sexp) RuleLiterals.m7062).cross(ConsFunc, Nil), (Flowable) null, globals);
var thirdValue = env.lookupVariable(RuleSymbols.m5158).apply(env.lookupVariable(RuleSymbols.m5120).cross(ConsFunc, Nil), (Flowable) null, globals);
var third = env.lookupVariable(RuleSymbols.m6890).apply(thirdName.cross(ConsFunc, thirdValue.cross(ConsFunc, Nil)), (Flowable) null, globals);
var arguments = env.lookupVariable(RuleSymbols.m4988).apply(first.cross(ConsFunc, second.cross(ConsFunc, third.cross(ConsFunc, Nil))), (Flowable) null, globals);
var construction = env.lookupVariable(RuleSymbols.m4986).apply(target.cross(ConsFunc, arguments.cross(ConsFunc, Nil)), (Flowable) null, globals);
return env.lookupVariable(RuleSymbols.z14985).apply(construction.cross(ConsFunc, Nil), (Flowable) null, globals);
}
/// <summary>
/// Turns a test result into frames. An empty condition drops the frame. A singleton condition is
/// decided at once, keeping the frame unless it is FALSE. Otherwise each element of the condition
/// is handled later by call under label, which returns the saved frame for every element that is
/// not FALSE, so a condition of three such elements yields the frame three times.
/// </summary>
private Flowable KeepMatch( Flowable matchresult, Flowable condition, int label)
{
if (object.ReferenceEquals(condition, KStream.theEmptyStream)) return KStream.theEmptyStream;
if (condition.isSingletonStream())
{
if (!object.ReferenceEquals(condition, Globals.FALSE)) return matchresult;
return KStream.theEmptyStream;
}
// The frame is captured in a one-slot state array; call reads it back as state[0].
object[] state = new object[1];
state[0] = matchresult;
return condition.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, label, state));
}
/// <summary>
/// Defers matching of the remaining arguments: for each frame in frames, call runs under label with
/// state holding rest, env and globals, and with the frame as arg.
/// </summary>
private Flowable MatchRest( Flowable frames, int label, Compound rest, Environment env, Globals globals)
{
object[] state = new object[3];
state[0] = rest;
state[1] = env;
state[2] = globals;
return frames.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, label, state));
}
/// <summary>
/// Callback dispatcher for both flatmap uses. Labels 0 to 3 and 7 to 10 are filter continuations
/// for the second to fifth tests of A and B, and return the saved frame unless arg is FALSE. Labels
/// 4 to 6 and 11 to 13 resume matching at the fifth, fourth and third argument of A and B. Any
/// other label returns null.
/// </summary>
public override Flowable call( int label, object[] state, Sexp arg)
{
Flowable parameter = null;
switch(label)
		{
case 0 : 
			if (!object.ReferenceEquals(arg, Globals.FALSE))
				parameter = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
			break;
case 1 : 
			if (!object.ReferenceEquals(arg, Globals.FALSE))
				parameter = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
			break;
case 2 : 
			if (!object.ReferenceEquals(arg, Globals.FALSE))
				parameter = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
			break;
case 3 : 
			if (!object.ReferenceEquals(arg, Globals.FALSE))
				parameter = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
			break;
case 4 : 
			// Here arg is a frame from the preceding filter, so it is cast back to Frame; the
			// state slots follow the order MatchRest stored them in.
			parameter = MatchFifthA((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
			break;
case 5 : 
			parameter = MatchFourthA((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
			break;
case 6 : 
			parameter = MatchThirdA((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
			break;
case 7 : 
			if (!object.ReferenceEquals(arg, Globals.FALSE))
				parameter = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
			break;
case 8 : 
			if (!object.ReferenceEquals(arg, Globals.FALSE))
				parameter = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
			break;
case 9 : 
			if (!object.ReferenceEquals(arg, Globals.FALSE))
				parameter = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
			break;
case 10 : 
			if (!object.ReferenceEquals(arg, Globals.FALSE))
				parameter = (Flowable) state[0];
			else
				return KStream.theEmptyStream;
			break;
case 11 : 
			// Pattern B counterparts of the A continuations above, with the same state layout.
			parameter = MatchFifthB((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
			break;
case 12 : 
			parameter = MatchFourthB((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
			break;
case 13 : 
			parameter = MatchThirdB((Compound)state[0], (Frame)(object) arg, (Environment)state[1], (Globals)state[2]);
			break;
}return parameter;
}
}
}
