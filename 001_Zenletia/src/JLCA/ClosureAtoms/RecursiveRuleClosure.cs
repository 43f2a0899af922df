/*
 * Matches a call's argument list against one of four Epair-headed patterns, chosen by closureid,
 * and rewrites a match into a DoPrintWarning call built from the matched pieces and the current
 * source-mapping names. Each pattern is a chain of small matchers. One checks that the first
 * argument is an Epair form led by a keyword literal and binds that form's remaining items as a
 * segment under Rest. Where the pattern needs more, a continuation routed through call binds the
 * arguments that follow. apply runs the matcher and then either expands the first frame directly
 * or, for CallXOperator, flat-maps every frame through call; two of the expansions first compute
 * Context through ifmethod's numbered branches.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.ClosureAtoms 
{
/// <summary>
/// closureid values 0 to 3 select ProcessRuleList, ProcessRuleSequence, MatchSingleRule or
/// ProcessArgumentList in apply; the environment given to the constructor is the env used for every
/// lookup and adjoin here.
/// </summary>
public class RecursiveRuleClosure : ClosureAtom
{
 /// <summary>
 /// Evaluates one numbered branch of the conditionals that compute Context; each ifinternalfunction
 /// carries two labels that are resolved back here according to its test. Labels 86 to 83 serve
 /// ExpandFunctorTemplate, and 82 to 77 serve ExpandSingleRule.
 /// </summary>
 override public Flowable ifmethod(int label, Environment env, Globals globals)
{
  Flowable result = null;
switch (label)  {
  case 85:
  // Testing the constant TRUE acts as the final catch-all clause, choosing between 84 and 83.
  result= ((Sexp)Globals.TRUE).flatmap(new ifinternalfunction(84, 83, this, env, globals));
  break;
  case 86:
  result= env.lookupVariable(MigrationSymbols.IdsConstructorLowerContextToken);
  break;
  case 83:
  result= Globals.FALSE;
  break;
  case 84:
  result= env.lookupVariable(MigrationSymbols.IdsMethodLowerContextToken);
  break;
  case 81:
  // A second test, comparing the classification with IdsConstructorUpperContextToken, before the
  // catch-all TRUE test at 79.
  result= env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.CurrentSourceMappingContextClassification).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.IdsConstructorUpperContextToken).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(80, 79, this, env, globals));
  break;
  case 82:
  result= env.lookupVariable(MigrationSymbols.IdsFieldLowerContextToken);
  break;
  case 79:
  result= ((Sexp)Globals.TRUE).flatmap(new ifinternalfunction(78, 77, this, env, globals));
  break;
  case 80:
  result= env.lookupVariable(MigrationSymbols.IdsConstructorLowerContextToken);
  break;
  case 77:
  result= Globals.FALSE;
  break;
  case 78:
  result= env.lookupVariable(MigrationSymbols.IdsMethodLowerContextToken);
  break;
}
// result stays null for any label not listed.
return result;
}public Flowable ProcessArgumentList(Compound exp, Environment env, Globals globals)
{
  Frame tframe = PairFrame.nil;
// The first argument must match the Epair/ArgumentKeyword form, and each resulting frame goes to
// call label 5. The state array holds the remaining arguments, env and globals in that order,
// because call reads state[0..2] that way. An empty argument list yields the empty stream.
if (exp != Compound.nil) return MatchFunctorHead(exp.car, tframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals})); else return KStream.theEmptyStream;
}
public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Accepts exactly one remaining argument: (x) binds DifferenceParam to x, while () or (x y) give
// the empty stream.
if (exp != Compound.nil && exp.cdr == Compound.nil) { cframe = cframe.addBinding(new Binding(MigrationSymbols.DifferenceParam, exp.car)); return cframe; } else return KStream.theEmptyStream;
}
public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// wfeFunctorCheckExpression returns null when exp fails the Epair check; on success its cdr, the
// items after the head, goes on to the keyword test.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null) return MatchKeywordPrefix(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}
public Flowable MatchKeywordPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
{
  // The first item must equal ArgumentKeyword under equalp; it is dropped and what follows is
  // bound.
  if (exp != Compound.nil && exp.car.equalp(Literals.ArgumentKeyword)) exp = exp.cdr; else return KStream.theEmptyStream;
  return BindSegmentBinding(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds Rest to a segment from exp to the list end, so (ArgumentKeyword a b) binds Rest to a b;
/// iseg is not read. The extended frame is the return value.
/// </summary>
public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
/// <summary>
/// Context is defined from the test of CurrentSourceMappingContextClassification against
/// IdsConstructorUpperContextToken. Its branches are 86, giving IdsConstructorLowerContextToken,
/// and 85, the TRUE test leading to IdsMethodLowerContextToken at 84. forceAllSolutions runs that
/// stream now, before Context is looked up below.
/// </summary>
public Flowable ExpandFunctorTemplate(Environment env, Globals globals)
{
((Sexp)env.defineVariable(MigrationSymbols.Context, env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.CurrentSourceMappingContextClassification).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.IdsConstructorUpperContextToken).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(86, 85, this, env, globals)))).forceAllSolutions();
// The warning's arguments are an Epair applied to ArgumentKeyword with Rest spliced in by
// appendFunc, then DifferenceParam, Context and CurrentSourceMappingCompleteName, each added with
// consFunc. With Rest = a b the Epair receives (ArgumentKeyword a b).
return env.lookupVariable(MigrationSymbols.DoPrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.ArgumentKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.DifferenceParam).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Context).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.CurrentSourceMappingCompleteName).cross(Compound.consFunc, Compound.nil)))), null, globals);
}
public Flowable MatchSingleRule(Compound exp, Environment env, Globals globals)
{
  Frame tframe = PairFrame.nil;
// args must be exactly one element, the Epair/SingleKeyword form, so no continuation is needed for
// further arguments.
if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchSingleFunctor(exp.car, tframe, env, globals); else return KStream.theEmptyStream;
}
public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null) return MatchSingleKeyword(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}
public Flowable MatchSingleKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
{
  // Same keyword check as MatchKeywordPrefix, against SingleKeyword.
  if (exp != Compound.nil && exp.car.equalp(Literals.SingleKeyword)) exp = exp.cdr; else return KStream.theEmptyStream;
  return BindSingleSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same Rest segment binding as BindSegmentBinding; iseg is not read.
/// </summary>
public Flowable BindSingleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
/// <summary>
/// Context has three outcomes here. Label 82 gives IdsFieldLowerContextToken after the
/// IdsFieldUpperContextToken test. Label 81 then tests IdsConstructorUpperContextToken for
/// IdsConstructorLowerContextToken at 80. Finally the TRUE test at 79 gives
/// IdsMethodLowerContextToken at 78.
/// </summary>
public Flowable ExpandSingleRule(Environment env, Globals globals)
{
((Sexp)env.defineVariable(MigrationSymbols.Context, env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.CurrentSourceMappingContextClassification).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.IdsFieldUpperContextToken).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(82, 81, this, env, globals)))).forceAllSolutions();
// Unlike ExpandFunctorTemplate there is no DifferenceParam: only the Epair result, Context and the
// complete name are passed.
return env.lookupVariable(MigrationSymbols.DoPrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.SingleKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Context).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.CurrentSourceMappingCompleteName).cross(Compound.consFunc, Compound.nil))), null, globals);
}
public Flowable ProcessRuleSequence(Compound exp, Environment env, Globals globals)
{
  Frame tframe = PairFrame.nil;
// The first argument must be the Epair/SequenceKeyword form; call label 2 then binds the single
// argument that follows.
if (exp != Compound.nil) return MatchSequenceFunctor(exp.car, tframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals})); else return KStream.theEmptyStream;
}
public Flowable BindSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly one remaining argument binds TargetMapping; any other count fails with the empty stream.
if (exp != Compound.nil && exp.cdr == Compound.nil) { cframe = cframe.addBinding(new Binding(MigrationSymbols.TargetMapping, exp.car)); return cframe; } else return KStream.theEmptyStream;
}
public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null) return MatchSequenceKeyword(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}
public Flowable MatchSequenceKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
{
  if (exp != Compound.nil && exp.car.equalp(Literals.SequenceKeyword)) exp = exp.cdr; else return KStream.theEmptyStream;
  return BindSequenceSegment(exp, exp, cframe, env, globals);
}
public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
/// <summary>
/// No Context is computed: CurrentSourceMappingContextClassification is passed as is, followed by
/// the complete name, TargetMapping and CurrentMapCompleteNameWithAllInfo.
/// </summary>
public Flowable BuildSequenceExpansion(Environment env, Globals globals) => env.lookupVariable(MigrationSymbols.DoPrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.SequenceKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.CurrentSourceMappingContextClassification).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.CurrentSourceMappingCompleteName).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.TargetMapping).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.CurrentMapCompleteNameWithAllInfo).cross(Compound.consFunc, Compound.nil))))), null, globals);
public Flowable ProcessRuleList(Compound exp, Environment env, Globals globals)
{
  Frame tframe = PairFrame.nil;
// The first argument must be the Epair/RuleListKeyword form; call label 0 then binds all arguments
// that follow as Params.
if (exp != Compound.nil) return MatchRuleListFunctor(exp.car, tframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals})); else return KStream.theEmptyStream;
}
/// <summary>
/// Unlike the other second steps, accepts any number of remaining arguments, including none.
/// </summary>
public Flowable StartRuleListMatch(Compound exp, Frame cframe, Environment env, Globals globals) => BindRuleListSegment(exp, exp, cframe, env, globals);
/// <summary>
/// Params is a segment: a remaining (p q) binds Params to p q, and an empty tail binds an empty
/// segment.
/// </summary>
public Flowable BindRuleListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(MigrationSymbols.Params, new SegmentAtom(exp, Compound.nil)));
public Flowable MatchRuleListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Epair)) != null) return MatchRuleListKeyword(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
}
public Flowable MatchRuleListKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
{
  if (exp != Compound.nil && exp.car.equalp(Literals.RuleListKeyword)) exp = exp.cdr; else return KStream.theEmptyStream;
  return BindRuleListKeywordSegment(exp, exp, cframe, env, globals);
}
public Flowable BindRuleListKeywordSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
/// <summary>
/// Params is spliced with appendFunc, so its items sit directly after the Epair result, followed by
/// CurrentMapCompleteNameWithAllInfo.
/// </summary>
public Flowable BuildRuleListExpansion(Environment env, Globals globals) => env.lookupVariable(MigrationSymbols.DoPrintWarning).apply(env.lookupVariable(MigrationSymbols.Epair).apply(Literals.RuleListKeyword.cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Rest).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(MigrationSymbols.Params).cross(Compound.appendFunc, env.lookupVariable(MigrationSymbols.CurrentMapCompleteNameWithAllInfo).cross(Compound.consFunc, Compound.nil))), null, globals);
 /// <summary>
 /// Labels 0, 2 and 5 are second matching steps that receive a frame in arg and (remaining args,
 /// env, globals) in state. Labels 1, 3, 4 and 6 expand one frame on the CallXOperator path, with
 /// only globals in state.
 /// </summary>
 override public Flowable call(int label, object[] state, Sexp arg) {
  Flowable result = null;
switch (label)  {
  case 0:
  result= StartRuleListMatch((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
  break;
  case 1:
  // The frame is adjoined to the closure's own env, not to one from state. The result passes
  // through the shared static InternalFunction.addjoinresult, which the next such call overwrites.
  InternalFunction.addjoinresult= env.adjoin((Frame)(object)arg.getHead());
  result= BuildRuleListExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
  break;
  case 2:
  result= BindSingleBinding((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
  break;
  case 3:
  InternalFunction.addjoinresult= env.adjoin((Frame)(object)arg.getHead());
  result= BuildSequenceExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
  break;
  case 4:
  InternalFunction.addjoinresult= env.adjoin((Frame)(object)arg.getHead());
  result= ExpandSingleRule(InternalFunction.addjoinresult, (Globals)state[0]);
  break;
  case 5:
  result= BindSingleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
  break;
  case 6:
  InternalFunction.addjoinresult= env.adjoin((Frame)(object)arg.getHead());
  result= ExpandFunctorTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
  break;
}
return result;
}int closureid=0;public RecursiveRuleClosure(int cid, Environment env, Globals globals)
:base(env)
{
// closureid picks the pattern in apply; values other than 0 to 3 match no case there.
closureid = cid;
}
 override public Flowable apply(Compound args, Flowable exp, Globals globals)
{

Flowable resultFlow = null;
Flowable tempFlow = null;

switch (closureid)  {
  case 3:
  tempFlow= ProcessArgumentList(args, env, globals);
  // Without CallXOperator only the head frame of the match is expanded, at once. With it, every
  // frame is expanded through call labels 6, 4, 3 and 1 for cases 3, 2, 1 and 0.
  if(tempFlow != KStream.theEmptyStream)
  if (exp != MigrationSymbols.CallXOperator) resultFlow = ExpandFunctorTemplate(env.adjoin((Frame)(object)tempFlow.getHead()), globals); else 
  resultFlow = tempFlow.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
  break;
  case 2:
  tempFlow= MatchSingleRule(args, env, globals);
  if(tempFlow != KStream.theEmptyStream)
  if (exp != MigrationSymbols.CallXOperator) resultFlow = ExpandSingleRule(env.adjoin((Frame)(object)tempFlow.getHead()), globals); else 
  resultFlow = tempFlow.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
  break;
  case 1:
  tempFlow= ProcessRuleSequence(args, env, globals);
  if(tempFlow != KStream.theEmptyStream)
  if (exp != MigrationSymbols.CallXOperator) resultFlow = BuildSequenceExpansion(env.adjoin((Frame)(object)tempFlow.getHead()), globals); else 
  resultFlow = tempFlow.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
  break;
  case 0:
  tempFlow= ProcessRuleList(args, env, globals);
  if(tempFlow != KStream.theEmptyStream)
  if (exp != MigrationSymbols.CallXOperator) resultFlow = BuildRuleListExpansion(env.adjoin((Frame)(object)tempFlow.getHead()), globals); else 
  resultFlow = tempFlow.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
  break;
}
// On no match, CallXOperator gets the empty stream and a SymbolAtom exp is returned unchanged. Any
// other exp raises UnknownErrorException with its text, or "Out of the language" when exp is null.
// An unknown closureid leaves tempFlow null, which skips this test, so null is returned.
if(tempFlow == KStream.theEmptyStream)
if(exp == MigrationSymbols.CallXOperator)
  resultFlow = KStream.theEmptyStream;
else 
  if(exp is SymbolAtom)resultFlow = exp;else  throw new UnknownErrorException(exp == null?"Out of the language":((object)exp).ToString());
return resultFlow;
}
}
}
