/*
 * Evaluates one of many fixed expression bodies, chosen by an integer label, and returns the
 * resulting Flowable. Each branch looks up named functions and values in the given Environment. It
 * builds their argument lists by chaining cross calls with the cons and append functions taken
 * from Compound, then applies the looked-up function with globals. Most branches build field
 * declarations whose class names come from the dialog and scroll-bar literal atoms, either as a
 * TempBlock of a declaration plus property assignments or as one call to a class-field helper. The
 * remaining branches return the TRUE or FALSE constants, or delegate to AddArrayFieldVariable or
 * RunQuery. Nothing is stored between calls: every input comes from env, globals and static atoms.
 */
namespace Zenletia.ExpressionRules
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	public partial class CompiledClosureBody : ClosureAtom
	{
		/// <summary>
		/// Returns the value of the case that matches label; a label with no case leaves result
		/// null and returns null. Only the symbols looked up by the chosen case are read from env;
		/// the others are never touched. Nested apply calls run innermost first, because C#
		/// evaluates arguments before making the call, so each outer function receives pieces that
		/// are already built.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			// These casts run on every call, before the switch, so a consFunc or appendFunc that
			// is not an InternalFunction throws InvalidCastException even for labels that only
			// return TRUE or FALSE.
			InternalFunction cons = (InternalFunction)Compound.consFunc;
			InternalFunction append = (InternalFunction)Compound.appendFunc;
			Flowable nil = (Flowable)Compound.nil;
			// The same Compound.nil is held under two static types: nil ends every list built with
			// cross, while noParams is passed as the whole argument to PercentParam, giving it the
			// empty list itself rather than a list built with cross.
			Compound noParams = (Compound)Compound.nil;
			// Passed as the second argument of every apply call in this method; it is always null
			// here.
			Flowable none = null;
			Flowable result = null;
			// C# rejects duplicate case labels, so each label reaches exactly one branch; cases
			// that build the same expression are separate labels, not fall-through.
			switch (label)
			{
				// Builds a TempBlock call over two items. The first is FieldsDecl applied to
				// Modif, joined by append to a list of PercentId of SaveFileDialogClassNameSpaced
				// and a FieldDecl of NameRef initialised by PercentNew over PercentCall of
				// PercentId of SaveFileDialogClassName with an empty PercentParam. The second is
				// PercentEquals assigning Arrow of P2 to PercentDot of PercentId of NameRef and
				// TitleText. The spaced literal names the declared type and the unspaced one the
				// constructor target.
				case 599:  result = (env.lookupVariable(SymbolAtoms.TempBlock).apply(env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(append, env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.SaveFileDialogClassNameSpaced).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.SaveFileDialogClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentParam).apply(noParams, none, globals).cross(cons, nil)), none, globals).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil))), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil), none, globals).cross(cons, ((Sexp)LiteralAtoms.TitleText).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P2).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil)), none, globals));
					break;
				
				
				// Passes the flat list Modif, SaveFileDialogClassName, NameRef, P2 to
				// AwtFileDialogLikeClassField in one apply call, instead of building the
				// declaration and title assignment piece by piece as 599 does.
				case 600:  result = (env.lookupVariable(SymbolAtoms.AwtFileDialogLikeClassField).apply(env.lookupVariable(SymbolAtoms.Modif).cross(cons, ((Sexp)LiteralAtoms.SaveFileDialogClassName).cross(cons, env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.P2).cross(cons, nil)))), none, globals));
					break;
				
				
				// Constant cases like this one and 598 return the shared Globals.TRUE or
				// Globals.FALSE objects and look nothing up in env.
				case 597:  result = (Globals.TRUE);
					break;
				
				
				case 598:  result = (Globals.FALSE);
					break;
				
				
				// Same shape as 599, with OpenFileDialogClassNameSpaced as the declared type and
				// OpenFileDialogClassName as the constructor target; the single assignment still
				// sets TitleText from Arrow of P2.
				case 595:  result = (env.lookupVariable(SymbolAtoms.TempBlock).apply(env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(append, env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.OpenFileDialogClassNameSpaced).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.OpenFileDialogClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentParam).apply(noParams, none, globals).cross(cons, nil)), none, globals).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil))), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil), none, globals).cross(cons, ((Sexp)LiteralAtoms.TitleText).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P2).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil)), none, globals));
					break;
				
				
				// Same flat AwtFileDialogLikeClassField call as 600, with
				// OpenFileDialogClassNameSpaced as the class-name element of the list.
				case 596:  result = (env.lookupVariable(SymbolAtoms.AwtFileDialogLikeClassField).apply(env.lookupVariable(SymbolAtoms.Modif).cross(cons, ((Sexp)LiteralAtoms.OpenFileDialogClassNameSpaced).cross(cons, env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.P2).cross(cons, nil)))), none, globals));
					break;
				
				
				case 593:  result = (Globals.TRUE);
					break;
				
				
				case 594:  result = (Globals.FALSE);
					break;
				
				
				// Builds the same expression as 599, term for term; the two labels give equal
				// results only while both cases stay identical.
				case 591:  result = (env.lookupVariable(SymbolAtoms.TempBlock).apply(env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(append, env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.SaveFileDialogClassNameSpaced).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.SaveFileDialogClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentParam).apply(noParams, none, globals).cross(cons, nil)), none, globals).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil))), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil), none, globals).cross(cons, ((Sexp)LiteralAtoms.TitleText).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P2).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil)), none, globals));
					break;
				
				
				// Identical to 600: a flat list of Modif, SaveFileDialogClassName, NameRef and P2
				// passed to AwtFileDialogLikeClassField.
				case 592:  result = (env.lookupVariable(SymbolAtoms.AwtFileDialogLikeClassField).apply(env.lookupVariable(SymbolAtoms.Modif).cross(cons, ((Sexp)LiteralAtoms.SaveFileDialogClassName).cross(cons, env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.P2).cross(cons, nil)))), none, globals));
					break;
				
				
				case 589:  result = (Globals.TRUE);
					break;
				
				
				case 590:  result = (Globals.FALSE);
					break;
				
				
				// Identical to 595, building the open-dialog field declaration and the TitleText
				// assignment inside TempBlock.
				case 587:  result = (env.lookupVariable(SymbolAtoms.TempBlock).apply(env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(append, env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.OpenFileDialogClassNameSpaced).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.OpenFileDialogClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentParam).apply(noParams, none, globals).cross(cons, nil)), none, globals).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil))), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil), none, globals).cross(cons, ((Sexp)LiteralAtoms.TitleText).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P2).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil)), none, globals));
					break;
				
				
				// Identical to 596, passing OpenFileDialogClassNameSpaced with Modif, NameRef and
				// P2 to AwtFileDialogLikeClassField.
				case 588:  result = (env.lookupVariable(SymbolAtoms.AwtFileDialogLikeClassField).apply(env.lookupVariable(SymbolAtoms.Modif).cross(cons, ((Sexp)LiteralAtoms.OpenFileDialogClassNameSpaced).cross(cons, env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.P2).cross(cons, nil)))), none, globals));
					break;
				
				
				case 585:  result = (Globals.TRUE);
					break;
				
				
				case 586:  result = (Globals.FALSE);
					break;
				
				
				// Returns TRUE with no lookups; 584, by contrast, runs AddArrayFieldVariable.
				case 583:  result = (Globals.TRUE);
					break;
				
				
				// Delegates to AddArrayFieldVariable; its result is returned unchanged and may be any
				// Flowable, not only TRUE or FALSE.
				case 584:  result = (AddArrayFieldVariable(env, globals));
					break;
				
				
				case 581:  result = (Globals.TRUE);
					break;
				
				
				// Calls StAddNewVar with a two-item list, NameRef followed by ArraySymbol applied
				// to TypeSymbol and Dim. The array type expression is therefore built before
				// StAddNewVar runs.
				case 582:  result = (env.lookupVariable(SymbolAtoms.StAddNewVar).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.ArraySymbol).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(cons, env.lookupVariable(SymbolAtoms.Dim).cross(cons, nil)), none, globals).cross(cons, nil)), none, globals));
					break;
				
				
				case 579:  result = (Globals.TRUE);
					break;
				
				
				case 580:  result = (Globals.FALSE);
					break;
				
				
				// Like 599 but with VScrollBarClassName as both the declared type and the
				// constructor target. The TempBlock list holds three assignments after the
				// declaration, in this order: ValueText from Arrow of P2, MinimumText from Arrow
				// of P4 and MaximumText from Arrow of P5.
				case 577:  result = (env.lookupVariable(SymbolAtoms.TempBlock).apply(env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(append, env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.VScrollBarClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.VScrollBarClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentParam).apply(noParams, none, globals).cross(cons, nil)), none, globals).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil))), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil), none, globals).cross(cons, ((Sexp)LiteralAtoms.ValueText).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P2).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil), none, globals).cross(cons, ((Sexp)LiteralAtoms.MinimumText).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P4).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil), none, globals).cross(cons, ((Sexp)LiteralAtoms.MaximumText).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P5).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil)))), none, globals));
					break;
				
				
				// Flat list for AwtScrollbarLikeClassField: Modif, VScrollBarClassName, NameRef,
				// P2, P4, P5. This matches the order of the three values assigned in 577.
				case 578:  result = (env.lookupVariable(SymbolAtoms.AwtScrollbarLikeClassField).apply(env.lookupVariable(SymbolAtoms.Modif).cross(cons, ((Sexp)LiteralAtoms.VScrollBarClassName).cross(cons, env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.P2).cross(cons, env.lookupVariable(SymbolAtoms.P4).cross(cons, env.lookupVariable(SymbolAtoms.P5).cross(cons, nil)))))), none, globals));
					break;
				
				
				case 575:  result = (Globals.TRUE);
					break;
				
				
				case 576:  result = (Globals.FALSE);
					break;
				
				
				// Same as 577 with HScrollBarClassName in both the type and the constructor
				// position, and the same Value, Minimum and Maximum assignments from P2, P4 and
				// P5.
				case 573:  result = (env.lookupVariable(SymbolAtoms.TempBlock).apply(env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(append, env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.HScrollBarClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.HScrollBarClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentParam).apply(noParams, none, globals).cross(cons, nil)), none, globals).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil))), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil), none, globals).cross(cons, ((Sexp)LiteralAtoms.ValueText).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P2).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil), none, globals).cross(cons, ((Sexp)LiteralAtoms.MinimumText).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P4).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil), none, globals).cross(cons, ((Sexp)LiteralAtoms.MaximumText).cross(cons, nil)), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.Arrow).apply(env.lookupVariable(SymbolAtoms.P5).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil)))), none, globals));
					break;
				
				
				// Same as 578 with HScrollBarClassName as the class-name element; P2, P4 and P5
				// still follow NameRef in that order.
				case 574:  result = (env.lookupVariable(SymbolAtoms.AwtScrollbarLikeClassField).apply(env.lookupVariable(SymbolAtoms.Modif).cross(cons, ((Sexp)LiteralAtoms.HScrollBarClassName).cross(cons, env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.P2).cross(cons, env.lookupVariable(SymbolAtoms.P4).cross(cons, env.lookupVariable(SymbolAtoms.P5).cross(cons, nil)))))), none, globals));
					break;
				
				
				case 571:  result = (Globals.TRUE);
					break;
				
				
				case 572:  result = (Globals.FALSE);
					break;
				
				
				// Returns the FieldsDecl call alone, with no TempBlock wrapper and no property
				// assignments. Only the VScrollBarClassName field and its parameterless
				// constructor call are built, and P2, P4 and P5 are never looked up.
				case 569:  result = (env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(append, env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.VScrollBarClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.VScrollBarClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentParam).apply(noParams, none, globals).cross(cons, nil)), none, globals).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil))), none, globals));
					break;
				
				
				// Scroll-bar helper call whose list holds only Modif, VScrollBarClassName and
				// NameRef, without the P2, P4 and P5 values that 578 passes.
				case 570:  result = (env.lookupVariable(SymbolAtoms.AwtScrollbarLikeClassField).apply(env.lookupVariable(SymbolAtoms.Modif).cross(cons, ((Sexp)LiteralAtoms.VScrollBarClassName).cross(cons, env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil))), none, globals));
					break;
				
				
				case 567:  result = (Globals.TRUE);
					break;
				
				
				case 568:  result = (Globals.FALSE);
					break;
				
				
				// HScrollBarClassName counterpart of 569: a bare FieldsDecl with no TempBlock and
				// no assignments.
				case 565:  result = (env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(append, env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.HScrollBarClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.HScrollBarClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentParam).apply(noParams, none, globals).cross(cons, nil)), none, globals).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil))), none, globals));
					break;
				
				
				// HScrollBarClassName counterpart of 570: the helper receives only Modif, the
				// class name and NameRef.
				case 566:  result = (env.lookupVariable(SymbolAtoms.AwtScrollbarLikeClassField).apply(env.lookupVariable(SymbolAtoms.Modif).cross(cons, ((Sexp)LiteralAtoms.HScrollBarClassName).cross(cons, env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil))), none, globals));
					break;
				
				
				case 563:  result = (Globals.TRUE);
					break;
				
				
				case 564:  result = (Globals.FALSE);
					break;
				
				
				// Identical to 569, a bare FieldsDecl for a VScrollBarClassName field.
				case 561:  result = (env.lookupVariable(SymbolAtoms.FieldsDecl).apply(env.lookupVariable(SymbolAtoms.Modif).cross(append, env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.VScrollBarClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.FieldDecl).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.PercentNew).apply(env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(((Sexp)LiteralAtoms.VScrollBarClassName).cross(cons, nil), none, globals).cross(cons, env.lookupVariable(SymbolAtoms.PercentParam).apply(noParams, none, globals).cross(cons, nil)), none, globals).cross(cons, nil), none, globals).cross(cons, nil)), none, globals).cross(cons, nil))), none, globals));
					break;
				
				
				// Identical to 570, the three-item AwtScrollbarLikeClassField call.
				case 562:  result = (env.lookupVariable(SymbolAtoms.AwtScrollbarLikeClassField).apply(env.lookupVariable(SymbolAtoms.Modif).cross(cons, ((Sexp)LiteralAtoms.VScrollBarClassName).cross(cons, env.lookupVariable(SymbolAtoms.NameRef).cross(cons, nil))), none, globals));
					break;
				
				
				case 559:  result = (Globals.TRUE);
					break;
				
				
				case 560:  result = (Globals.FALSE);
					break;
				
				
				case 557:  result = (Globals.TRUE);
					break;
				
				
				// Delegates to RunQuery with the same env and globals and returns its result
				// unchanged, whatever Flowable that is.
				case 558:  result = (RunQuery(env, globals));
					break;
				
				
				case 555:  result = (Globals.TRUE);
					break;
				
				
				// Identical to 582: NameRef paired with ArraySymbol over TypeSymbol and Dim,
				// passed to StAddNewVar.
				case 556:  result = (env.lookupVariable(SymbolAtoms.StAddNewVar).apply(env.lookupVariable(SymbolAtoms.NameRef).cross(cons, env.lookupVariable(SymbolAtoms.ArraySymbol).apply(env.lookupVariable(SymbolAtoms.TypeSymbol).cross(cons, env.lookupVariable(SymbolAtoms.Dim).cross(cons, nil)), none, globals).cross(cons, nil)), none, globals));
					break;
				
				
				case 553:  result = (Globals.TRUE);
					break;
				
				
				case 554:  result = (Globals.FALSE);
					break;
				
				
			}
			// Returns null for any label with no case, because result starts as null and there is
			// no default branch to set it.
			return result;
		}
	}
}
