/*
 * Implements a closure whose apply runs one of four bodies, chosen by a numeric id, that read and
 * rewrite per-class state kept in environment variables. Id 0 (StepState) copies the current
 * class, section, flags, declaration lists and block lists into their Old counterparts, resets
 * them and pushes the new name onto two inner-class stacks. Id 1 (InitializeState) copies the Old
 * values back and pops those stacks, so ids 0 and 1 form an enter/leave pair around one nested
 * class. Id 2 appends a single argument to HeaderComments and id 3 returns it. A call with the
 * wrong arguments ends in a shared fallback at the end of apply.
 */
using System;
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	/// <summary>
	/// Each instance is fixed to one body by the id given at construction. The environment passed
	/// to the base constructor is the one apply extends with an empty or one-binding frame before
	/// running that body.
	/// </summary>
	public class ClauseClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Callback for the ifinternalfunction built in StepState, which is given labels 136 and
		/// 135 and calls back here with one of them. Label 136 keeps the plain Name as the new
		/// class name. Label 135 joins the enclosing name, keyword m7694 and Name. Any other label
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = null;
			switch(label)
			{
				 case 135: 
					// The argument list is built right to left with consFunc, so StringAppend
					// receives three items in order: CurrentClassName, the keyword, then Name. For
					// example, with an enclosing name Outer and Name Inner it gets Outer, m7694,
					// Inner.
					result_Renamed = env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.@m7694).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(SymbolCatalog.NameSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					
					break;
				
				 case 136: 
					result_Renamed = env.lookupVariable(SymbolCatalog.NameSymbol);
					
					break;
				}
			return result_Renamed;
		}
		
		/// <summary>
		/// Selects the body apply runs: 0 StepState, 1 InitializeState, 2 AppendResults, 3
		/// GetResult. Any other value matches no case in apply.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// Only the id is kept here. The environment goes to the base class, and apply uses it
		/// later.
		/// </summary>
		public ClauseClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Body for id 3. It takes no arguments and returns the current HeaderComments value
		/// without changing it.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.HeaderCommentsSymbol);
		}
		
		/// <summary>
		/// Matches a list of exactly one element. On a match it returns a frame that binds Comments
		/// to that element. Otherwise it returns the empty stream, which apply treats as a failed
		/// match. For example, (x) binds Comments to x, while () and (x y) both fail.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings_Renamed_Const = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The nil test comes first, so exp.cdr is only read on a non-empty list.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				{
					// The element is bound as is, with no evaluation. The frame starts from
					// PairFrame.nil, so it holds this single binding.
					bindings_Renamed_Const = bindings_Renamed_Const.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CommentsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
					return bindings_Renamed_Const;
				}
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body for id 2, run with Comments bound by BindSingleArgument. It joins the current
		/// HeaderComments and the new Comments through appendFunc, passes the result to Segment,
		/// and stores the outcome back in HeaderComments. The stream returned by that assignment is
		/// the result of the call.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.HeaderCommentsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.HeaderCommentsSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), env.lookupVariable(SymbolCatalog.CommentsSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
		}
		
		/// <summary>
		/// Body for id 1, the reverse of StepState. Each value StepState copied into an Old slot is
		/// copied back, the flags it cleared are reset to FALSE, and the entries it pushed onto
		/// both inner-class stacks are removed. Every step except the last is forced with
		/// forceAllSolutions before the next statement runs, so the assignments happen in this
		/// order.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolCatalog.PropertyDeclarationsSymbol, env.lookupVariable(SymbolCatalog.OldPropertyDeclarationsSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.EventDeclarationsSymbol, env.lookupVariable(SymbolCatalog.OldEventDeclarationsSymbol)).forceAllSolutions();
			// These two flags are not restored from Old slots. They are set back to FALSE, the
			// same value StepState gives them.
			env.setVariable(SymbolCatalog.InitBlockInConstructorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			env.setVariable(SymbolCatalog.EnclosureInConstructorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideFunctionSymbol, env.lookupVariable(SymbolCatalog.OldInsideFunctionSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideInterfaceSymbol, env.lookupVariable(SymbolCatalog.OldInsideInterfaceSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InstanceBlocksSymbol, env.lookupVariable(SymbolCatalog.OldInstanceBlocksSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.StaticBlocksSymbol, env.lookupVariable(SymbolCatalog.OldStaticBlocksSymbol)).forceAllSolutions();
			// EndCurrentClass runs before CurrentClassName is restored on the next line, so while
			// it runs the current name is still the nested one. Moving this call below the restore
			// would change which name is current when it runs.
			env.lookupVariable(SymbolCatalog.EndCurrentClassSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentClassNameSymbol, env.lookupVariable(SymbolCatalog.OldClassNameSymbol)).forceAllSolutions();
			// SegmentRest is applied to the stack, which drops the entry StepState put there with
			// Segment. The same is done for the complete stack on the next line.
			env.setVariable(SymbolCatalog.InnerClassStackSymbol, env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InnerClassStackCompleteSymbol, env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackCompleteSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentClassSymbol, env.lookupVariable(SymbolCatalog.OldClassSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentClassRefSymbol, env.lookupVariable(SymbolCatalog.OldClassRefSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentSectionSymbol, env.lookupVariable(SymbolCatalog.OldSectionSymbol)).forceAllSolutions();
			// The final assignment is returned without being forced, so whatever consumes apply's
			// result decides when it runs.
			return env.setVariable(SymbolCatalog.MigratedClassNameSymbol, env.lookupVariable(SymbolCatalog.OldMigratedClassNameSymbol));
		}
		
		/// <summary>
		/// Body for id 0, run when a new class is entered, with Name, Self and TypeName already
		/// visible in the environment. Each value is copied to its Old slot before it is
		/// overwritten. Reversing any copy-then-set pair would make the Old slot receive the new
		/// value, and InitializeState would then restore the wrong state.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StepState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(SymbolCatalog.OldClassSymbol, env.lookupVariable(SymbolCatalog.CurrentClassSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldClassRefSymbol, env.lookupVariable(SymbolCatalog.CurrentClassRefSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldSectionSymbol, env.lookupVariable(SymbolCatalog.CurrentSectionSymbol)).forceAllSolutions();
			// AddHandlersInfo is reset to whatever Segment returns for no arguments, and nothing
			// saves its earlier value.
			env.setVariable(SymbolCatalog.AddHandlersInfoSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InitBlockInConstructorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			env.setVariable(SymbolCatalog.CurrentClassSymbol, env.lookupVariable(SymbolCatalog.SelfSymbol)).forceAllSolutions();
			// The class reference is DollarId applied to the one-element list holding Name.
			env.setVariable(SymbolCatalog.CurrentClassRefSymbol, env.lookupVariable(SymbolCatalog.DollarIdSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.EnclosureInConstructorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			// Each flag is saved before it is cleared, so InitializeState can restore the outer
			// value.
			env.setVariable(SymbolCatalog.OldInsideFunctionSymbol, env.lookupVariable(SymbolCatalog.InsideFunctionSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideFunctionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldInsideInterfaceSymbol, env.lookupVariable(SymbolCatalog.InsideInterfaceSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InsideInterfaceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
			// The outer class name is saved here because the next line replaces CurrentClassName
			// with a value derived from it.
			env.setVariable(SymbolCatalog.OldClassNameSymbol, env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol)).forceAllSolutions();
			// Equal compares the outer name with keyword m7696, and the resulting stream is
			// flatmapped through ifinternalfunction into ifmethod. One result leaves the plain
			// Name; the other prefixes it with the outer name and keyword m7694.
			env.setVariable(SymbolCatalog.CurrentClassNameSymbol, env.lookupVariable(SymbolCatalog.EqualSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.@m7696).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(136, 135, this, env, globals))))).forceAllSolutions();
			// CurrentClassNameLog receives the name just computed, so it must come after the line
			// above.
			env.setVariable(SymbolCatalog.CurrentClassNameLogSymbol, env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol)).forceAllSolutions();
			// Name is consed in front and the existing stack is joined with appendFunc, then
			// passed to Segment. InitializeState removes this entry with SegmentRest.
			env.setVariable(SymbolCatalog.InnerClassStackSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Same push as the line above, but with the full computed class name instead of the
			// plain Name.
			env.setVariable(SymbolCatalog.InnerClassStackCompleteSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(SymbolCatalog.InnerClassStackCompleteSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldPropertyDeclarationsSymbol, env.lookupVariable(SymbolCatalog.PropertyDeclarationsSymbol)).forceAllSolutions();
			// Once the old lists are saved, the declaration lists start again from Segment with no
			// arguments. Events are handled the same way on the following two lines.
			env.setVariable(SymbolCatalog.PropertyDeclarationsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldEventDeclarationsSymbol, env.lookupVariable(SymbolCatalog.EventDeclarationsSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.EventDeclarationsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Every new class starts in the section named by keyword m7702. InitializeState brings
			// back the saved section.
			env.setVariable(SymbolCatalog.CurrentSectionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Keywords.@m7702)).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldStaticBlocksSymbol, env.lookupVariable(SymbolCatalog.StaticBlocksSymbol)).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldInstanceBlocksSymbol, env.lookupVariable(SymbolCatalog.InstanceBlocksSymbol)).forceAllSolutions();
			// Both block lists are saved on the two lines above before being reset here, so the
			// outer class's blocks survive.
			env.setVariable(SymbolCatalog.StaticBlocksSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.InstanceBlocksSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Builds a call to SetContextClassification bound to the current class reference and
			// applies it to TypeName. It reads CurrentClassRef, so it must come after that
			// reference is set.
			Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SymbolCatalog.SetContextClassificationSymbol), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), env.lookupVariable(SymbolCatalog.CurrentClassRefSymbol)).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			env.setVariable(SymbolCatalog.OldMigratedClassNameSymbol, env.lookupVariable(SymbolCatalog.MigratedClassNameSymbol)).forceAllSolutions();
			// MigratedClassName starts as nil for the new class, after its outer value is saved.
			env.setVariable(SymbolCatalog.MigratedClassNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// The result of SetCurrentClass with the final class name is returned unforced, as the
			// body's result.
			return env.lookupVariable(SymbolCatalog.SetCurrentClassSymbol).apply(env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Runs the body chosen by closureid. applytest holds the match outcome: PairFrame.nil or a
		/// binding frame on success, the empty stream on failure, and null if no case ran. For an
		/// id outside 0–3 both variables stay null, so null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable applytest_Renamed_Const = null;
			switch (closureid)
			{
				// A body that takes no arguments runs only when args is nil. Any argument at all
				// marks the call as failed.
				case 3:  {
						if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							
							applytest_Renamed_Const = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							// The empty frame's head is adjoined so the body runs in a fresh scope
							// above the captured environment.
							result = GetResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) applytest_Renamed_Const).getHead()))), globals);
						}
						else
							applytest_Renamed_Const = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						break;
					}
				
				case 2:  {
						// The match and the binding happen in one step. The frame
						// BindSingleArgument returns supplies the head that is adjoined.
						applytest_Renamed_Const = BindSingleArgument(args, env, globals);
						// AppendResults runs only on a match. On a failure, result stays null
						// until the fallback below sets it.
						if (applytest_Renamed_Const != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
							result = AppendResults(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) (applytest_Renamed_Const.getHead()))), globals);
						break;
					}
				
				case 1:  {
						if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							
							applytest_Renamed_Const = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							// Same pattern as id 3, running the restore body in a fresh empty
							// scope.
							result = InitializeState(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) applytest_Renamed_Const).getHead()))), globals);
						}
						else
							applytest_Renamed_Const = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						break;
					}
				
				case 0:  {
						if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
						{
							
							applytest_Renamed_Const = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							// Same pattern, running the class-entry body.
							result = StepState(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) applytest_Renamed_Const).getHead()))), globals);
						}
						else
							applytest_Renamed_Const = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						break;
					}
				
				default: 
					
					break;
				
			}
			
			// This fallback handles every failed match. It is skipped on success and for unknown
			// ids, where applytest is a frame or null.
			if (applytest_Renamed_Const == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The exp argument decides the outcome. CallXOperatorSymbol gives an empty stream,
				// any other symbol is returned as the result, and anything else throws
				// UnknownErrorException with exp's text, or "Out of the language" when exp is
				// null.
				if (exp == SymbolCatalog.CallXOperatorSymbol)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null)?(System.String) ("Out of the language"):exp.ToString());
			}
			// This is the chosen body's stream, the fallback value, or null.
			return result;
		}
	}
}
