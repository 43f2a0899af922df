/*
 * Matches list-shaped values against fixed patterns and updates field-declaration state held in
 * the environment. EvaluateQuery2 takes the head of the NewFieldDecls value and tries three
 * matchers in order. It adjoins the first solution frame of the first matcher that yields a result
 * to env, then goes on to RunTypeChecks, ExecuteSolutionAppend or the Else binding. The
 * Interleave* methods share one scheme. Each walks the suffixes of a list and keeps one mutable
 * SegmentAtom bound to the elements already passed. On the first suffix that matches, it
 * interleaves that result with a GenericPromise carrying the walk's state. Matchers return a Frame
 * of bindings on success and KStream.theEmptyStream on failure.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

public partial class AmbClosureAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

/// <summary>
/// Tries EvaluateConjunction on each suffix in turn. segexp is bound under M1Symbol once, and
/// setEnd then moves its end as the loop advances, so the binding covers the elements from iseg up
/// to the current suffix. For (a (final) b), the first try fails on a, and the second succeeds with
/// M1 covering (a).
/// </summary>
public Flowable InterleaveConjunction(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The promise gets this frame, which does not yet have the M1 binding, together with the current
// suffix and iseg.
Frame thecframe = cframe;
Flowable thevresult = null;
SegmentAtom segexp = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolRegistry.M1Symbol, segexp));

// The increment advances exp first and then moves the segment end to it, so end and suffix stay in
// step.
for(; (exp!=Compound.nil); exp = exp.cdr,segexp.setEnd(exp))
 if ((thevresult = EvaluateConjunction(exp, cframe, env, globals)) != KStream.theEmptyStream)
  return thevresult.interleave(new GenericPromise(this, 31, new object[] { exp, iseg, thecframe, env, globals }));

// exp is nil here, and EvaluateConjunction returns the empty stream for nil, so a walk with no
// matching suffix fails.
return EvaluateConjunction(exp, cframe, env, globals);
}

/// <summary>
/// Matches the first element as a (final) form. Through flatmap, each resulting frame is passed to
/// internal function 30 together with the remaining tail, env and globals. An empty list fails.
/// </summary>
public Flowable EvaluateConjunction(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp != Compound.nil)
 return EvaluateConjunctionFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals }));
return KStream.theEmptyStream;
}

public Flowable BeginConjunction(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindConjunctionSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds M2Symbol to a segment running from exp to the end of the list, which is everything still
/// left to match.
/// </summary>
public Flowable BindConjunctionSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe).addBinding(new Binding(SymbolRegistry.M2Symbol, new SegmentAtom(exp, Compound.nil)));
}

/// <summary>
/// Succeeds only when WfeHelper confirms the functor is FinalSymbol and the form has no arguments.
/// For example, (final) returns the current frame while (final x) fails.
/// </summary>
public Flowable EvaluateConjunctionFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if  ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FinalSymbol)) != null)
 return ExpectConjunctionEnd(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

/// <summary>
/// A Frame is returned directly as a one-solution result. Anything left after the functor fails the
/// match.
/// </summary>
public Flowable ExpectConjunctionEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp == Compound.nil)
 return (cframe);
return KStream.theEmptyStream;
}

/// <summary>
/// Only a SegmentAtom is searched, using the element list from segmentValue. Any other expression
/// fails.
/// </summary>
public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is SegmentAtom)
 return EvaluateSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
return KStream.theEmptyStream;
}

public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return InterleaveDisjunction(exp, exp, cframe, env, globals);
}

/// <summary>
/// Uses the same suffix walk as InterleaveConjunction, but binds the prefix to M5Symbol, tests each
/// suffix with EvaluateSegmentTail and uses promise 29.
/// </summary>
public Flowable InterleaveDisjunction(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame thecframe = cframe;
Flowable thevresult = null;
SegmentAtom segexp = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolRegistry.M5Symbol, segexp));

for(; (exp!=Compound.nil); exp = exp.cdr,segexp.setEnd(exp))
 if ((thevresult = EvaluateSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
  return thevresult.interleave(new GenericPromise(this, 29, new object[] { exp, iseg, thecframe, env, globals }));

return EvaluateSegmentTail(exp, cframe, env, globals);
}

/// <summary>
/// Matches the first element as a (static) form and passes the tail on to internal function 28
/// through flatmap. An empty list fails.
/// </summary>
public Flowable EvaluateSegmentTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp != Compound.nil)
 return EvaluateDisjunctionFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new object[] { exp.cdr, env, globals }));
return KStream.theEmptyStream;
}

public Flowable BeginSegmentList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return BindSegmentEnd(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds M6Symbol to the segment from exp to the end of the list.
/// </summary>
public Flowable BindSegmentEnd(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return (cframe).addBinding(new Binding(SymbolRegistry.M6Symbol, new SegmentAtom(exp, Compound.nil)));
}

/// <summary>
/// Accepts only an argument-free form whose functor is StaticSymbol.
/// </summary>
public Flowable EvaluateDisjunctionFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if  ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.StaticSymbol)) != null)
 return ExpectDisjunctionEnd(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

public Flowable ExpectDisjunctionEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp == Compound.nil)
 return (cframe);
return KStream.theEmptyStream;
}

/// <summary>
/// Each matcher starts from an empty frame, and only the head, meaning the first solution, of the
/// chosen matcher's result is adjoined to env. Order matters, because the first matcher that yields
/// a result wins even if a later one would also match.
/// </summary>
public Flowable EvaluateQuery2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Sexp cmd = env.lookupVariable(SymbolRegistry.NewFieldDeclsSymbol).getHead();
Flowable vresult = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;

if ( (vresult = ResolveSegment(cmd, cframe, env, globals)) != KStream.theEmptyStream)
 return RunTypeChecks(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) vresult.getHead())), globals);
else if ( (vresult = EvaluateSegmentArgument(cmd, cframe, env, globals)) != KStream.theEmptyStream)
 return ExecuteSolutionAppend(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) vresult.getHead())), globals);
else if ( (vresult = BindQueryResult(cmd, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
 {
  // env is reassigned so that the lookup below sees the Else binding, which holds cmd itself.
  env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) vresult.getHead()));
  return env.lookupVariable(SymbolRegistry.ElseSymbol);
 }
else
 return Globals.FALSE;
}

/// <summary>
/// Adds ElseSymbol bound to expr to the given frame and returns that frame, so this matcher yields
/// a result for any expr.
/// </summary>
public Flowable BindQueryResult(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = (cframe).addBinding(new Binding(SymbolRegistry.ElseSymbol, expr));
return cframe;
}

/// <summary>
/// Runs two steps, each forced with forceAllSolutions before the method returns. First, a new
/// AmbClosureAtom(6, env, globals) is mapped over the FieldDecls value through MapSegment. The
/// mapped list is spread as arguments to StringAppend. That string, preceded by the
/// LogDeclChanged1003 value, goes to PrintWarning, and the warning is handed to the AddPreStats
/// member of the StatementsControl value via MUtils.theexecuting.
/// </summary>
public Flowable ExecuteSolutionAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
MUtils.theexecuting(new Compound(SymbolRegistry.AddPreStatsSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.PrintWarningSymbol).apply(
env.lookupVariable(SymbolRegistry.LogDeclChanged1003Symbol).cross(Compound.consFunc,
env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply( new AmbClosureAtom(6, env, globals).cross(Compound.consFunc,
                env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).
cross(Compound.appendFunc, Compound.nil), null, globals).
cross(Compound.consFunc, Compound.nil)), null, globals).
cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();

// SegmentMinus is applied to the current NewModifiers value and a Segment built from Final's
// value. The elements it returns, followed by Readonly's value, become the arguments of Segment,
// and that result replaces NewModifiers.
env.setVariable(SymbolRegistry.NewModifiersSymbol, 
env.lookupVariable(SymbolRegistry.SegmentSymbol).apply( 
env.lookupVariable(SymbolRegistry.SegmentMinusSymbol).apply(
     env.lookupVariable(SymbolRegistry.NewModifiersSymbol).cross(Compound.consFunc,
env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(
                env.lookupVariable(SymbolRegistry.FinalSymbol).apply(Compound.nil, null, globals).
cross(Compound.consFunc, Compound.nil), null, globals).
cross(Compound.consFunc, Compound.nil)), null, globals).
cross(Compound.appendFunc,
env.lookupVariable(SymbolRegistry.ReadonlySymbol).apply(Compound.nil, null, globals).
cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
// The flag is set only after both forced steps, and the result of setVariable is what the method
// returns.
return env.setVariable(SymbolRegistry.HasStaticFinalModifierSymbol, Globals.TRUE);
}

/// <summary>
/// Accepts exactly one argument and binds it to XSymbol in a fresh frame. An empty list, or one
/// with two or more arguments, fails.
/// </summary>
public Flowable MatchSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
{
cframe = (cframe).addBinding(new Binding(SymbolRegistry.XSymbol, exp.car));
return cframe;
}
else
 return KStream.theEmptyStream;
}

/// <summary>
/// Builds a string by appending JavaTypeNames.Space to the result of running a Name message on X's
/// value through MUtils.theexecuting. X must already be bound in env when this runs.
/// </summary>
public Flowable ExpandSingleArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(
MUtils.theexecuting(new Compound(SymbolRegistry.NameSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.XSymbol)).cross(Compound.consFunc,
JavaTypeNames.Space.cross(Compound.consFunc, Compound.nil)), null, globals);
}

public Flowable EvaluateSegmentArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp is SegmentAtom)
 return ForEachSegmentArgument(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
return KStream.theEmptyStream;
}

public Flowable ForEachSegmentArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return InterleaveSingleton(exp, exp, cframe, env, globals);
}

/// <summary>
/// Uses the same suffix walk with Step3Symbol bound to the prefix and promise 27.
/// EvaluateSingleElement accepts only a one-element list, so only the last suffix can match. For (p
/// q r) where r matches, Step3 covers (p q).
/// </summary>
public Flowable InterleaveSingleton(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Frame thecframe = cframe;
Flowable thevresult = null;
SegmentAtom segexp = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolRegistry.Step3Symbol, segexp));

for(; (exp!=Compound.nil); exp = exp.cdr,segexp.setEnd(exp))
 if ((thevresult = EvaluateSingleElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
  return thevresult.interleave(new GenericPromise(this, 27, new object[] { exp, iseg, thecframe, env, globals }));

return EvaluateSingleElement(exp, cframe, env, globals);
}

public Flowable EvaluateSingleElement(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp != Compound.nil)&&(exp.cdr == Compound.nil))
 return EvaluateSingleFunctor(exp.car, cframe, env, globals);
return KStream.theEmptyStream;
}

/// <summary>
/// Requires a FieldDeclSymbol form and passes its argument list to MatchTypedTriple.
/// </summary>
public Flowable EvaluateSingleFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if  ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FieldDeclSymbol)) != null)
 return MatchTypedTriple(((Compound)exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}

/// <summary>
/// Needs exactly three arguments. It binds Name to the first and Dims to the second, and requires
/// the third to pass AMHelper.isType against VjRegularVarSymbol. The third argument is checked but
/// never bound. For example, (FieldDecl n d t) gives Name=n and Dims=d, but only if t passes the
/// check.
/// </summary>
public Flowable MatchTypedTriple(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (exp.Length() == 3)
{
cframe = (cframe).addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
exp = exp.cdr;
cframe = (cframe).addBinding(new Binding(SymbolRegistry.DimsSymbol, exp.car));
exp = exp.cdr;
if (!AMHelper.isType(SymbolRegistry.VjRegularVarSymbol, exp.car, env, globals))
 return KStream.theEmptyStream;
exp = exp.cdr;
return cframe;
}
else
 return KStream.theEmptyStream;
}

/// <summary>
/// The chain starting from EvaluatePredicate is forced for its effects, and its result is dropped.
/// The chain over the InsideInterface value is returned unforced to the caller.
/// </summary>
public Flowable RunTypeChecks(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
EvaluatePredicate(env, globals).flatmap(new ifinternalfunction(766, 765, this, env, globals)).forceAllSolutions();
return env.lookupVariable(SymbolRegistry.InsideInterfaceSymbol).flatmap(new ifinternalfunction(768, 767, this, env, globals));
}
}
}
