/*
 * Rewrites an iterative flow-control statement into a %do form inside the Kablok evaluator. The
 * closureid given to the constructor decides what apply does: run the whole rewrite, read or
 * assign EmbeddedComments, or hand out the continue label name. The rewrite saves and swaps shared
 * environment variables (CurrentIterativeStructure, InsideFlowControlStatement,
 * FlowControlStatsStack) and builds the condition block through StatementsControl. It then calls
 * RunBodyGoals and EvaluateGoal, in that order, before restoring those variables. Pattern matching
 * is written as chains of Match/Bind methods that return a frame or the empty stream, and
 * multi-solution searches resume through numbered continuations dispatched by call and ifmethod.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
/// <summary>
/// One closure type serves four behaviours selected by closureid; apply matches the argument list
/// for the chosen one and falls back to exp-based handling when the match fails.
/// </summary>
public class RuleClosure:ClosureAtom
{
/// <summary>
/// Branch bodies for the conditionals built with ifinternalfunction; each pair of labels passed
/// there names the two cases the runtime picks between, and every case reads its variables from the
/// env handed in here.
/// </summary>
public override Flowable ifmethod(int label,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
Flowable resultStream = null;switch(label){
case 2575:
// Puts the single statement in front of the condition prestatements inside a new %seq, e.g.
// OneStatement s with prestats (p q) gives (%seq s p q).
return  env.lookupVariable(StatementSymbols.PercentSeq).apply(env.lookupVariable(StatementSymbols.OneStatement).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.ConditionPrestats).cross(((InternalFunction) Compound.appendFunc), Compound.nil)), null, globals);break;
case 2576:
// Returns the lone statement unwrapped; EvaluateGoal picks this case or 2575 from the
// empty-segment test on ConditionPrestats.
return env.lookupVariable(StatementSymbols.OneStatement);break;
case 2573:
// Rebuilds the %do with the original %seq segment S1Atom followed by the prestats spliced in,
// keeping Exp and EmbeddedComments, e.g. (%do (%seq a b) e c) with prestats (p) becomes (%do (%seq
// a b p) e c).
return env.lookupVariable(StatementSymbols.PercentDo).apply(env.lookupVariable(StatementSymbols.PercentSeq).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(((InternalFunction) Compound.appendFunc), env.lookupVariable(StatementSymbols.ConditionPrestats).cross(((InternalFunction) Compound.appendFunc), Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.Exp).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.EmbeddedComments).cross(((InternalFunction) Compound.consFunc), Compound.nil))), null, globals);break;
case 2574:
// Same rebuild, but a %label entry sits between the original segment and the prestats; its label
// comes from calling GetContinueLabel on CurrentIterativeStructure, and its body is
// PercentEmbeddedComments applied to an empty Segment.
return env.lookupVariable(StatementSymbols.PercentDo).apply(env.lookupVariable(StatementSymbols.PercentSeq).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(((InternalFunction) Compound.appendFunc), env.lookupVariable(StatementSymbols.PercentLabel).apply(MUtils.theexecuting(new Compound(StatementSymbols.GetContinueLabel,Compound.nil),env.lookupVariable(StatementSymbols.CurrentIterativeStructure)).apply(Compound.nil, null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.PercentEmbeddedComments).apply(env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.ConditionPrestats).cross(((InternalFunction) Compound.appendFunc), Compound.nil))), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.Exp).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.EmbeddedComments).cross(((InternalFunction) Compound.consFunc), Compound.nil))), null, globals);break;
case 2571:
// Truth values for the ContinueLabelName-versus-NoLabel test in EvaluateGoal, which then selects
// between the two %do rebuilds.
return Globals.TRUE;break;
case 2572:
return Globals.FALSE;break;
case 2569:
// Hands back the continue label name already stored.
return env.lookupVariable(StatementSymbols.ContinueLabelName);break;
case 2570:
// Stores a fresh label from GetNewLabel as ContinueLabelName; the result of setVariable is what
// the caller receives.
return env.setVariable(StatementSymbols.ContinueLabelName,env.lookupVariable(StatementSymbols.GetNewLabel).apply((Compound)Compound.nil, null, globals));break;
}
return resultStream;
}
/// <summary>
/// Accepts exactly one argument, e.g. (s) but not () or (s t), and binds nothing from it; the empty
/// frame only lets apply go on to the rewrite, while the empty stream sends apply to its fallback.
/// </summary>
public Flowable BindSingleElement(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
Frame cframe=PairFrame.nil;if( exp!=Compound.nil && exp.cdr==Compound.nil)
return cframe;
return KStream.theEmptyStream;
}public Flowable RunProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
((Sexp)env.defineVariable(StatementSymbols.OldIterativeStructure,env.lookupVariable(StatementSymbols.CurrentIterativeStructure))).forceAllSolutions(); env.setVariable(StatementSymbols.CurrentIterativeStructure,env.lookupVariable(StatementSymbols.Self)).forceAllSolutions(); env.setVariable(StatementSymbols.FlowControlStatsStack,env.lookupVariable(StatementSymbols.ConsSegment).apply(((Sexp) PrimitiveProcedures.IterativeMarker).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.FlowControlStatsStack).cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals)).forceAllSolutions(); ((Sexp)env.defineVariable(StatementSymbols.ResultantCondition,Compound.nil)).forceAllSolutions(); ((Sexp)env.defineVariable(StatementSymbols.ResultantConditionBlock,Compound.nil)).forceAllSolutions();((Sexp)env.defineVariable(StatementSymbols.ConditionPrestats,env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions(); ((Sexp)env.defineVariable(StatementSymbols.OldInsideFlowControlStatement,env.lookupVariable(StatementSymbols.InsideFlowControlStatement))).forceAllSolutions(); env.setVariable(StatementSymbols.InsideFlowControlStatement,Globals.TRUE).forceAllSolutions(); MUtils.theexecuting(new Compound(StatementSymbols.InitNewBlock,Compound.nil),env.lookupVariable(StatementSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions(); env.setVariable(StatementSymbols.ResultantCondition,env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.Expression).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals)).forceAllSolutions(); env.setVariable(StatementSymbols.ResultantConditionBlock,MUtils.theexecuting(new Compound(StatementSymbols.ApplyChanges,Compound.nil),env.lookupVariable(StatementSymbols.StatementsControl)).apply(env.lookupVariable(StatementSymbols.ResultantCondition).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals)).forceAllSolutions(); MUtils.theexecuting(new Compound(StatementSymbols.CloseBlock,Compound.nil),env.lookupVariable(StatementSymbols.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions(); RunBodyGoals(env,globals).forceAllSolutions(); env.setVariable(StatementSymbols.InsideFlowControlStatement,env.lookupVariable(StatementSymbols.OldInsideFlowControlStatement)).forceAllSolutions(); ((Sexp)env.defineVariable(StatementSymbols.Result,env.lookupVariable(StatementSymbols.PercentDo).apply(env.lookupVariable(StatementSymbols.PutBlockStatement).apply(env.lookupVariable(StatementSymbols.Statement).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.ResultantCondition).cross(((InternalFunction) Compound.appendFunc), env.lookupVariable(StatementSymbols.ArrowAtom).apply(env.lookupVariable(StatementSymbols.GetEmbeddedComments).apply(Compound.nil, null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil))), null, globals))).forceAllSolutions(); ((Sexp)env.defineVariable(StatementSymbols.Result2,EvaluateGoal(env,globals))).forceAllSolutions(); env.setVariable(StatementSymbols.FlowControlStatsStack,env.lookupVariable(StatementSymbols.SegmentRest).apply(env.lookupVariable(StatementSymbols.FlowControlStatsStack).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals)).forceAllSolutions(); env.setVariable(StatementSymbols.CurrentIterativeStructure,env.lookupVariable(StatementSymbols.OldIterativeStructure)).forceAllSolutions(); return env.lookupVariable(StatementSymbols.Result2);}
/// <summary>
/// Rewrites the %do form stored in Result by trying three clauses in order: a %do whose first
/// argument is a %seq, any three-argument %do, and a catch-all. It must run after RunBodyGoals,
/// which settles ConditionPrestats, and before CurrentIterativeStructure is restored, because one
/// rebuild reads it.
/// </summary>
public Flowable EvaluateGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
Sexp expr=env.lookupVariable(StatementSymbols.Result).getHead();Flowable clause=null;
Frame cframe=PairFrame.nil;
// The first clause needs (%do (%seq ...) Exp EmbeddedComments); the %seq arguments land in S1Atom
// as one segment.
if((clause=MatchPredicateExpression(expr,cframe,env,globals))!=KStream.theEmptyStream){{
				env=env.adjoin((Frame) clause.getHead());
				// Tests ContinueLabelName against NoLabel, turns the outcome into Globals.TRUE or
				// FALSE, and lets that choose between the rebuild with a %label entry and the one
				// without.
				return env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.ContinueLabelName).cross(((InternalFunction) Compound.consFunc), ((Sexp) PrimitiveProcedures.NoLabel).cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals).flatmap(((InternalFunction)new ifinternalfunction(2572, 2571, this, env, globals))).flatmap(((InternalFunction)new ifinternalfunction(2574, 2573, this, env, globals)));}
			}else{
				// Reached when the first argument is no %seq or the count after it is not two;
				// this clause needs exactly three arguments, bound as OneStatement, Exp and
				// EmbeddedComments.
				if((clause=MatchFunctorCall(expr,cframe,env,globals))!=KStream.theEmptyStream){{
						env=env.adjoin((Frame) clause.getHead());
						// The first argument stays alone when ConditionPrestats is empty and is
						// otherwise wrapped with the prestats in a %seq; the %do is then rebuilt
						// around it.
						return env.lookupVariable(StatementSymbols.PercentDo).apply(env.lookupVariable(StatementSymbols.EmptySegmentQuery).apply(env.lookupVariable(StatementSymbols.ConditionPrestats).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).flatmap(((InternalFunction)new ifinternalfunction(2576, 2575, this, env, globals))).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.Exp).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.EmbeddedComments).cross(((InternalFunction) Compound.consFunc), Compound.nil))), null, globals);}
				}else{
					// BindSingleResult always yields a frame, so any other expression comes back
					// unchanged through XAtom.
					if((clause=BindSingleResult(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream){{
							env=env.adjoin((Frame) clause.getHead());
							return env.lookupVariable(StatementSymbols.XAtom);}
					}
				}
			}
return Globals.FALSE;
}
public Flowable BindSingleResult(Sexp expr,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
cframe=cframe.addBinding(new Binding(StatementSymbols.XAtom, (Flowable)expr));
return cframe;
}
public Flowable MatchFunctorCall(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// wfeFunctorCheckExpression returns null unless exp is headed by %do; on success its argument list
// is matched by position.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) StatementSymbols.PercentDo))!=null)
return BindTripleArguments(((Compound) exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}public Flowable BindTripleArguments(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Binds the three %do arguments in order, walking the list one cdr at a time; any other length,
// e.g. (a b), fails with the empty stream.
if (exp.Length() == 3)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.OneStatement, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(StatementSymbols.Exp, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(StatementSymbols.EmbeddedComments, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
}
public Flowable MatchPredicateExpression(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Same %do check as MatchFunctorCall, but the arguments go through the conjunction solver, so the
// first must be a %seq and exactly two must follow it.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) StatementSymbols.PercentDo))!=null)
return SolveConjunction(((Compound) exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}public Flowable SolveConjunction(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// SolveConjunction matches the first argument as a %seq, and for each resulting frame continuation
// 3 binds the remaining arguments through BindPairArguments; an empty argument list fails
// outright.
if (exp != Compound.nil)
		{
			return MatchFirstSubgoal(exp.car, cframe, env, globals).flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface) this), 3, exp.cdr, env, globals)));
		}
		return KStream.theEmptyStream;
}
public Flowable BindPairArguments(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// The two remaining arguments become Exp and EmbeddedComments, e.g. in (%do (%seq a) e c) the tail
// (e c) binds e and c.
if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.Exp, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(StatementSymbols.EmbeddedComments, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
}
public Flowable MatchFirstSubgoal(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Requires a %seq head; its arguments are captured whole.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) StatementSymbols.PercentSeq))!=null)
return MatchSegmentBody(((Compound) exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}public Flowable MatchSegmentBody(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
return BindSegmentAtom(exp, exp, cframe, env, globals);
}public Flowable BindSegmentAtom(Compound exp,Compound iseg,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// S1Atom is a segment over the whole argument list to its end, so appending it splices the
// elements back one by one, e.g. (%seq a b) yields the segment a b.
return     cframe = cframe.addBinding(new Binding(StatementSymbols.S1Atom, (Flowable) new SegmentAtom(exp, Compound.nil)));
}
public Flowable RunBodyGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Reads the condition block produced by ApplyChanges. If it is a %tempblock holding
// ResultantCondition among its elements, the elements before that one go on to SolveTailGoals.
// Anything else is returned as it is through XAtom.
Sexp expr2=env.lookupVariable(StatementSymbols.ResultantConditionBlock).getHead();Flowable clause=null;
Frame cframe=PairFrame.nil;
if((clause=MatchGuardGoal(expr2,cframe,env,globals))!=KStream.theEmptyStream){{
				env=env.adjoin((Frame) clause.getHead());
				// PreStats was bound by the segment search to the elements ahead of the matched
				// condition.
				return SolveTailGoals(env,globals);}
			}else{
				if((clause=BindResultAtom(expr2,PairFrame.nil,env,globals))!=KStream.theEmptyStream){{
						env=env.adjoin((Frame) clause.getHead());
						return env.lookupVariable(StatementSymbols.XAtom);}
				}
			}
return Globals.FALSE;
}
public Flowable BindResultAtom(Sexp expr,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
cframe=cframe.addBinding(new Binding(StatementSymbols.XAtom, (Flowable)expr));
return cframe;
}
public Flowable SolveTailGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// ClassifyStatements receives the PreStats elements wrapped in a Segment. Only an Epair answer
// with exactly two parts is acted on; anything else yields an empty Segment and leaves
// ConditionPrestats as RunProgram defined it.
Sexp exp=env.lookupVariable(StatementSymbols.ClassifyStatements).apply(env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.PreStats).cross(((InternalFunction) Compound.appendFunc), Compound.nil), null, globals).cross(((InternalFunction) Compound.consFunc), Compound.nil), null, globals).getHead();Flowable clause=null;
Frame cframe=PairFrame.nil;
if((clause=MatchHeadGoal(exp,cframe,env,globals))!=KStream.theEmptyStream)
return AssertTrailEntry(env.adjoin((Frame) clause.getHead()),globals);
else
if((clause=BindTailResult(exp,PairFrame.nil,env,globals))!=KStream.theEmptyStream){{
				env=env.adjoin((Frame) clause.getHead());
				return env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);}
			}
return Globals.FALSE;
}
public Flowable BindTailResult(Sexp expr,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
cframe=cframe.addBinding(new Binding(StatementSymbols.XAtom, (Flowable)expr));
return cframe;
}
public Flowable AssertTrailEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// The Declarations elements are passed, spliced, to the AddPreStats call on StatementsControl and
// forced at once; only NonDeclarations is kept, as ConditionPrestats, for EvaluateGoal to splice
// into the %seq.
MUtils.theexecuting(new Compound(StatementSymbols.AddPreStats,Compound.nil),env.lookupVariable(StatementSymbols.StatementsControl)).apply(env.lookupVariable(StatementSymbols.Declarations).cross(((InternalFunction) Compound.appendFunc), Compound.nil), null, globals).forceAllSolutions();
return env.setVariable(StatementSymbols.ConditionPrestats, env.lookupVariable(StatementSymbols.NonDeclarations));
}
public Flowable MatchHeadGoal(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Requires an Epair-headed answer; its two parts bind Declarations and NonDeclarations, and any
// other length fails.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) StatementSymbols.Epair))!=null)
return BindHeadPair(((Compound) exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}public Flowable BindHeadPair(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
if (exp.Length() == 2)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.Declarations, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(StatementSymbols.NonDeclarations, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
}
public Flowable MatchGuardGoal(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Only a %tempblock is searched; the cursor and the segment start both begin at its first element.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) StatementSymbols.PercentTempBlock))!=null)
return SolveGuardGoals(((Compound) exp).cdr,cframe,env,globals);
return KStream.theEmptyStream;
}public Flowable SolveGuardGoals(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
return SolveSegmentGoals(exp, exp, cframe, env, globals);
}public Flowable SolveSegmentGoals(Compound exp,Compound iseg,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Tries each element of the block in turn as the place of the condition. segin covers iseg up to
// the cursor and is bound as PreStats; setEnd moves it along with the cursor, so the binding shows
// the elements before the one being tried. Example: for (a b c) with condition b, a fails with
// PreStats empty, then b matches with PreStats (a) and PostStats (c).
Frame fcopy=cframe;Flowable clause=null;
SegmentAtom segin = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(StatementSymbols.PreStats, (Flowable) segin));
			// On the first match the loop stops, and the promise with label 2 resumes one element
			// later from fcopy, the frame without PreStats, building a new segin so the returned
			// PreStats is not shifted; past the last element the call on nil gives the empty
			// stream.
			for (; exp != Compound.nil; exp = exp.cdr, segin.setEnd(exp))
					if ((clause = SolveRemainingGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
						return clause.interleave(((Forzable)new GenericPromise(((DelayedCallInterface) this), 2, exp, iseg, fcopy, env, globals)));
			return SolveRemainingGoals(exp, cframe, env, globals);
}
public Flowable SolveRemainingGoals(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Binds the element at the cursor as XAtom and keeps the frame only if it equals
// ResultantCondition; continuation 1 then binds everything after it as PostStats. A nil cursor
// fails.
if (exp != Compound.nil)
		{
			return ContinueWithMatch( BindMatchedExpression(exp.car, cframe, env, globals),
			env, globals).flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface) this), 1, exp.cdr, env, globals)));
		}
		return KStream.theEmptyStream;
}
public Flowable SolveWithSegment(Compound exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
return BindSegmentResult(exp, exp, cframe, env, globals);
}public Flowable BindSegmentResult(Compound exp,Compound iseg,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
return     cframe = cframe.addBinding(new Binding(StatementSymbols.PostStats, (Flowable) new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Filters a candidate frame through the ExtendTrail test, run in env extended by that frame. A
/// single answer keeps the frame unless it is Globals.FALSE, a longer stream keeps one copy for
/// each answer that is not FALSE through continuation 0, and an empty match or empty answer drops
/// it.
/// </summary>
public Flowable ContinueWithMatch(Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
if(matchresult==KStream.theEmptyStream){
return KStream.theEmptyStream;
}
Flowable result=null;
result=ExtendTrail(env.adjoin((Frame) matchresult),globals);
if(result==KStream.theEmptyStream)	result=KStream.theEmptyStream;
		else	if(result.isSingletonStream())
				if(result!=Globals.FALSE)
					result= matchresult;
				else					result = KStream.theEmptyStream;
			else			    result = result.flatmap(((InternalFunction)new GenericInternalFunction(((DelayedCallInterface) this), 0, matchresult, env, globals)));
return result;
}
public Flowable ExtendTrail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// ResultantCondition holds the arrow-transformed Expression that RunProgram set before building
// the block, so the search looks for that exact condition inside it.
return env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.XAtom).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(StatementSymbols.ResultantCondition).cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals);
}
public Flowable BindMatchedExpression(Sexp exp,Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
cframe=cframe.addBinding(new Binding(StatementSymbols.XAtom, (Flowable)exp));
return cframe;
}
public Flowable ReturnSubject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Zero-argument reader of EmbeddedComments, used by apply when closureid is 2.
return env.lookupVariable(StatementSymbols.EmbeddedComments);
}
public Flowable BindSingleSubject(Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Exactly one argument is required and is bound as Comments, e.g. (c) binds c, while () or (c d)
// give the empty stream.
Frame cframe=PairFrame.nil;if(exp!=Compound.nil && exp.cdr==Compound.nil){{
cframe=cframe.addBinding(new Binding(StatementSymbols.Comments, (Flowable) exp.car));
return cframe;}
}
return KStream.theEmptyStream;
}
public Flowable AssignSubject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Overwrites EmbeddedComments through env and returns the stored value, so a later read with
// closureid 2 sees it.
env.setVariable(StatementSymbols.EmbeddedComments,env.lookupVariable(StatementSymbols.Comments)).forceAllSolutions();
return env.lookupVariable(StatementSymbols.EmbeddedComments);
}
public Flowable RunEachGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Globals globals) {
// Compares ContinueLabelName with NoLabel, and the result chooses between ifmethod case 2570,
// which stores a new label, and case 2569, which returns the stored one.
return env.lookupVariable(StatementSymbols.EqualQuery).apply(env.lookupVariable(StatementSymbols.ContinueLabelName).cross(((InternalFunction) Compound.consFunc), ((Sexp) PrimitiveProcedures.NoLabel).cross(((InternalFunction) Compound.consFunc), Compound.nil)), null, globals).flatmap(((InternalFunction)new ifinternalfunction(2570, 2569, this, env, globals)));
}
/// <summary>
/// Resumption entry for the GenericInternalFunction and GenericPromise objects built in this class;
/// label selects the step, and state holds the values captured at construction in constructor
/// order.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable resultStream=null;switch(label) {
case 0:
// Label 0 keeps the captured frame for each equality answer that is not Globals.FALSE and drops
// the others.
if (arg != Globals.FALSE)
									return (Flowable) state[0];
								return KStream.theEmptyStream;break;
case 1:
// Label 1 receives as arg the frame that passed the condition test; state[0] is the rest of the
// block after that element, bound as PostStats.
return SolveWithSegment((Compound) state[0], (Frame) arg,
 (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);break;
case 2:
// Label 2 resumes the segment search one element past the last match, starting again from the
// frame captured before PreStats was bound.
return SolveSegmentGoals(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2],
				 (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Globals) state[4]);break;
case 3:
// Label 3 receives as arg a frame from the %seq match; state[0] holds the %do arguments that
// follow it.
return BindPairArguments((Compound) state[0], (Frame) arg,
 (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);break;
}
return resultStream;
}
/// <summary>
/// closureid fixes what apply runs: 0 the continue label, 1 assigning comments, 2 reading comments,
/// 3 the full rewrite; env goes to the base class, and apply extends it.
/// </summary>
int closureid=0;public RuleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) { closureid=cid; }
/// <summary>
/// Matches args for the selected behaviour, runs that behaviour in env extended by the matched
/// frame, and returns its result.
/// </summary>
public override Flowable  apply(Compound args,Flowable exp,Globals globals) {
Flowable result=null;
Flowable match=null;
switch(closureid){
								case 3:
// RunProgram forces every step in order. It saves CurrentIterativeStructure and makes Self
// current, pushes IterativeMarker onto FlowControlStatsStack and defines ConditionPrestats as an
// empty Segment. With InsideFlowControlStatement set to TRUE it runs InitNewBlock, ApplyChanges on
// the arrow-transformed Expression, CloseBlock and RunBodyGoals. After restoring the flag it
// builds Result as %do of the block statement, the condition elements and the arrow-transformed
// comments, rewrites it with EvaluateGoal, pops the stack and restores the iterative structure
// last.
match=BindSingleElement(args,env,globals);
if(match != KStream.theEmptyStream)
					  result = RunProgram(env.adjoin((Frame) match.getHead()), globals);
												break;
								case 2:
// Reading the comments accepts no arguments; any argument sends apply to the fallback below.
if (args == Compound.nil)
						{
							match=PairFrame.nil;
							result = ReturnSubject(env.adjoin((Frame) match.getHead()), globals);
						}
						else
						{
							match=KStream.theEmptyStream;
						}
												break;
								case 1:
match=BindSingleSubject(args,env,globals);
if(match != KStream.theEmptyStream)
					  result = AssignSubject(env.adjoin((Frame) match.getHead()), globals);
												break;
								case 0:
if (args == Compound.nil)
						{
							match=PairFrame.nil;
							result = RunEachGoal(env.adjoin((Frame) match.getHead()), globals);
						}
						else
						{
							match=KStream.theEmptyStream;
						}
												break;
}
// Reached when the arguments did not fit: a CallXOperator caller gets the empty stream, a symbol
// is returned as is, and anything else raises UnknownErrorException, with "Out of the language"
// when exp is null.
if(match==KStream.theEmptyStream){
if(exp==StatementSymbols.CallXOperator)		result=KStream.theEmptyStream;
			else if(exp is SymbolAtom)			    result=exp;
			else				throw new UnknownErrorException(( exp==null )?"Out of the language" : exp.ToString());}
return result;
}
}
}
