/*
 * Rewrites the head of the value bound to SymbolCatalog.Result by trying four expanders in a fixed
 * order, with BindResult as a last fallback. Each expander receives that value with an empty
 * PairFrame and returns a stream of frames. The first non-empty stream wins, and only its head
 * frame is used. That frame is adjoined to the environment so that the later lookups of Label,
 * Slot3, EmbComments and the rest resolve against it. Each rewrite branch builds a TempBlock call
 * whose first element is a labelled loop form (for, while or do) and whose other three elements
 * are shared across branches.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
    using Zenletia.Kablok.Runtime.parser.sexpressions; // Sexp
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; // ClosureAtom
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; // Compound
    using Zenletia.Kablok.Runtime.evaluator; // Globals
    using Zenletia.Kablok.Runtime.evaluator.environments; // Environment, Frame, PairFrame
    using Zenletia.Kablok.Runtime.evaluator.streams; // Flowable, KStream


    public partial class ConjunctionClosure:ClosureAtom
    {
		/// <summary>
		/// Returns one of three things: the rebuilt form from the first expander that yields
		/// frames, the value bound to X when only BindResult yields frames, or Globals.FALSE when
		/// nothing yields frames.
		/// </summary>
		public Flowable Evaluate2(Environment env,Globals globals)
        {
            // Only the head of the Result value is examined, and every expander and BindResult
            // receives this same sexp.
            Sexp psexp=env.lookupVariable(SymbolCatalog.Result).getHead();
            Flowable frames;
            // Empty starting frame passed to all four expanders; BindResult is given PairFrame.nil
            // directly, which is the same value.
            Frame f=PairFrame.nil;
            
                // This expander is tried first, so a form it accepts never reaches the Clauses,
                // Body or Tail branches. Reordering this chain changes which loop keyword is
                // emitted.
                if( (frames=ExpandCheckedTerminal(psexp, f, env, globals)) != KStream.theEmptyStream )
{
							// Only the first frame of the stream is kept and any further frames
							// are ignored. Reassigning env matters because every lookup below must
							// go through the environment returned by adjoin.
							env=env.adjoin((Frame) frames.getHead());
							// TempBlock gets four elements: a LabelStatement over L1, L2 and a
							// ForKeyword form, then a PrintWarning call, a LabelKeyword call and
							// BlankLine applied to OneAtom. The ForKeyword form is Components,
							// then a SeqKeyword form of Slot3 plus a label built from Label and
							// EmbeddedComments, then EmbComments. Unlike the other branches,
							// EmbeddedComments sits inside that inner label rather than after the
							// loop form. Every apply call here passes null as its second argument.
							return env.lookupVariable(SymbolCatalog.TempBlock).apply(
	env.lookupVariable(SymbolCatalog.LabelStatement).apply(
		env.lookupVariable(SymbolCatalog.L1).cross(Compound.appendFunc,
		env.lookupVariable(SymbolCatalog.L2).cross(Compound.appendFunc,
		env.lookupVariable(SymbolCatalog.ForKeyword).apply(
			env.lookupVariable(SymbolCatalog.Components).cross(Compound.appendFunc,
			env.lookupVariable(SymbolCatalog.SeqKeyword).apply(
				env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc,
				env.lookupVariable(SymbolCatalog.LabelKeyword).apply(
					env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,
					env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)),
					null,globals).cross(Compound.consFunc,Compound.nil)),
				null,globals).cross(Compound.consFunc,
			env.lookupVariable(SymbolCatalog.EmbComments).cross(Compound.appendFunc,Compound.nil))),
			null,globals).cross(Compound.consFunc,Compound.nil))),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.PrintWarning).apply(
		env.lookupVariable(SymbolCatalog.LogNewCodeGenerated).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.IdsLabelToken).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.StringAppend).apply(
			env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,((Sexp) ReservedAtoms.BreakVarAtom).cross(Compound.consFunc,Compound.nil)),
			null,globals).cross(Compound.consFunc,Compound.nil))),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.LabelKeyword).apply(
		env.lookupVariable(SymbolCatalog.StringAppend).apply(
			env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,((Sexp) ReservedAtoms.BreakVarAtom).cross(Compound.consFunc,Compound.nil)),
			null,globals).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.BlankLine).apply(((Sexp) ReservedAtoms.OneAtom).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)))),
	null,globals);
}
            
            else if( (frames=ExpandCheckedClauses(psexp, f, env, globals)) != KStream.theEmptyStream )
{
							// Reached only when ExpandCheckedTerminal yields no frames; the frame
							// is adjoined the same way.
							env=env.adjoin((Frame) frames.getHead());
							// Same outer shape as the first branch, but it uses WhileKeyword. The
							// SeqKeyword form holds Slot3, a label of Label alone, BlankLine of
							// OneAtom, Inits and Slot4. EmbeddedComments follows the while form
							// inside LabelStatement instead of going into the inner label.
							return env.lookupVariable(SymbolCatalog.TempBlock).apply(
	env.lookupVariable(SymbolCatalog.LabelStatement).apply(
		env.lookupVariable(SymbolCatalog.L1).cross(Compound.appendFunc,
		env.lookupVariable(SymbolCatalog.L2).cross(Compound.appendFunc,
		env.lookupVariable(SymbolCatalog.WhileKeyword).apply(
			env.lookupVariable(SymbolCatalog.Components).cross(Compound.appendFunc,
			env.lookupVariable(SymbolCatalog.SeqKeyword).apply(
				env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc,
				env.lookupVariable(SymbolCatalog.LabelKeyword).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
				env.lookupVariable(SymbolCatalog.BlankLine).apply(((Sexp) ReservedAtoms.OneAtom).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,
				env.lookupVariable(SymbolCatalog.Inits).cross(Compound.appendFunc,
				env.lookupVariable(SymbolCatalog.Slot4).cross(Compound.appendFunc,Compound.nil))))),
				null,globals).cross(Compound.consFunc,
			env.lookupVariable(SymbolCatalog.EmbComments).cross(Compound.appendFunc,Compound.nil))),
			null,globals).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)))),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.PrintWarning).apply(
		env.lookupVariable(SymbolCatalog.LogNewCodeGenerated).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.IdsLabelToken).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.StringAppend).apply(
			env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,((Sexp) ReservedAtoms.BreakVarAtom).cross(Compound.consFunc,Compound.nil)),
			null,globals).cross(Compound.consFunc,Compound.nil))),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.LabelKeyword).apply(
		env.lookupVariable(SymbolCatalog.StringAppend).apply(
			env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,((Sexp) ReservedAtoms.BreakVarAtom).cross(Compound.consFunc,Compound.nil)),
			null,globals).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.BlankLine).apply(((Sexp) ReservedAtoms.OneAtom).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)))),
	null,globals);
}
            
            else if( (frames=ExpandCheckedBody(psexp, f, env, globals)) != KStream.theEmptyStream )
{
							// Reached only when both Terminal and Clauses yield no frames.
							env=env.adjoin((Frame) frames.getHead());
							// Identical to the Clauses branch except that the SeqKeyword form
							// holds only Slot3 and the label of Label. No blank line, Inits or
							// Slot4 are added, so this branch consumes fewer bindings from the
							// adjoined frame.
							return env.lookupVariable(SymbolCatalog.TempBlock).apply(
	env.lookupVariable(SymbolCatalog.LabelStatement).apply(
		env.lookupVariable(SymbolCatalog.L1).cross(Compound.appendFunc,
		env.lookupVariable(SymbolCatalog.L2).cross(Compound.appendFunc,
		env.lookupVariable(SymbolCatalog.WhileKeyword).apply(
			env.lookupVariable(SymbolCatalog.Components).cross(Compound.appendFunc,
			env.lookupVariable(SymbolCatalog.SeqKeyword).apply(
				env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc,
				env.lookupVariable(SymbolCatalog.LabelKeyword).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),
				null,globals).cross(Compound.consFunc,
			env.lookupVariable(SymbolCatalog.EmbComments).cross(Compound.appendFunc,Compound.nil))),
			null,globals).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)))),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.PrintWarning).apply(
		env.lookupVariable(SymbolCatalog.LogNewCodeGenerated).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.IdsLabelToken).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.StringAppend).apply(
			env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,((Sexp) ReservedAtoms.BreakVarAtom).cross(Compound.consFunc,Compound.nil)),
			null,globals).cross(Compound.consFunc,Compound.nil))),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.LabelKeyword).apply(
		env.lookupVariable(SymbolCatalog.StringAppend).apply(
			env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,((Sexp) ReservedAtoms.BreakVarAtom).cross(Compound.consFunc,Compound.nil)),
			null,globals).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.BlankLine).apply(((Sexp) ReservedAtoms.OneAtom).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)))),
	null,globals);
}
            
            
            else if( (frames=ExpandCheckedTail(psexp, f, env, globals)) != KStream.theEmptyStream )
{
			// Reached only when all three earlier expanders yield no frames.
			env=env.adjoin((Frame) frames.getHead());
			// Builds a DoKeyword form instead. Its elements are the SeqKeyword form of Slot3 plus
			// the Label label, then Expression, then EmbComments, and Components is not used. The
			// three trailing TempBlock elements match the other branches. StringAppend of Label
			// and BreakVarAtom is computed twice, once for the PrintWarning argument list and once
			// for the trailing LabelKeyword, so changing one copy leaves the other unchanged.
			return env.lookupVariable(SymbolCatalog.TempBlock).apply(
	env.lookupVariable(SymbolCatalog.LabelStatement).apply(
		env.lookupVariable(SymbolCatalog.L1).cross(Compound.appendFunc,
		env.lookupVariable(SymbolCatalog.L2).cross(Compound.appendFunc,
		env.lookupVariable(SymbolCatalog.DoKeyword).apply(
			env.lookupVariable(SymbolCatalog.SeqKeyword).apply(
				env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc,
				env.lookupVariable(SymbolCatalog.LabelKeyword).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),
				null,globals).cross(Compound.consFunc,
			env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc,
			env.lookupVariable(SymbolCatalog.EmbComments).cross(Compound.appendFunc,Compound.nil))),
			null,globals).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)))),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.PrintWarning).apply(
		env.lookupVariable(SymbolCatalog.LogNewCodeGenerated).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.IdsLabelToken).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.StringAppend).apply(
			env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,((Sexp) ReservedAtoms.BreakVarAtom).cross(Compound.consFunc,Compound.nil)),
			null,globals).cross(Compound.consFunc,Compound.nil))),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.LabelKeyword).apply(
		env.lookupVariable(SymbolCatalog.StringAppend).apply(
			env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,((Sexp) ReservedAtoms.BreakVarAtom).cross(Compound.consFunc,Compound.nil)),
			null,globals).cross(Compound.consFunc,
		env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)),
		null,globals).cross(Compound.consFunc,
	env.lookupVariable(SymbolCatalog.BlankLine).apply(((Sexp) ReservedAtoms.OneAtom).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)))),
	null,globals);
}
            
            else if( (frames=BindResult(psexp, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
{
							// Fallback when no expander applies; unlike the expanders it is given
							// PairFrame.nil directly, and its first frame is adjoined the same
							// way.
							env=env.adjoin((Frame) frames.getHead());
							// Returns the value bound to X as it is, without building a new form
							// around it.
							return env.lookupVariable(SymbolCatalog.X);
}
            else return Globals.FALSE;
        }
    }
}
