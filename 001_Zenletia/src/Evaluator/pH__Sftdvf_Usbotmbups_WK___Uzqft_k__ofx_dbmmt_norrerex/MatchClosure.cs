/*
 * Maps an integer label to one evaluation step of a MatchClosure and returns that step's Flowable.
 * Each step either reads a variable from env, returns a constant (TRUE, FALSE or Compound.nil),
 * hands off to a helper method of this partial class, or builds a nested syntax form by applying
 * functions looked up in env to argument lists made with cross. Multi-step tests start by
 * computing a value and passing it to flatmap with an ifinternalfunction. That object carries two
 * further labels of this same switch plus this closure, env and globals, so each test continues in
 * other cases here. Every variable read and the single write (case 2354) go through env, so the
 * order in which the steps run decides what each one sees.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex
{
  public partial class  MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom  {
  /// <summary>
  /// Runs exactly one case per call. env supplies every variable and globals is passed unchanged
  /// into each apply. Labels are matched as literal numbers, and the same numbers appear inside the
  /// ifinternalfunction constructors below. Renumbering a case therefore means changing every place
  /// that names it, or a test will continue into the wrong step.
  /// </summary>
  public override	Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  	// Stays null when no case matches, because the switch has no default branch. An unknown label
  	// gives the caller null, not an exception.
  	Flowable result=null;
			// Cases come in pairs of adjacent numbers. When a pair is named by an
			// ifinternalfunction, its first label continues the work and its second returns a
			// constant, except in pairs such as 2390/2389 where the two labels return FALSE and
			// TRUE.
			switch(label) {
			case 2413 :
			// Returns whatever Result2 is bound to in env when this step runs. An earlier step
			// must have bound it. Case 2378 reads the same variable.
			result=env.lookupVariable(TranslationSymbols.Result2Symbol);
			break;
			case 2414 :
			// Cases 2414, 2415, 2416, 2410 and 2408 hand the whole step to helpers of this partial
			// class, passing env and globals unchanged. Their results are returned as they are.
			result=EvaluateBoundPairs(env,globals);
			break;
			case 2415 :
			result=InstallRuleDefinitions(env,globals);
			break;
			case 2416 :
			result=EvaluateCondClauses(env,globals);
			break;
			case 2411 :
			// Constant results. Nothing in this switch names 2411/2412 or 2405/2406 as a branch
			// pair.
			result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			break;
			case 2412 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2409 :
			// Three chained stages over InnerClassStack. First, EmptySegment is applied to a
			// one-element list holding the stack, and its result goes to pair 2390/2389 (FALSE,
			// TRUE), which reverses it. Second, pair 2392/2391 runs the longer test in 2392 or
			// gives FALSE. Third, pair 2394/2393 either builds a NewInstance form (2394) or goes
			// on to 2393. Each flatmap receives only the previous stage's value. All three share
			// env, so swapping the stages changes both which test decides and which variables have
			// been read.
			result=env.lookupVariable(TranslationSymbols.EmptySegmentSymbol).apply(env.lookupVariable(TranslationSymbols.InnerClassStackSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2390,2389,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2392,2391,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2394,2393,this,env,globals));
			break;
			case 2410 :
			result=EvaluateLetBindings(env,globals);
			break;
			case 2407 :
			// InsideInterface is first passed through a GenericInternalFunction that holds this
			// closure, code 31 and env with globals. The result then goes to pair 2400/2399. Both
			// branches build a NewInstance form. They differ only in whether an
			// Arrow(ThisKeyword()) element comes before Segment2 inside the Param form: 2400
			// leaves it out and 2399 puts it in.
			result=env.lookupVariable(TranslationSymbols.InsideInterfaceSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,31,new object[]{env,globals})).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2400,2399,this,env,globals));
			break;
			case 2408 :
			result=EvaluateLetStarBindings(env,globals);
			break;
			case 2405 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			break;
			case 2406 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2403 :
			// Has the same outer shape as 2399: NewInstance of a Call whose list is Segment1
			// followed by one Param form. Here the Param list starts with NewParams joined with
			// appendFunc, then the Arrow(ThisKeyword()) element, then Segment2. Case 2404 below is
			// the same without the Arrow element.
			result=env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.Segment1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.NewParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.ThisKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.Segment2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			break;
			case 2404 :
			// Same as 2403 but without the Arrow(ThisKeyword()) element, so Param receives
			// NewParams joined with Segment2 and nothing between them.
			result=env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.Segment1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.NewParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(TranslationSymbols.Segment2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			break;
			case 2401 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2402 :
			// Compares SegmentLength of InnerClassStack with the constant m21264 using
			// LessOrEqual. It uses the same length expression and constant as the GreaterThan in
			// 2384, but the opposite comparison. Its partner 2401 returns FALSE.
			result=env.lookupVariable(TranslationSymbols.LessOrEqualSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentLengthSymbol).apply(env.lookupVariable(TranslationSymbols.InnerClassStackSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Sexp)Constants.m21264).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			break;
			case 2399 :
			result=env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.Segment1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.ThisKeywordSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.Segment2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			break;
			case 2400 :
			result=env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.Segment1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.Segment2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			break;
			case 2397 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2398 :
			// Identical to 2402, with 2397 as its FALSE partner. Any change to the comparison or
			// the constant should be made in 2402, 2398 and 2384 together so they stay consistent.
			result=env.lookupVariable(TranslationSymbols.LessOrEqualSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentLengthSymbol).apply(env.lookupVariable(TranslationSymbols.InnerClassStackSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Sexp)Constants.m21264).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			break;
			case 2395 :
			// Returns the empty list for the pair whose other branch is 2396.
			result=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			break;
			case 2396 :
			// Asks MUtils.theexecuting for the FindLocalClass member of CurrentMethod, using a
			// one-symbol Compound as the selector. It applies that to a one-element list holding
			// what the same helper yields for Name on MethodRef. CurrentMethod and MethodRef must
			// both be bound in env before this runs.
			result=Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.FindLocalClassSymbol,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(TranslationSymbols.CurrentMethodSymbol)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.NameSymbol,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(TranslationSymbols.MethodRefSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			break;
			case 2393 :
			// Feeds the constant TRUE, not a computed test, into pair 2378/2377. The outcome does
			// not depend on any env variable: 2378 returns Result2 and 2377 returns FALSE.
			result=((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2378,2377,this,env,globals));
			break;
			case 2394 :
			// Builds NewInstance of a Call whose list is Segment1 followed by one Param form.
			// Param's list begins with Id applied to the constant z120885, followed by Segment2
			// joined with consFunc. Like 2400, it has no NewParams and no Arrow element.
			result=env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.Segment1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(((Sexp)Constants.z120885).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.Segment2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			break;
			case 2391 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2392 :
			// Second stage of the 2409 chain. It applies EmptySegment to SegmentRest of
			// InnerClassStack and reverses the result through pair 2386/2385 (FALSE, TRUE). It
			// then continues to 2388 through the first label of pair 2388/2387 or yields FALSE
			// through the second.
			result=env.lookupVariable(TranslationSymbols.EmptySegmentSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentRestSymbol).apply(env.lookupVariable(TranslationSymbols.InnerClassStackSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2386,2385,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2388,2387,this,env,globals));
			break;
			case 2389 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			break;
			case 2390 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2387 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2388 :
			// Checks with Equal whether TempCompleteName matches the element that SegmentRef
			// selects from InnerClassStack at the constant m21264. The constant comes first in
			// SegmentRef's argument list and the stack second, and swapping them would change the
			// call. Only the first label of pair 2384/2383 continues the test.
			result=env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.TempCompleteNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.SegmentRefSymbol).apply(((Sexp)Constants.m21264).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.InnerClassStackSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2384,2383,this,env,globals));
			break;
			case 2385 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			break;
			case 2386 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2383 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2384 :
			// Applies GreaterThan to SegmentLength of InnerClassStack and the same m21264 used by
			// SegmentRef in 2388. The first label, 2382, continues and the second, 2381, gives
			// FALSE.
			result=env.lookupVariable(TranslationSymbols.GreaterThanSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentLengthSymbol).apply(env.lookupVariable(TranslationSymbols.InnerClassStackSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Sexp)Constants.m21264).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2382,2381,this,env,globals));
			break;
			case 2381 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2382 :
			// Last link of the conjunction. IsJspClass is read as a variable, not called, and its
			// value is reversed by pair 2380/2379 (FALSE, TRUE). The whole chain from 2392
			// therefore succeeds only when every earlier test passes and this flag does not.
			result=env.lookupVariable(TranslationSymbols.IsJspClassSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2380,2379,this,env,globals));
			break;
			case 2379 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			break;
			case 2380 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2377 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2378 :
			// Same read as case 2413. Reached here only through pair 2378/2377 from 2393.
			result=env.lookupVariable(TranslationSymbols.Result2Symbol);
			break;
			case 2375 :
			// Builds NewInstance of a Call headed by Id of AnonymousName, followed by one Param
			// form. Param's list is NewParams joined with the result of TranslateParams, which
			// receives MethodRef and Params as two separate list elements.
			result=env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.NewParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(TranslationSymbols.TranslateParamsSymbol).apply(env.lookupVariable(TranslationSymbols.MethodRefSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			break;
			case 2376 :
			// Builds exactly the same form as 2375, so whichever label of the 2375/2376 pair is
			// chosen, the result has the same shape.
			result=env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(env.lookupVariable(TranslationSymbols.AnonymousNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.NewParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(TranslationSymbols.TranslateParamsSymbol).apply(env.lookupVariable(TranslationSymbols.MethodRefSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			break;
			case 2373 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2374 :
			// Returns the current binding of AnonymousParam. Its partner 2373 returns FALSE.
			result=env.lookupVariable(TranslationSymbols.AnonymousParamSymbol);
			break;
			case 2371 :
			result=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			break;
			case 2372 :
			// Calls Inherits with two arguments: the handle that GetHandle gives for BaseType,
			// applied to no arguments, and the MulticastDelegateHandle variable. The result picks
			// between ExecuteQueryBody (2370, first label) and a nested closure call (2369, second
			// label).
			result=env.lookupVariable(TranslationSymbols.InheritsSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.GetHandleSymbol,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(TranslationSymbols.BaseTypeSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.MulticastDelegateHandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2370,2369,this,env,globals));
			break;
			case 2369 :
			// Creates a new MatchClosure with 1 as its first constructor argument over the same
			// env and globals. It applies the closure to an empty argument list and returns
			// whatever that yields.
			result=((Sexp)new MatchClosure(1, env,globals)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			break;
			case 2370 :
			result=ExecuteQueryBody(env,globals);
			break;
			case 2367 :
			// Hands the step to ForceAssertionAndQuery. Its partner 2368 builds a translated call
			// form instead.
			result=ForceAssertionAndQuery(env,globals);
			break;
			case 2368 :
			// Builds NewInstance of a Call whose head is Arrow applied to BaseType. The next
			// element is a Param form whose list is the result of TranslateParams over MethodRef
			// and Params, joined with appendFunc. Unlike 2375, it has no NewParams prefix.
			result=env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.BaseTypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.TranslateParamsSymbol).apply(env.lookupVariable(TranslationSymbols.MethodRefSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
			break;
			case 2365 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2366 :
			// Tests with Equal whether MtLastMapStatus currently equals NotMap. Cases 2364 and
			// 2358 compute the same test, so all three read the status as it stands when their own
			// step runs.
			result=env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.MtLastMapStatusSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.NotMapSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			break;
			case 2363 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2364 :
			result=env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.MtLastMapStatusSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.NotMapSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			break;
			case 2361 :
			// Cases 2361, 2359 and 2357 all return Temp. Each is paired with a different step
			// (2362, 2360, 2358), so Temp must be bound before any of those pairs runs.
			result=env.lookupVariable(TranslationSymbols.TempSymbol);
			break;
			case 2362 :
			// Hands the step to RunUnifiedQuery. Its partner 2361 returns Temp.
			result=RunUnifiedQuery(env,globals);
			break;
			case 2359 :
			result=env.lookupVariable(TranslationSymbols.TempSymbol);
			break;
			case 2360 :
			// Hands the step to RunNestedQuery. Its partner 2359 returns Temp.
			result=RunNestedQuery(env,globals);
			break;
			case 2357 :
			result=env.lookupVariable(TranslationSymbols.TempSymbol);
			break;
			case 2358 :
			// Tests MtLastMapStatus against NotMap as in 2366. It then continues to 2356, which
			// builds a call form, through the first label, or to 2355, which runs
			// InitializeQueryVariables, through the second.
			result=env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.MtLastMapStatusSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.NotMapSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2356,2355,this,env,globals));
			break;
			case 2355 :
			result=InitializeQueryVariables(env,globals);
			break;
			case 2356 :
			// NewInstance receives a list whose first element is a Call form, joined with consFunc
			// to the result of Arrow over BlockOpt, which is joined in with appendFunc. So the
			// BlockOpt part sits beside the Call, not inside it. Inside the Call, Arrow gets
			// MethodRef and WithoutMap() as two elements, and Param gets Arrow over Params.
			result=env.lookupVariable(TranslationSymbols.NewInstanceSymbol).apply(env.lookupVariable(TranslationSymbols.CallSymbol).apply(env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.MethodRefSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.WithoutMapSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ParamSymbol).apply(env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.BlockOptSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			break;
			case 2353 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			break;
			case 2354 :
			// Appends one Method form to PropertyDeclarations and stores the result back under the
			// same symbol. The old value is read while the argument to setVariable is built,
			// before the write, so the read sees the list as it was before this step. The Method
			// form holds TheMethodName, then either the 2340 or 2339 body, chosen by comparing
			// ThePropertyType with constant m21104, then Internal(), Virtual() and
			// EmbeddedComments of an empty Segment. The value returned is whatever setVariable
			// returns.
			result=env.setVariable(TranslationSymbols.PropertyDeclarationsSymbol,env.lookupVariable(TranslationSymbols.SegmentSymbol).apply(env.lookupVariable(TranslationSymbols.PropertyDeclarationsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(TranslationSymbols.MethodSymbol).apply(env.lookupVariable(TranslationSymbols.TheMethodNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.EqualSymbol).apply(env.lookupVariable(TranslationSymbols.ThePropertyTypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Sexp)Constants.m21104).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2340,2339,this,env,globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,env.lookupVariable(TranslationSymbols.InternalSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.VirtualSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.EmbeddedCommentsSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
			break;
			case 2351 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2352 :
			// Chain over Params. EmptySegment of Params is reversed by pair 2348/2347 (FALSE,
			// TRUE). Then 2350 runs only through the first label of pair 2350/2349, and the second
			// label gives FALSE.
			result=env.lookupVariable(TranslationSymbols.EmptySegmentSymbol).apply(env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2348,2347,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2350,2349,this,env,globals));
			break;
			case 2349 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2350 :
			// Runs ProcessAssertionBinding for its result and goes on to 2346 through the first
			// label of pair 2346/2345. The second label stops with FALSE. ProcessAssertionBinding
			// may change env before TestPredicate runs, so these two calls must stay in this
			// order.
			result=ProcessAssertionBinding(env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2346,2345,this,env,globals));
			break;
			case 2347 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			break;
			case 2348 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2345 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2346 :
			// Reverses the result of TestPredicate through pair 2342/2341 (FALSE, TRUE). The chain
			// that started in 2352 therefore ends TRUE only when Params is not empty,
			// ProcessAssertionBinding passes and TestPredicate does not.
			result=TestPredicate(env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2342,2341,this,env,globals));
			break;
			case 2343 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2344 :
			// Hands the step to AssertRule. Its partner 2343 returns FALSE.
			result=AssertRule(env,globals);
			break;
			case 2341 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			break;
			case 2342 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2339 :
			// Body taking no parameters. It uses StGetType of TheMethodHandle as the first
			// element, Args() with no arguments, and a Seq holding one Return of PercentDot over
			// This() and Id of ThePropertySingleName.
			result=env.lookupVariable(TranslationSymbols.SegmentSymbol).apply(env.lookupVariable(TranslationSymbols.StGetTypeSymbol).apply(env.lookupVariable(TranslationSymbols.TheMethodHandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ArgsSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.SeqSymbol).apply(env.lookupVariable(TranslationSymbols.ReturnSymbol).apply(env.lookupVariable(TranslationSymbols.PercentDotSymbol).apply(env.lookupVariable(TranslationSymbols.ThisSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.IdSymbol).apply(env.lookupVariable(TranslationSymbols.ThePropertySingleNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
			break;
			case 2340 :
			// Body starting with Void(). Args holds one Variable whose name comes from Var over
			// constant m21100 and whose type is the HandleToType of the first element of
			// GetOriginalParamTypes of TheMethodHandle. The Seq assigns Id of that same constant
			// to PercentDot over This() and ThePropertySingleName. The parameter's name and the
			// assigned value both use m21100, so they must be kept in sync.
			result=env.lookupVariable(TranslationSymbols.SegmentSymbol).apply(env.lookupVariable(TranslationSymbols.VoidSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ArgsSymbol).apply(env.lookupVariable(TranslationSymbols.VariableSymbol).apply(env.lookupVariable(TranslationSymbols.VarSymbol).apply(((Sexp)Constants.m21100).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.ArrowSymbol).apply(env.lookupVariable(TranslationSymbols.HandleToTypeSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentFirstSymbol).apply(env.lookupVariable(TranslationSymbols.GetOriginalParamTypesSymbol).apply(env.lookupVariable(TranslationSymbols.TheMethodHandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.SeqSymbol).apply(env.lookupVariable(TranslationSymbols.AssignSymbol).apply(env.lookupVariable(TranslationSymbols.PercentDotSymbol).apply(env.lookupVariable(TranslationSymbols.ThisSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.IdSymbol).apply(env.lookupVariable(TranslationSymbols.ThePropertySingleNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.IdSymbol).apply(((Sexp)Constants.m21100).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
			break;
			case 2337 :
			// Returns the empty list. Its partner 2338 hands the step to DefineRule.
			result=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			break;
			case 2338 :
			result=DefineRule(env,globals);
			break;
			case 2335 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2336 :
			// Calls Inherits with the handle GetHandle gives for BaseType and the handle
			// GetTypeHandleComplete returns for constant z121081. The first label of pair
			// 2334/2333 continues and the second gives FALSE.
			result=env.lookupVariable(TranslationSymbols.InheritsSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.GetHandleSymbol,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(TranslationSymbols.BaseTypeSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(TranslationSymbols.GetTypeHandleCompleteSymbol).apply(((Sexp)Constants.z121081).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2334,2333,this,env,globals));
			break;
			case 2333 :
			result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			break;
			case 2334 :
			// Applies GetType to the elements of SegmentRest of Params, which are joined in with
			// appendFunc and not wrapped as one element. It asks MUtils.theexecuting for
			// GetCompleteName on that result, calls it with no arguments, and checks with Equal
			// whether it matches constant z121079.
			result=env.lookupVariable(TranslationSymbols.EqualSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.GetCompleteNameSymbol,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),env.lookupVariable(TranslationSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslationSymbols.SegmentRestSymbol).apply(env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Sexp)Constants.z121079).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
			break;
			case 2331 :
			result=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			break;
			case 2332 :
			// Hands the step to RunQuery2. Its partner 2331 returns the empty list.
			result=RunQuery2(env,globals);
			break;
      }
			// Returns the value of the chosen case, or null when no case matched.
			return result;
		}
	  }
	}
