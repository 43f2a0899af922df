/*
 * Matches s-expression patterns against input expressions and returns streams of binding frames.
 * The empty stream means failure, and a Frame returned on its own is one solution. Each entry
 * method checks the head functor with WfeHelper.wfeFunctorCheckExpression and passes the operand
 * list (the cdr) to a helper. That helper binds a segment, binds elements by position, or requires
 * a one-element keyword list. Frames grow through addBinding along each chain, and patterns with
 * several solutions are combined with interleave and flatmap using callbacks and promises built on
 * this object.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
public partial class QueryClosure : ClosureAtom
{
/// <summary>
/// Succeeds for any list, including nil, by binding the whole list as a segment under BlockSymbol
/// without inspecting any element.
/// </summary>
public Flowable EvaluateWholeList(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindWholeList(exp, exp, cframe, env, globals);
}

public Flowable BindWholeList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// The segment runs from exp to Compound.nil, so it covers every remaining element; iseg is not
// read.
return (cframe = cframe.addBinding(new Binding(SymbolCatalog.BlockSymbol, new SegmentAtom(exp, Compound.nil))));
}

public Flowable EvaluateOperandsOfFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// wfeFunctorCheckExpression returns null when the head does not match; otherwise the cdr of its
// result holds the operands.
if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarInstanceBlockSymbol)) != null)
return EvaluateOperands(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals)
{
return BindOperandList(exp, exp, cframe, env, globals);
}

public Flowable BindOperandList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return (cframe = cframe.addBinding(new Binding(SymbolCatalog.BlockSymbol, new SegmentAtom(exp, Compound.nil))));
}

public Flowable EvaluateHeadedOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MethodDeclSymbol)) != null)
return BindThreeOperands(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

/// <summary>
/// For (a b c d e) this binds a to ModifiersSymbol, b to ReturnTypeSymbol, c to NameSymbol and the
/// segment (d e) to RestSymbol. A list shorter than three elements fails at the first missing
/// element with the empty stream.
/// </summary>
public Flowable BindThreeOperands(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object) exp != (object) Compound.nil)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.ModifiersSymbol, exp.car));
exp = exp.cdr;
}
else
return KStream.theEmptyStream;

if ((object) exp != (object) Compound.nil)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, exp.car));
exp = exp.cdr;
}
else
return KStream.theEmptyStream;

if ((object) exp != (object) Compound.nil)
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.NameSymbol, exp.car));
exp = exp.cdr;
}
else
return KStream.theEmptyStream;

// Whatever follows the third element becomes the rest segment, so a list of exactly three elements
// still succeeds with an empty segment.
return BindRemainingOperands(exp, exp, cframe, env, globals);
}

public Flowable BindRemainingOperands(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return (cframe = cframe.addBinding(new Binding(SymbolCatalog.RestSymbol, new SegmentAtom(exp, Compound.nil))));
}

public Flowable ExecuteAssignment(Environment env, Globals globals)
{
// Only the head of the value bound to ResExtendsSymbol is matched.
Sexp expr = (env.lookupVariable(SymbolCatalog.ResExtendsSymbol).getHead());
Flowable solns = null;
// Matching starts from the empty PairFrame, so the solution holds only bindings made by this
// pattern.
Frame cframe_ge8 = (Frame) PairFrame.nil;
// TRUE is returned only when the PercentExtendsSymbol pattern matches; the fallback branch and the
// final line both give FALSE.
if ((object) (solns = MatchFunctorFrame(expr, cframe_ge8, env, globals)) != (object) KStream.theEmptyStream)
{
// Only the first solution's frame is taken from the stream.
env = env.adjoin((Frame)solns.getHead());
return Globals.TRUE;
}
else
if ((object) (solns = IdentityFrame(expr, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
{
env = env.adjoin((Frame)solns.getHead());
return Globals.FALSE;
}

return Globals.FALSE;
}

/// <summary>
/// Ignores expr and returns the incoming frame as the single solution.
/// </summary>
public Flowable IdentityFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
{
return cframe;
}

public Flowable MatchFunctorFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentExtendsSymbol)) != null)
return MatchArgsFrame(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

public Flowable MatchArgsFrame(Compound exp, Frame cframe, Environment env, Globals globals)
{
return ExtendWithSegmentFrame(exp, exp, cframe, env, globals);
}

/// <summary>
/// Walks each split point of the operand list. Exts1Symbol is bound to a segment from iseg up to
/// the current position, and the rest of the list from exp onward goes to FlatMapRemainingOperands.
/// For (a b), the first try binds an empty prefix and matches (a b). When a split yields solutions,
/// they are interleaved with a promise holding the current position, the segment start and the
/// unbound frame.
/// </summary>
public Flowable ExtendWithSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// The frame from before Exts1Symbol is added is kept so the promise works from the unbound frame.
Frame save = cframe;
Flowable solns = null;
SegmentAtom from_value = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolCatalog.Exts1Symbol, from_value));
// setEnd moves the end of the same SegmentAtom forward each pass, so the bound prefix grows by one
// element per split.
for (; (object) exp != (object) Compound.nil; exp = exp.cdr, from_value.setEnd(exp))
if ((object) (solns = FlatMapRemainingOperands(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
return solns.interleave(new GenericPromise((DelayedCallInterface) this, 108, new object[]{exp, iseg, save, env, globals}));
// The loop only ends with exp at nil, and FlatMapRemainingOperands returns the empty stream for
// nil.
return FlatMapRemainingOperands(exp, cframe, env, globals);
}

/// <summary>
/// Needs at least one element. The first is matched by InterleaveWithPromise, and each resulting
/// frame is passed to a flatmap callback together with the tail; nil gives the empty stream.
/// </summary>
public Flowable FlatMapRemainingOperands(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object) exp != (object) Compound.nil)
return InterleaveWithPromise(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 107, new object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}

public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
{
return AddSegmentBinding3(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds the whole list as a segment under Exts2Symbol, the same way BindWholeList uses
/// BlockSymbol.
/// </summary>
public Flowable AddSegmentBinding3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return (cframe = cframe.addBinding(new Binding(SymbolCatalog.Exts2Symbol, new SegmentAtom(exp, Compound.nil))));
}

/// <summary>
/// The promise holds the original element and the frame from before matching, not any frame
/// produced by MatchFunctorDescend.
/// </summary>
public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Frame save = cframe;
Flowable solns = null;
solns = MatchFunctorDescend(exp, cframe, env, globals);
return solns.interleave(new GenericPromise((DelayedCallInterface) this, 106, new object[]{exp, save, env, globals}));
}

public Flowable EvaluateFirstExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchHeadAndEvaluate(exp, cframe, env, globals);
}

public Flowable EvaluateViaMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchAndDescend(exp, cframe, env, globals);
}

public Flowable ResolveFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchAndDescendLeft(exp, cframe, env, globals);
}

/// <summary>
/// The first operand must match EvaluateOperandsAfterMatch, that is (PercentIdSymbol KeywordOne),
/// and every frame it yields goes through flatmap with the remaining operands.
/// </summary>
public Flowable MatchHeadAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentDotSymbol)) != null)
return FlatMapOperands(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

public Flowable FlatMapOperands(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object) exp != (object) Compound.nil)
return EvaluateOperandsAfterMatch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 103, new object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}

/// <summary>
/// Returns the frame unchanged only for a one-element list whose element is equalp to KeywordArg.
/// (KeywordArg) matches, while () and (KeywordArg x) give the empty stream.
/// </summary>
public Flowable MatchSingleKeywordArg(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil && exp.car.equalp(Keywords.KeywordArg))
return cframe;
else
return KStream.theEmptyStream;
}

public Flowable EvaluateOperandsAfterMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentIdSymbol)) != null)
return MatchSingleKeyword(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

/// <summary>
/// Same one-element test as MatchSingleKeywordArg, against KeywordOne.
/// </summary>
public Flowable MatchSingleKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil && exp.car.equalp(Keywords.KeywordOne))
return cframe;
else
return KStream.theEmptyStream;
}

public Flowable MatchAndDescend(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentIdSymbol)) != null)
return MatchSingleKeywordTwo(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

/// <summary>
/// Same one-element test, against KeywordTwo.
/// </summary>
public Flowable MatchSingleKeywordTwo(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil && exp.car.equalp(Keywords.KeywordTwo))
return cframe;
else
return KStream.theEmptyStream;
}

/// <summary>
/// Same shape as MatchHeadAndEvaluate, but the first operand is checked by MatchFunctorThenSegment.
/// </summary>
public Flowable MatchAndDescendLeft(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentDotSymbol)) != null)
return FlatMapFirstOperand(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

public Flowable FlatMapFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object) exp != (object) Compound.nil)
return MatchFunctorThenSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 102, new object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}

/// <summary>
/// Same one-element test, against KeywordThree.
/// </summary>
public Flowable MatchSingleKeywordThree(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil && exp.car.equalp(Keywords.KeywordThree))
return cframe;
else
return KStream.theEmptyStream;
}

public Flowable MatchFunctorThenSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentIdSymbol)) != null)
return MatchSingleKeywordFour(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

/// <summary>
/// Accepts the same keyword as MatchSingleKeyword, KeywordOne.
/// </summary>
public Flowable MatchSingleKeywordFour(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil && exp.car.equalp(Keywords.KeywordOne))
return cframe;
else
return KStream.theEmptyStream;
}

/// <summary>
/// Matches (PercentIdSymbol KeywordFive), with the frame unchanged on success.
/// </summary>
public Flowable MatchFunctorDescend(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentIdSymbol)) != null)
return MatchSingleKeywordFive(((Compound) exp).cdr, cframe, env, globals);
else
return KStream.theEmptyStream;
}

/// <summary>
/// Same one-element test, against KeywordFive.
/// </summary>
public Flowable MatchSingleKeywordFive(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object) exp != (object) Compound.nil && (object) exp.cdr == (object) Compound.nil && exp.car.equalp(Keywords.KeywordFive))
return cframe;
else
return KStream.theEmptyStream;
}
}
}
