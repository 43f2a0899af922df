/*
 * Dispatches numbered branch labels for QueryClosure: ifmethod takes a label, an environment and
 * globals, and returns the Flowable computed by the matching case of one switch. Most labels come
 * in adjacent pairs, and many cases chain a value through flatmap with ifinternalfunction objects
 * that carry two labels together with this closure, env and globals; the labels carried are
 * themselves cases of this switch, so one nested test is spread over several cases. Other cases
 * look up values bound to SymbolCatalog symbols, apply them to argument lists built with cross and
 * ending in Compound.nil, call other members of the partial class, or store results with
 * setVariable. Variables such as IsStaticClassSymbol, IsAbstractClassSymbol, ImportSegmentSymbol,
 * ModifiersSymbol and CurrentPackageNameSymbol are written by some cases and read by others, so
 * what a label yields can depend on which labels ran before it in the same environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
/// <summary>
/// Represents a closure of the scheme language.
/// </summary>
public partial class QueryClosure:ClosureAtom
{
	
	/// <summary>
    /// Returns the application of this closure evaluated in the specified environment.
    /// </summary>
    /// <param name="env">Environment for evaluating the closure.</param>
    /// <param name="globals">Global variables.</param>
    /// <returns>Result of the closure evaluation.</returns>
    public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
    {
        // Stays null when label matches no case: the switch has no default branch, so an unknown
        // label makes the method return null instead of throwing.
        Flowable result = null;
        // Filled only in the cases that build a GenericInternalFunction; each of those allocates a
        // new two-element array holding env at index 0 and globals at index 1, so no array is
        // shared between calls.
        Object[] ifargs;

        // Every case argument passed to an ifinternalfunction here names another case of this
        // switch, with the even label always given first and the odd one second; for example case
        // 550 passes (544, 543) and (546, 545).
        switch (label)
        {
	    case 551:
		// Returns the bound value of ResultSymbol as it is, without applying it, unlike the cases
		// that call apply on a looked-up value.
		result = env.lookupVariable(SymbolCatalog.ResultSymbol);
		break;
	    case 552:
		// The whole computation is left to ExecuteAllSolutions; 551 is the other half of this pair
		// and reads ResultSymbol instead.
		result = ExecuteAllSolutions(env, globals);
		break;
	    case 549:
		// Constant FALSE half of the 549/550 pair.
		result = Globals.FALSE;
		break;
	    case 550:
		// Nested test: IsStaticClassSymbol goes through the pair (544, 543), whose cases return
		// FALSE and TRUE, and that result goes through (546, 545), where 545 is a constant FALSE
		// and 546 goes on to the next test. The InsideFunctionSymbol and empty-segment checks
		// therefore sit inside cases 546 and 542 rather than in this expression.
		result = env.lookupVariable(SymbolCatalog.IsStaticClassSymbol).flatmap(new ifinternalfunction(544, 543, this, env, globals)).flatmap(new ifinternalfunction(546, 545, this, env, globals));
		break;
	    case 547:
		result = Globals.TRUE;
		break;
	    case 548:
		result = Globals.FALSE;
		break;
	    case 545:
		// Constant FALSE outcome of the (546, 545) step started in case 550.
		result = Globals.FALSE;
		break;
	    case 546:
		// Second step of the chain begun in 550: InsideFunctionSymbol is passed through (542,
		// 541), where 541 is FALSE and 542 runs the last check.
		result = env.lookupVariable(SymbolCatalog.InsideFunctionSymbol).flatmap(new ifinternalfunction(542, 541, this, env, globals));
		break;
	    case 543:
		result = Globals.TRUE;
		break;
	    case 544:
		result = Globals.FALSE;
		break;
	    case 541:
		result = Globals.FALSE;
		break;
	    case 542:
		// Last check of the 550 chain: IsEmptySegmentSymbol is applied to a one-element list
		// holding the value of PpnameSymbol.
		result = env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 539:
		// Applying SegmentSymbol to Compound.nil is the empty-segment form used throughout this
		// switch as the alternative to a case that builds content, here paired with 540.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 540:
		// Builds one PercentMethod node and wraps it in a one-element Segment. The method
		// arguments, in order, are the keyword CallbackMethodName, ArrowSymbol applied to
		// CallbackReturnSymbol, the CallbackParamsSymbol value as it is, PercentSeq over the
		// result of EvaluateCaseForm, PercentPublic(), and PercentEmbeddedComments of an empty
		// Segment. Changing this order changes which slot PercentMethod receives each value in.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentMethodSymbol).apply(((Sexp)Keywords.CallbackMethodName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.CallbackReturnSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CallbackParamsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(EvaluateCaseForm(env, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentPublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentEmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 537:
		// Empty-segment counterpart of case 538.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 538:
		// Builds a method whose name comes from RenameIfNeeded applied to Name, ConstructorName,
		// the StringAppend of CurrentClassName, ClassNameSeparator and Name in that order, and
		// RenameKind. Its second slot is the literal Compound.nil where 540 and 526 pass a value;
		// then come empty PercentArgs, PercentSeq over StaticBlocksSymbol joined with appendFunc,
		// PercentStatic() and empty embedded comments. The one-element Segment is finally passed
		// to ExtractJavaDocsComments.
		result = env.lookupVariable(SymbolCatalog.ExtractJavaDocsCommentsSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentMethodSymbol).apply(env.lookupVariable(SymbolCatalog.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ConstructorNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Compound.consFunc, ((Sexp)Keywords.ClassNameSeparator).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.RenameKind).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, ((Sexp)Compound.nil).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.StaticBlocksSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentStaticSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentEmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 535:
		result = Globals.TRUE;
		break;
	    case 536:
		result = Globals.FALSE;
		break;
	    case 533:
		// Joins EventDeclarationsSymbol and PropertyDeclarationsSymbol with appendFunc into one
		// Segment as they are, while case 534 first passes each through an attribute-adding
		// function.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.EventDeclarationsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PropertyDeclarationsSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals);
		break;
	    case 534:
		// Output order inside the Segment is fixed by the appendFunc chain: events after
		// AddAttributeToEvents, properties after AddAttributeToProperties,
		// ClassExtraDeclarationsSymbol, Declarations after InsertDisposeMethodForUserControls, and
		// last whatever ComRegisterSymbol yields through the pair (532, 531).
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.AddAttributeToEventsSymbol).apply(env.lookupVariable(SymbolCatalog.EventDeclarationsSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.AddAttributeToPropertiesSymbol).apply(env.lookupVariable(SymbolCatalog.PropertyDeclarationsSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.ClassExtraDeclarationsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.InsertDisposeMethodForUserControlsSymbol).apply(env.lookupVariable(SymbolCatalog.DeclarationsSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.ComRegisterSymbol).flatmap(new ifinternalfunction(532, 531, this, env, globals)).cross(Compound.appendFunc, Compound.nil))))), null, globals);
		break;
	    case 531:
		// Empty-segment outcome of the ComRegisterSymbol step in case 534.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 532:
		// Other outcome of the ComRegisterSymbol step in case 534: UserControlRegisterFunctions
		// applied with no arguments, appended at the end of that Segment.
		result = env.lookupVariable(SymbolCatalog.UserControlRegisterFunctionsSymbol).apply(Compound.nil, null, globals);
		break;
	    case 529:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 530:
		// ToFieldDecl receives the ConstructorParamsSymbol value as a single argument; case 529 is
		// the empty-segment alternative.
		result = env.lookupVariable(SymbolCatalog.ToFieldDeclSymbol).apply(env.lookupVariable(SymbolCatalog.ConstructorParamsSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 527:
		result = Globals.TRUE;
		break;
	    case 528:
		result = Globals.FALSE;
		break;
	    case 525:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 526:
		// Same outer shape as 538, ending in ExtractJavaDocsComments, but the method is named by
		// the keyword InstanceInitializerName, has PercentVoid() in its second slot, takes
		// ConstructorParamsSymbol joined with appendFunc as its arguments, runs
		// InstanceBlocksSymbol in its PercentSeq body and is marked PercentPrivate instead of
		// PercentStatic.
		result = env.lookupVariable(SymbolCatalog.ExtractJavaDocsCommentsSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentMethodSymbol).apply(((Sexp)Keywords.InstanceInitializerName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentVoidSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(env.lookupVariable(SymbolCatalog.ConstructorParamsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.InstanceBlocksSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentPrivateSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentEmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 523:
		result = Globals.TRUE;
		break;
	    case 524:
		result = Globals.FALSE;
		break;
	    case 521:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 522:
		// Builds one field declaration with PercentStatic and PercentPrivate modifiers, the type
		// from PercentId over the keyword StaticFieldName, and a PercentFieldDecl of the
		// AwtGlobalGetModifierVarSymbol value; 521 is the empty alternative.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentFieldsDeclSymbol).apply(env.lookupVariable(SymbolCatalog.PercentStaticSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentPrivateSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.StaticFieldName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentFieldDeclSymbol).apply(env.lookupVariable(SymbolCatalog.AwtGlobalGetModifierVarSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 519:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 520:
		// One-element Segment holding NewModifier(); case 366 is identical, and 519 is the empty
		// alternative.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.NewModifierSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 517:
		// RenameIfNeeded gets four arguments in this order: Name, TypeName, CurrentClassName and
		// the RenameKind keyword; case 490 makes the same call to put the result into a warning.
		result = env.lookupVariable(SymbolCatalog.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Compound.consFunc, ((Sexp)Keywords.RenameKind).cross(Compound.consFunc, Compound.nil)))), null, globals);
		break;
	    case 518:
		// Joins the NameSymbol value and the NameSuffix keyword with StringAppend, name first.
		result = env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, ((Sexp)Keywords.NameSuffix).cross(Compound.consFunc, Compound.nil)), null, globals);
		break;
	    case 515:
		result = Globals.FALSE;
		break;
	    case 516:
		// Returns the NeedRenameSymbol value unapplied; cases 468 and 434 do the same, each paired
		// with a constant FALSE.
		result = env.lookupVariable(SymbolCatalog.NeedRenameSymbol);
		break;
	    case 513:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 514:
		// One-element Segment holding PercentSerializable(); 513 is the empty alternative.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentSerializableSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 511:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 512:
		// Delegates to ComposeClassSegment; 511 is the empty-segment alternative.
		result = ComposeClassSegment(env, globals);
		break;
	    case 509:
		result = Globals.FALSE;
		break;
	    case 510:
		// Same nesting shape as 550: IsAnonymousClassSymbol through (504, 503), whose cases are
		// FALSE and TRUE, then through (506, 505), where 505 is FALSE and 506 continues with
		// IsLocalClassSymbol.
		result = env.lookupVariable(SymbolCatalog.IsAnonymousClassSymbol).flatmap(new ifinternalfunction(504, 503, this, env, globals)).flatmap(new ifinternalfunction(506, 505, this, env, globals));
		break;
	    case 507:
		result = Globals.TRUE;
		break;
	    case 508:
		result = Globals.FALSE;
		break;
	    case 505:
		result = Globals.FALSE;
		break;
	    case 506:
		// Next step of the 510 chain: IsLocalClassSymbol through (502, 501), with 501 a constant
		// FALSE and 502 the last check.
		result = env.lookupVariable(SymbolCatalog.IsLocalClassSymbol).flatmap(new ifinternalfunction(502, 501, this, env, globals));
		break;
	    case 503:
		result = Globals.TRUE;
		break;
	    case 504:
		result = Globals.FALSE;
		break;
	    case 501:
		result = Globals.FALSE;
		break;
	    case 502:
		// Last check of the 510 chain: IsNull is applied to CurrentMethodSymbol and its result
		// goes through (500, 499), whose cases return FALSE and TRUE.
		result = env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentMethodSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(500, 499, this, env, globals));
		break;
	    case 499:
		result = Globals.TRUE;
		break;
	    case 500:
		result = Globals.FALSE;
		break;
	    case 497:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 498:
		// Returns what PrintWarning yields for ResetMethodMustBeImplementedLogSymbol directly,
		// unlike case 496, which wraps a PrintWarning result inside a Segment.
		result = env.lookupVariable(SymbolCatalog.PrintWarningSymbol).apply(env.lookupVariable(SymbolCatalog.ResetMethodMustBeImplementedLogSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 495:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 496:
		// The warning result for ServletWrongVariablesLogSymbol becomes the only element of a
		// Segment; 495 is the empty alternative.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PrintWarningSymbol).apply(env.lookupVariable(SymbolCatalog.ServletWrongVariablesLogSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 493:
		result = Globals.FALSE;
		break;
	    case 494:
		// The result of ExecuteAssignment is passed through (492, 491), whose cases return FALSE
		// and TRUE, so this case yields a boolean built from that result, not the result itself.
		result = ExecuteAssignment(env, globals).flatmap(new ifinternalfunction(492, 491, this, env, globals));
		break;
	    case 491:
		result = Globals.TRUE;
		break;
	    case 492:
		result = Globals.FALSE;
		break;
	    case 489:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 490:
		// PrintWarning receives a two-element list: the InnerClassNotProvidedLogSymbol value
		// followed by the name RenameIfNeeded produces from Name, TypeName, CurrentClassName and
		// RenameKind, the same call as case 517.
		result = env.lookupVariable(SymbolCatalog.PrintWarningSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassNotProvidedLogSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Compound.consFunc, ((Sexp)Keywords.RenameKind).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		break;
	    case 487:
		result = Globals.FALSE;
		break;
	    case 488:
		// Start of a longer chain: IsStaticClassSymbol through (482, 481), whose cases are FALSE
		// and TRUE, then through (484, 483), where 483 is FALSE and 484 holds the remaining steps.
		result = env.lookupVariable(SymbolCatalog.IsStaticClassSymbol).flatmap(new ifinternalfunction(482, 481, this, env, globals)).flatmap(new ifinternalfunction(484, 483, this, env, globals));
		break;
	    case 485:
		result = Globals.TRUE;
		break;
	    case 486:
		result = Globals.FALSE;
		break;
	    case 483:
		result = Globals.FALSE;
		break;
	    case 484:
		// Step one of three: IsJspClassSymbol goes through (478, 477), whose cases return FALSE
		// and TRUE.
		Flowable temp_flowable_var_1 = env.lookupVariable(SymbolCatalog.IsJspClassSymbol).flatmap(new ifinternalfunction(478, 477, this, env, globals));
		QueryClosure temp_reference_var_0 = this;
		// Passed to GenericInternalFunction together with this closure and ifargs; 101 is not a
		// label of this switch.
		int temp_int_var_2 = 101;
		ifargs = new Object[2];
		ifargs[0] = env;
		ifargs[1] = globals;
		// Order matters: the ifinternalfunction result feeds the GenericInternalFunction, whose
		// result then feeds (480, 479), where 479 is FALSE and 480 continues with the
		// abstract-class test.
		result = temp_flowable_var_1.flatmap(new GenericInternalFunction((DelayedCallInterface) temp_reference_var_0, temp_int_var_2, ifargs)).flatmap(new ifinternalfunction(480, 479, this, env, globals));
		break;
	    case 481:
		result = Globals.TRUE;
		break;
	    case 482:
		result = Globals.FALSE;
		break;
	    case 479:
		result = Globals.FALSE;
		break;
	    case 480:
		// IsAbstractClassSymbol through (474, 473), whose cases are FALSE and TRUE, then through
		// (476, 475), where 475 is FALSE and 476 tests IsStaticMethodSymbol.
		result = env.lookupVariable(SymbolCatalog.IsAbstractClassSymbol).flatmap(new ifinternalfunction(474, 473, this, env, globals)).flatmap(new ifinternalfunction(476, 475, this, env, globals));
		break;
	    case 477:
		result = Globals.TRUE;
		break;
	    case 478:
		result = Globals.FALSE;
		break;
	    case 475:
		result = Globals.FALSE;
		break;
	    case 476:
		// Innermost step of the 488 chain: IsStaticMethodSymbol through (472, 471), whose cases
		// return FALSE and TRUE.
		result = env.lookupVariable(SymbolCatalog.IsStaticMethodSymbol).flatmap(new ifinternalfunction(472, 471, this, env, globals));
		break;
	    case 473:
		result = Globals.TRUE;
		break;
	    case 474:
		result = Globals.FALSE;
		break;
	    case 471:
		result = Globals.TRUE;
		break;
	    case 472:
		result = Globals.FALSE;
		break;
	    case 469:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 470:
		// Like case 540, this builds a PercentMethod from the NameSymbol value, ArrowSymbol
		// applied to CallbackReturnSymbol and CallbackParamsSymbol, but puts PercentNoBody() where
		// 540 has a PercentSeq body and adds PercentDelegate() after PercentPublic(), before the
		// embedded comments.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentMethodSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.CallbackReturnSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CallbackParamsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentNoBodySymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentPublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentDelegateSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentEmbeddedCommentsSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 467:
		result = Globals.FALSE;
		break;
	    case 468:
		result = env.lookupVariable(SymbolCatalog.NeedRenameSymbol);
		break;
	    case 465:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 466:
		// Applies AnalizeClassInfo to the ClassInfoSymbol value, which case 326 sets from
		// MatchPattern; 465 is the empty alternative.
		result = env.lookupVariable(SymbolCatalog.AnalizeClassInfoSymbol).apply(env.lookupVariable(SymbolCatalog.ClassInfoSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 463:
		result = Globals.TRUE;
		break;
	    case 464:
		// Sends FinishBlockSymbol to the ProfilerSymbol value through MUtils.theexecuting and
		// applies the result with no arguments; it pairs with case 460, which sends
		// StartBlockSymbol.
		result = MUtils.theexecuting(new Compound(SymbolCatalog.FinishBlockSymbol, Compound.nil), env.lookupVariable(SymbolCatalog.ProfilerSymbol)).apply(Compound.nil, null, globals);
		break;
	    case 461:
		result = Globals.FALSE;
		break;
	    case 462:
		// Returns the IsProfilingGetSetSymbol flag as bound; 462 and 458 are identical, each
		// paired with a constant FALSE.
		result = env.lookupVariable(SymbolCatalog.IsProfilingGetSetSymbol);
		break;
	    case 459:
		result = Globals.TRUE;
		break;
	    case 460:
		// Profiler start counterpart of case 464; unlike the finish call, it passes the
		// ProfilerBlockName keyword as the one argument.
		result = MUtils.theexecuting(new Compound(SymbolCatalog.StartBlockSymbol, Compound.nil), env.lookupVariable(SymbolCatalog.ProfilerSymbol)).apply(((Sexp)Keywords.ProfilerBlockName).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 457:
		result = Globals.FALSE;
		break;
	    case 458:
		result = env.lookupVariable(SymbolCatalog.IsProfilingGetSetSymbol);
		break;
	    case 455:
		// Returns ModifTranslatedBodySymbol unchanged, while 456 passes the same value through
		// ProcessRunnable.
		result = env.lookupVariable(SymbolCatalog.ModifTranslatedBodySymbol);
		break;
	    case 456:
		result = env.lookupVariable(SymbolCatalog.ProcessRunnableSymbol).apply(env.lookupVariable(SymbolCatalog.ModifTranslatedBodySymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 453:
		// Cases 453, 451 and 449 each return TempSymbol unchanged as the alternative to their
		// partner case.
		result = env.lookupVariable(SymbolCatalog.TempSymbol);
		break;
	    case 454:
		// Delegates to ApplyRules; 453 is its TempSymbol alternative.
		result = ApplyRules(env, globals);
		break;
	    case 451:
		result = env.lookupVariable(SymbolCatalog.TempSymbol);
		break;
	    case 452:
		// Delegates to ExecuteQueryChain; 451 is its TempSymbol alternative.
		result = ExecuteQueryChain(env, globals);
		break;
	    case 449:
		result = env.lookupVariable(SymbolCatalog.TempSymbol);
		break;
	    case 450:
		// Returns TranslatedBodySymbol unchanged, the other half of the 449 pair.
		result = env.lookupVariable(SymbolCatalog.TranslatedBodySymbol);
		break;
	    case 447:
		result = Compound.nil;
		break;
	    case 448:
		// Delegates to BeginSession; 447 returns Compound.nil instead.
		result = BeginSession(env, globals);
		break;
	    case 445:
		result = Globals.FALSE;
		break;
	    case 446:
		// Inherits receives ClassHandleSymbol first and, second, the GetTypeHandle result for the
		// TypeHandleName keyword.
		Flowable temp_flowable_var_3 = env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ClassHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.GetTypeHandleSymbol).apply(((Sexp)Keywords.TypeHandleName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		QueryClosure temp_reference_var_4 = this;
		int temp_int_var_5 = 99;
		ifargs = new Object[2];
		ifargs[0] = env;
		ifargs[1] = globals;
		// The Inherits result is handed to a GenericInternalFunction holding this closure, 99 and
		// the env/globals array; 99 is not a label of this switch.
		result = temp_flowable_var_3.flatmap(new GenericInternalFunction((DelayedCallInterface) temp_reference_var_4, temp_int_var_5, ifargs));
		break;
	    case 443:
		result = Globals.TRUE;
		break;
	    case 444:
		result = Globals.FALSE;
		break;
	    case 441:
		result = Globals.FALSE;
		break;
	    case 442:
		// SegmentIncludes gets the DollarPublic() node first and the ModifiersSymbol value second;
		// case 346 is one place where ModifiersSymbol is rewritten.
		result = env.lookupVariable(SymbolCatalog.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.DollarPublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ModifiersSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		break;
	    case 439:
		result = Compound.nil;
		break;
	    case 440:
		// Delegates to RunQuery; 439 returns Compound.nil instead.
		result = RunQuery(env, globals);
		break;
	    case 437:
		// Cases 437 and 438 make the same ServletModifMethod call on TranslatedBodySymbol and
		// differ only in the flag in the second argument slot, TRUE here and FALSE in 438.
		result = env.lookupVariable(SymbolCatalog.ServletModifMethodSymbol).apply(env.lookupVariable(SymbolCatalog.TranslatedBodySymbol).cross(Compound.consFunc, ((Sexp)Globals.TRUE).cross(Compound.consFunc, Compound.nil)), null, globals);
		break;
	    case 438:
		result = env.lookupVariable(SymbolCatalog.ServletModifMethodSymbol).apply(env.lookupVariable(SymbolCatalog.TranslatedBodySymbol).cross(Compound.consFunc, ((Sexp)Globals.FALSE).cross(Compound.consFunc, Compound.nil)), null, globals);
		break;
	    case 435:
		result = Compound.nil;
		break;
	    case 436:
		// Delegates to Execute; 435 returns Compound.nil instead.
		result = Execute(env, globals);
		break;
	    case 433:
		result = Globals.FALSE;
		break;
	    case 434:
		result = env.lookupVariable(SymbolCatalog.NeedRenameSymbol);
		break;
	    case 431:
		// Builds PercentArgs with two PercentVariable entries, each a PercentVar named by sending
		// NameSymbol to a GetNewVar result for the NewVarPrefix keyword, paired with
		// PercentInteger(). GetNewVar is called once per entry, so the two entries come from two
		// separate calls rather than one shared result.
		result = env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(env.lookupVariable(SymbolCatalog.PercentVariableSymbol).apply(env.lookupVariable(SymbolCatalog.PercentVarSymbol).apply(MUtils.theexecuting(new Compound(SymbolCatalog.NameSymbol, Compound.nil), env.lookupVariable(SymbolCatalog.GetNewVarSymbol).apply(((Sexp)Keywords.NewVarPrefix).cross(Compound.consFunc, Compound.nil), null, globals)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentIntegerSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentVariableSymbol).apply(env.lookupVariable(SymbolCatalog.PercentVarSymbol).apply(MUtils.theexecuting(new Compound(SymbolCatalog.NameSymbol, Compound.nil), env.lookupVariable(SymbolCatalog.GetNewVarSymbol).apply(((Sexp)Keywords.NewVarPrefix).cross(Compound.consFunc, Compound.nil), null, globals)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentIntegerSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		break;
	    case 432:
		// Creates a new QueryClosure with the number 4 in this env on every run and maps it over
		// OriginalTypesSymbol with MapSegment; the mapped segment is joined with appendFunc as the
		// argument of PercentArgs.
		result = env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(env.lookupVariable(SymbolCatalog.MapSegmentSymbol).apply(((Sexp)new QueryClosure(4, env, globals)).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.OriginalTypesSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals);
		break;
	    case 429:
		result = Globals.TRUE;
		break;
	    case 430:
		result = Globals.FALSE;
		break;
	    case 427:
		result = Globals.TRUE;
		break;
	    case 428:
		// Delegates to RunDefinition; 427 is the constant TRUE alternative.
		result = RunDefinition(env, globals);
		break;
	    case 425:
		result = Globals.FALSE;
		break;
	    case 426:
		// Delegates to CheckMatch; 425 is the constant FALSE alternative.
		result = CheckMatch(env, globals);
		break;
	    case 423:
		// Sends GetHandleSymbol to the S1Symbol value, passes that handle to GetClassPackage, and
		// compares the package with the ExpectedClassPackage keyword through Equal; the comparison
		// result then goes through (422, 421), whose cases are FALSE and TRUE.
		result = env.lookupVariable(SymbolCatalog.EqualSymbol).apply(env.lookupVariable(SymbolCatalog.GetClassPackageSymbol).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetHandleSymbol, Compound.nil), env.lookupVariable(SymbolCatalog.S1Symbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.ExpectedClassPackage).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(422, 421, this, env, globals));
		break;
	    case 424:
		result = Globals.FALSE;
		break;
	    case 421:
		result = Globals.TRUE;
		break;
	    case 422:
		result = Globals.FALSE;
		break;
	    case 419:
		result = Compound.nil;
		break;
	    case 420:
		// ProcessThread is applied to TranslatedBodySymbol; 419 returns Compound.nil instead.
		result = env.lookupVariable(SymbolCatalog.ProcessThreadSymbol).apply(env.lookupVariable(SymbolCatalog.TranslatedBodySymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 417:
		result = Globals.TRUE;
		break;
	    case 418:
		// Stores into EnumeratorBodySymbol a Segment of four members built in this order: a
		// private field CurrentFieldName typed ObjectTypeName; a public virtual MoveNextMethodName
		// returning BooleanTypeName whose body declares HasMoreVarName from a call to
		// HasNextMethodName, assigns CurrentFieldName from NextMethodName inside an if on
		// HasMoreVarName, and returns HasMoreVarName; a public virtual ResetMethodName that
		// assigns PercentNull to CurrentFieldName; and a public virtual CurrentPropertyName
		// property whose getter returns CurrentFieldName. The case result is whatever setVariable
		// returns.
		result = env.setVariable(SymbolCatalog.EnumeratorBodySymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentFieldsDeclSymbol).apply(env.lookupVariable(SymbolCatalog.PercentPrivateSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.ObjectTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentFieldDeclSymbol).apply(((Sexp)Keywords.CurrentFieldName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentMethodSymbol).apply(((Sexp)Keywords.MoveNextMethodName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.BooleanTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentEmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentEmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.PercentFieldsDeclSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.BooleanTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentFieldDeclSymbol).apply(((Sexp)Keywords.HasMoreVarName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.HasNextMethodName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentIfSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.HasMoreVarName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.PercentEqualsSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.CurrentFieldName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentCallSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.NextMethodName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentParamSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentReturnSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.HasMoreVarName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentPublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentVirtualSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)))))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentMethodSymbol).apply(((Sexp)Keywords.ResetMethodName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentVoidSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentEmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentEmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.PercentEqualsSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.CurrentFieldName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentNullSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentPublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentVirtualSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)))))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentPropertySymbol).apply(env.lookupVariable(SymbolCatalog.PercentPublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentVirtualSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)Keywords.CurrentPropertyName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.ObjectTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentGetPropertySymbol).apply(env.lookupVariable(SymbolCatalog.PercentEmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.PercentReturnSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.CurrentFieldName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentEmbeddedCommentsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil))))))), null, globals).cross(Compound.consFunc, Compound.nil)))), null, globals));
		break;
	    case 415:
		result = Compound.nil;
		break;
	    case 416:
		// Delegates to ExecuteAssertion; 415 returns Compound.nil instead.
		result = ExecuteAssertion(env, globals);
		break;
	    case 413:
		result = Compound.nil;
		break;
	    case 414:
		// Delegates to InstallRules; 413 returns Compound.nil instead.
		result = InstallRules(env, globals);
		break;
	    case 411:
		// Stores in ResExtendsSymbol the ArrowSymbol result of RenameExtendsCallbackClass applied
		// to AuxResExtSymbol; cases 404, 402, 400 and 398 also write ResExtendsSymbol, so the last
		// one run decides its value.
		result = env.setVariable(SymbolCatalog.ResExtendsSymbol, env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.RenameExtendsCallbackClassSymbol).apply(env.lookupVariable(SymbolCatalog.AuxResExtSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		break;
	    case 412:
		// Builds a new QueryClosure with the number 1 in this env on every run and applies it at
		// once to an empty argument list.
		result = ((Sexp)new QueryClosure(1, env, globals)).apply(Compound.nil, null, globals);
		break;
	    case 409:
		result = Globals.FALSE;
		break;
	    case 410:
		// Delegates to EvaluateSimpleQuery; 409 is the constant FALSE alternative.
		result = EvaluateSimpleQuery(env, globals);
		break;
	    case 407:
		result = env.lookupVariable(SymbolCatalog.TempSymbol);
		break;
	    case 408:
		// Delegates to RedefineRuleSet; 407 returns TempSymbol instead.
		result = RedefineRuleSet(env, globals);
		break;
	    case 405:
		result = env.lookupVariable(SymbolCatalog.TempSymbol);
		break;
	    case 406:
		// Delegates to Evaluate; 405 returns TempSymbol instead.
		result = Evaluate(env, globals);
		break;
	    case 403:
		result = env.lookupVariable(SymbolCatalog.TempSymbol);
		break;
	    case 404:
		// Sets ResExtendsSymbol to PercentExtends() with no arguments; 403 returns TempSymbol
		// instead.
		result = env.setVariable(SymbolCatalog.ResExtendsSymbol, env.lookupVariable(SymbolCatalog.PercentExtendsSymbol).apply(Compound.nil, null, globals));
		break;
	    case 401:
		result = Compound.nil;
		break;
	    case 402:
		// Builds a dotted name by nesting DollarDot four times around DollarId(ExtendsRootName):
		// the innermost call joins it with ExtendsSecondName, the next with ExtendsThirdName, then
		// ExtendsFourthName, and the outermost with FirstBaseTypeName. That name goes into
		// DollarExtends, then ArrowSymbol, and the result is stored in ResExtendsSymbol.
		result = env.setVariable(SymbolCatalog.ResExtendsSymbol, env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.DollarExtendsSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarIdSymbol).apply(((Sexp)Keywords.ExtendsRootName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.ExtendsSecondName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.ExtendsThirdName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.ExtendsFourthName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.FirstBaseTypeName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		break;
	    case 399:
		result = Compound.nil;
		break;
	    case 400:
		// Same dotted-name construction as case 402; only the last segment differs,
		// SecondBaseTypeName here.
		result = env.setVariable(SymbolCatalog.ResExtendsSymbol, env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.DollarExtendsSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarIdSymbol).apply(((Sexp)Keywords.ExtendsRootName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.ExtendsSecondName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.ExtendsThirdName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.ExtendsFourthName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.SecondBaseTypeName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		break;
	    case 397:
		result = Compound.nil;
		break;
	    case 398:
		// Same dotted-name construction as cases 402 and 400, ending in ThirdBaseTypeName.
		result = env.setVariable(SymbolCatalog.ResExtendsSymbol, env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.DollarExtendsSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDotSymbol).apply(env.lookupVariable(SymbolCatalog.DollarIdSymbol).apply(((Sexp)Keywords.ExtendsRootName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.ExtendsSecondName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.ExtendsThirdName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.ExtendsFourthName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)Keywords.ThirdBaseTypeName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		break;
	    case 395:
		result = Compound.nil;
		break;
	    case 396:
		// Overwrites TranslatedBodySymbol with the result of TryMatch, so later cases that read
		// TranslatedBodySymbol, such as 437, 438, 420 and 350, see the matched value.
		result = env.setVariable(SymbolCatalog.TranslatedBodySymbol, TryMatch(env, globals));
		break;
	    case 393:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 394:
		// One-element Segment holding PercentConstantExpression of the ConstantExpressionText
		// keyword; 393 is the empty alternative.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentConstantExpressionSymbol).apply(((Sexp)Keywords.ConstantExpressionText).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 391:
		result = Compound.nil;
		break;
	    case 392:
		// Delegates to RunInitialQueries; 391 returns Compound.nil instead.
		result = RunInitialQueries(env, globals);
		break;
	    case 389:
		result = Globals.FALSE;
		break;
	    case 390:
		// Same opening as case 488: IsStaticClassSymbol through (384, 383), whose cases are FALSE
		// and TRUE, then through (386, 385), where 385 is FALSE and 386 continues.
		result = env.lookupVariable(SymbolCatalog.IsStaticClassSymbol).flatmap(new ifinternalfunction(384, 383, this, env, globals)).flatmap(new ifinternalfunction(386, 385, this, env, globals));
		break;
	    case 387:
		result = Globals.TRUE;
		break;
	    case 388:
		result = Globals.FALSE;
		break;
	    case 385:
		result = Globals.FALSE;
		break;
	    case 386:
		// Mirrors case 484 with its own label pair (380, 379), whose cases are FALSE and TRUE; the
		// number handed to GenericInternalFunction is 63, which is not a label of this switch.
		Flowable temp_flowable_var_6 = env.lookupVariable(SymbolCatalog.IsJspClassSymbol).flatmap(new ifinternalfunction(380, 379, this, env, globals));
		QueryClosure temp_reference_var_7 = this;
		int temp_int_var_8 = 63;
		ifargs = new Object[2];
		ifargs[0] = env;
		ifargs[1] = globals;
		// The GenericInternalFunction result goes through (382, 381), where 381 is FALSE and 382
		// holds the abstract-class step.
		result = temp_flowable_var_6.flatmap(new GenericInternalFunction((DelayedCallInterface) temp_reference_var_7, temp_int_var_8, ifargs)).flatmap(new ifinternalfunction(382, 381, this, env, globals));
		break;
	    case 383:
		result = Globals.TRUE;
		break;
	    case 384:
		result = Globals.FALSE;
		break;
	    case 381:
		result = Globals.FALSE;
		break;
	    case 382:
		// IsAbstractClassSymbol through (376, 375), whose cases are FALSE and TRUE, then through
		// (378, 377), where 377 is FALSE and 378 takes the local-class step.
		result = env.lookupVariable(SymbolCatalog.IsAbstractClassSymbol).flatmap(new ifinternalfunction(376, 375, this, env, globals)).flatmap(new ifinternalfunction(378, 377, this, env, globals));
		break;
	    case 379:
		result = Globals.TRUE;
		break;
	    case 380:
		result = Globals.FALSE;
		break;
	    case 377:
		result = Globals.FALSE;
		break;
	    case 378:
		Flowable temp_flowable_var_9 = env.lookupVariable(SymbolCatalog.IsLocalClassSymbol);
		QueryClosure temp_reference_var_10 = this;
		int temp_int_var_11 = 61;
		ifargs = new Object[2];
		ifargs[0] = env;
		ifargs[1] = globals;
		// Unlike case 476, the IsLocalClassSymbol value is not wrapped in an ifinternalfunction
		// first; it goes straight to a GenericInternalFunction holding 61, which is not a label of
		// this switch.
		result = temp_flowable_var_9.flatmap(new GenericInternalFunction((DelayedCallInterface) temp_reference_var_10, temp_int_var_11, ifargs));
		break;
	    case 375:
		result = Globals.TRUE;
		break;
	    case 376:
		result = Globals.FALSE;
		break;
	    case 373:
		result = Globals.TRUE;
		break;
	    case 374:
		result = Globals.FALSE;
		break;
	    case 371:
		result = Globals.TRUE;
		break;
	    case 372:
		result = Globals.FALSE;
		break;
	    case 369:
		result = Compound.nil;
		break;
	    case 370:
		// Delegates to InitializeRuntimeEnvironment; 369 returns Compound.nil instead.
		result = InitializeRuntimeEnvironment(env, globals);
		break;
	    case 367:
		result = Globals.TRUE;
		break;
	    case 368:
		result = Globals.FALSE;
		break;
	    case 365:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 366:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.NewModifierSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 363:
		result = Compound.nil;
		break;
	    case 364:
		// Sets EnclosingInstanceTypeSymbol by applying SegmentRest to InnerClassStackSymbol first
		// and SegmentFirst to that result, so the value comes from what SegmentRest leaves rather
		// than from the stack as a whole; case 344 tests that same SegmentRest result for
		// emptiness.
		result = env.setVariable(SymbolCatalog.EnclosingInstanceTypeSymbol, env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		break;
	    case 361:
		result = Compound.nil;
		break;
	    case 362:
		// Delegates to ProcessQueryAndSetResult; 361 returns Compound.nil instead.
		result = ProcessQueryAndSetResult(env, globals);
		break;
	    case 359:
		result = Globals.FALSE;
		break;
	    case 360:
		// IsStaticClassSymbol through (354, 353), whose cases are FALSE and TRUE, then through
		// (356, 355), where 355 is FALSE.
		result = env.lookupVariable(SymbolCatalog.IsStaticClassSymbol).flatmap(new ifinternalfunction(354, 353, this, env, globals)).flatmap(new ifinternalfunction(356, 355, this, env, globals));
		break;
	    case 357:
		result = Globals.TRUE;
		break;
	    case 358:
		result = Globals.FALSE;
		break;
	    case 355:
		result = Globals.FALSE;
		break;
	    case 356:
		// Ends the 360 chain by returning OldInsideFunctionSymbol as it is, so that stored value
		// becomes the outcome of the second step.
		result = env.lookupVariable(SymbolCatalog.OldInsideFunctionSymbol);
		break;
	    case 353:
		result = Globals.TRUE;
		break;
	    case 354:
		result = Globals.FALSE;
		break;
	    case 351:
		result = env.lookupVariable(SymbolCatalog.TempTransBodySymbol);
		break;
	    case 352:
		// Passes TempTransBodySymbol through ModifGetParameter; 351 returns the same value
		// unchanged.
		result = env.lookupVariable(SymbolCatalog.ModifGetParameterSymbol).apply(env.lookupVariable(SymbolCatalog.TempTransBodySymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 349:
		result = env.lookupVariable(SymbolCatalog.TranslatedBodySymbol);
		break;
	    case 350:
		// Passes TranslatedBodySymbol through ModifSpecialAppletMethods; 349 returns it unchanged.
		result = env.lookupVariable(SymbolCatalog.ModifSpecialAppletMethodsSymbol).apply(env.lookupVariable(SymbolCatalog.TranslatedBodySymbol).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 347:
		result = env.lookupVariable(SymbolCatalog.TempBodySymbol);
		break;
	    case 348:
		// Delegates to ForceAllSolutions; 347 returns TempBodySymbol instead.
		result = ForceAllSolutions(env, globals);
		break;
	    case 345:
		result = Compound.nil;
		break;
	    case 346:
		// Reads ModifiersSymbol and writes it back with DefaultAccess() placed before the old
		// modifiers joined with appendFunc, so each run of this case adds another DefaultAccess
		// entry at the front.
		result = env.setVariable(SymbolCatalog.ModifiersSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.DefaultAccessSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ModifiersSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals));
		break;
	    case 343:
		result = Globals.FALSE;
		break;
	    case 344:
		// IsEmptySegment is applied to SegmentRest of InnerClassStackSymbol, and the result goes
		// through (340, 339), whose cases return FALSE and TRUE.
		result = env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(340, 339, this, env, globals));
		break;
	    case 341:
		result = Globals.TRUE;
		break;
	    case 342:
		result = Globals.FALSE;
		break;
	    case 339:
		result = Globals.TRUE;
		break;
	    case 340:
		result = Globals.FALSE;
		break;
	    case 337:
		result = Globals.FALSE;
		break;
	    case 338:
		// Delegates to CheckBoundPredicate; 337 is the constant FALSE alternative.
		result = CheckBoundPredicate(env, globals);
		break;
	    case 335:
		result = Globals.TRUE;
		break;
	    case 336:
		result = Globals.FALSE;
		break;
	    case 333:
		result = Compound.nil;
		break;
	    case 334:
		// Sets IsAbstractClassSymbol to TRUE; the chains in 480 and 382 read this variable, so
		// running this case first changes their outcome.
		result = env.setVariable(SymbolCatalog.IsAbstractClassSymbol, Globals.TRUE);
		break;
	    case 331:
		result = Globals.TRUE;
		break;
	    case 332:
		// Delegates to RunAndRebindVariable; 331 is the constant TRUE alternative.
		result = RunAndRebindVariable(env, globals);
		break;
	    case 329:
		result = Compound.nil;
		break;
	    case 330:
		// Sets IsStaticClassSymbol to TRUE, the variable that the chains in 550, 488, 390 and 360
		// test first.
		result = env.setVariable(SymbolCatalog.IsStaticClassSymbol, Globals.TRUE);
		break;
	    case 327:
		result = Compound.nil;
		break;
	    case 328:
		// Delegates to RunAllChecks; 327 returns Compound.nil instead.
		result = RunAllChecks(env, globals);
		break;
	    case 325:
		result = Globals.TRUE;
		break;
	    case 326:
		// Stores the result of MatchPattern in ClassInfoSymbol, which case 466 later passes to
		// AnalizeClassInfo.
		result = env.setVariable(SymbolCatalog.ClassInfoSymbol, MatchPattern(env, globals));
		break;
	    case 323:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 324:
		// One-element Segment holding a PercentAttribute of the AttributeName keyword, with a
		// PercentId of AttributeArgumentName as its second argument.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentAttributeSymbol).apply(((Sexp)Keywords.AttributeName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp)Keywords.AttributeArgumentName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 321:
		result = Globals.TRUE;
		break;
	    case 322:
		result = Globals.FALSE;
		break;
	    case 319:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 320:
		// The DollarDoubleSlash comment built from CommentText comes first, followed by the
		// CiCommentsSymbol entries joined with appendFunc.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.DollarDoubleSlashSymbol).apply(((Sexp)Keywords.CommentText).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CiCommentsSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals);
		break;
	    case 317:
		result = Globals.TRUE;
		break;
	    case 318:
		result = Globals.FALSE;
		break;
	    case 315:
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals);
		break;
	    case 316:
		// DollarClassDecl receives, in order, DoubleDollarModifiers of DollarPublic(),
		// ClassInfoNameSymbol, DollarExtends(), DoubleDollarImplements(), and a DollarBlock over
		// CiOtherDeclsSymbol joined with appendFunc; the declaration is wrapped in a one-element
		// Segment.
		result = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.DollarClassDeclSymbol).apply(env.lookupVariable(SymbolCatalog.DoubleDollarModifiersSymbol).apply(env.lookupVariable(SymbolCatalog.DollarPublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ClassInfoNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DollarExtendsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DoubleDollarImplementsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DollarBlockSymbol).apply(env.lookupVariable(SymbolCatalog.CiOtherDeclsSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		break;
	    case 313:
		result = Globals.TRUE;
		break;
	    case 314:
		result = Globals.FALSE;
		break;
	    case 311:
		result = Compound.nil;
		break;
	    case 312:
		// Reads ImportSegmentSymbol, appends one PercentImport of ImportName6 after its entries
		// and writes it back; nothing here checks for an existing entry, so running the case twice
		// adds the import twice.
		result = env.setVariable(SymbolCatalog.ImportSegmentSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ImportSegmentSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentImportSymbol).apply(((Sexp)Keywords.ImportName6).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		break;
	    case 309:
		result = Globals.TRUE;
		break;
	    case 310:
		result = Globals.FALSE;
		break;
	    case 307:
		result = Compound.nil;
		break;
	    case 308:
		// Same read, append and write of ImportSegmentSymbol as case 312, with ImportName5.
		result = env.setVariable(SymbolCatalog.ImportSegmentSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ImportSegmentSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentImportSymbol).apply(((Sexp)Keywords.ImportName5).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		break;
	    case 305:
		result = Globals.TRUE;
		break;
	    case 306:
		result = Globals.FALSE;
		break;
	    case 303:
		result = Compound.nil;
		break;
	    case 304:
		// Same pattern, with ImportName4.
		result = env.setVariable(SymbolCatalog.ImportSegmentSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ImportSegmentSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentImportSymbol).apply(((Sexp)Keywords.ImportName4).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		break;
	    case 301:
		result = Globals.TRUE;
		break;
	    case 302:
		result = Globals.FALSE;
		break;
	    case 299:
		result = Compound.nil;
		break;
	    case 300:
		// Same pattern, with ImportName3.
		result = env.setVariable(SymbolCatalog.ImportSegmentSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ImportSegmentSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentImportSymbol).apply(((Sexp)Keywords.ImportName3).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		break;
	    case 297:
		result = Globals.TRUE;
		break;
	    case 298:
		result = Globals.FALSE;
		break;
	    case 295:
		result = Compound.nil;
		break;
	    case 296:
		// Same pattern, with ImportName2.
		result = env.setVariable(SymbolCatalog.ImportSegmentSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ImportSegmentSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentImportSymbol).apply(((Sexp)Keywords.ImportName2).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		break;
	    case 293:
		result = Globals.TRUE;
		break;
	    case 294:
		result = Globals.FALSE;
		break;
	    case 291:
		result = Compound.nil;
		break;
	    case 292:
		// Same pattern, with ImportName1; since each of these cases appends after the current
		// segment, imports appear in the order their cases run.
		result = env.setVariable(SymbolCatalog.ImportSegmentSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ImportSegmentSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentImportSymbol).apply(((Sexp)Keywords.ImportName1).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		break;
	    case 289:
		result = Globals.TRUE;
		break;
	    case 290:
		result = Globals.FALSE;
		break;
	    case 287:
		// Inherits receives ImplHandleSymbol and JavaUtilIteratorHandleSymbol, and the result goes
		// through (286, 285): 286 sets IsIteratorSymbol, while 285 moves on to the next
		// inheritance test.
		result = env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ImplHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.JavaUtilIteratorHandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(286, 285, this, env, globals));
		break;
	    case 288:
		// Sets IsEnumeratorSymbol to TRUE; 287 is the test case of this pair.
		result = env.setVariable(SymbolCatalog.IsEnumeratorSymbol, Globals.TRUE);
		break;
	    case 285:
		// Second inheritance test: ImplHandleSymbol against JavaxTagHandleSymbol.
		Flowable temp_flowable_var_12 = env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ImplHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.JavaxTagHandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		QueryClosure temp_reference_var_13 = this;
		int temp_int_var_14 = 20;
		ifargs = new Object[2];
		ifargs[0] = env;
		ifargs[1] = globals;
		// The test result goes to a GenericInternalFunction holding 20, not a label of this
		// switch, and then through (284, 283), where 283 is FALSE and 284 resets the package name.
		result = temp_flowable_var_12.flatmap(new GenericInternalFunction((DelayedCallInterface) temp_reference_var_13, temp_int_var_14, ifargs)).flatmap(new ifinternalfunction(284, 283, this, env, globals));
		break;
	    case 286:
		result = env.setVariable(SymbolCatalog.IsIteratorSymbol, Globals.TRUE);
		break;
	    case 283:
		result = Globals.FALSE;
		break;
	    case 284:
		// Stores the DefaultPackageName keyword in CurrentPackageNameSymbol through a cast to
		// Flowable; case 270 writes the same value, and case 271 reads this variable.
		result = env.setVariable(SymbolCatalog.CurrentPackageNameSymbol, (Flowable)Keywords.DefaultPackageName);
		break;
	    case 281:
		// Inherits receives ParentHandleSymbol and JavaAppletHandleSymbol, and the result goes
		// through (272, 271): 272 calls MarkAsTrue, 271 runs the package-name comparison.
		result = env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ParentHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.JavaAppletHandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(272, 271, this, env, globals));
		break;
	    case 282:
		// Sets UserControlClassSymbol to TRUE; case 280 holds the matching inheritance test.
		result = env.setVariable(SymbolCatalog.UserControlClassSymbol, Globals.TRUE);
		break;
	    case 279:
		result = Globals.FALSE;
		break;
	    case 280:
		// Inheritance test of ParentHandleSymbol against ComMsWfcUiUserControlHandleSymbol.
		Flowable temp_flowable_var_15 = env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ParentHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ComMsWfcUiUserControlHandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		QueryClosure temp_reference_var_16 = this;
		int temp_int_var_17 = 16;
		ifargs = new Object[2];
		ifargs[0] = env;
		ifargs[1] = globals;
		// The test result goes to a GenericInternalFunction holding 16, which is not a label of
		// this switch.
		result = temp_flowable_var_15.flatmap(new GenericInternalFunction((DelayedCallInterface) temp_reference_var_16, temp_int_var_17, ifargs));
		break;
	    case 277:
		result = Globals.TRUE;
		break;
	    case 278:
		result = Globals.FALSE;
		break;
	    case 275:
		result = Globals.FALSE;
		break;
	    case 276:
		// Inheritance test of ParentHandleSymbol against ComMsWfcUiFormHandleSymbol, passed
		// through (274, 273), whose cases return FALSE and TRUE.
		result = env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ParentHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ComMsWfcUiFormHandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(274, 273, this, env, globals));
		break;
	    case 273:
		result = Globals.TRUE;
		break;
	    case 274:
		result = Globals.FALSE;
		break;
	    case 271:
		// Equal compares CurrentPackageNameSymbol with the PackageNameToMatch keyword; the result
		// goes through (268, 267), where 267 is FALSE, and then through (270, 269).
		result = env.lookupVariable(SymbolCatalog.EqualSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentPackageNameSymbol).cross(Compound.consFunc, ((Sexp)Keywords.PackageNameToMatch).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(268, 267, this, env, globals)).flatmap(new ifinternalfunction(270, 269, this, env, globals));
		break;
	    case 272:
		// Delegates to MarkAsTrue when reached from the applet test in case 281.
		result = MarkAsTrue(env, globals);
		break;
	    case 269:
		// The value chained here is the constant Globals.TRUE, so which of 266 and 265 runs does
		// not depend on any environment variable.
		result = ((Sexp)Globals.TRUE).flatmap(new ifinternalfunction(266, 265, this, env, globals));
		break;
	    case 270:
		// Writes the DefaultPackageName keyword into CurrentPackageNameSymbol, as case 284 does,
		// which changes what the Equal test in 271 sees on a later run.
		result = env.setVariable(SymbolCatalog.CurrentPackageNameSymbol, (Flowable)Keywords.DefaultPackageName);
		break;
	    case 267:
		result = Globals.FALSE;
		break;
	    case 268:
		// Inheritance test of ParentHandleSymbol against JavaxTagSupportHandleSymbol.
		Flowable temp_flowable_var_18 = env.lookupVariable(SymbolCatalog.InheritsSymbol).apply(env.lookupVariable(SymbolCatalog.ParentHandleSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.JavaxTagSupportHandleSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		QueryClosure temp_reference_var_19 = this;
		int temp_int_var_20 = 14;
		ifargs = new Object[2];
		ifargs[0] = env;
		ifargs[1] = globals;
		// The test result goes to a GenericInternalFunction holding 14, which is not a label of
		// this switch.
		result = temp_flowable_var_18.flatmap(new GenericInternalFunction((DelayedCallInterface) temp_reference_var_19, temp_int_var_20, ifargs));
		break;
	    case 265:
		result = Globals.FALSE;
		break;
	    case 266:
		// Delegates to MarkAsFalse; 265 is the constant FALSE alternative in the pair used by case
		// 269.
		result = MarkAsFalse(env, globals);
		break;
        
		}
        // Returns the Flowable chosen above, or null when no case matched the label.
        return result;
    }

}
}
