/*
 * Evaluates a property-get query held by a closure atom and, when its head fits the property-get
 * pattern, turns it into a generated method declaration applied against the current class.
 * ExecuteQuery2 reads the head of the value bound to PropertyGetSymbol and tries MatchGetProperty,
 * then MatchAnything, each starting from an empty frame. Whichever matcher succeeds first has its
 * first binding frame adjoined to the environment. The property-get branch assembles a nested
 * s-expression tree from symbols looked up in that extended environment, the fallback branch hands
 * control to Evaluate2, and with no match the result is Globals.FALSE.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	
	public partial class QueryClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns one of three outcomes. The matchers are checked in a fixed order, so the
		/// property-get rewrite takes priority over the general fallback whenever both would accept
		/// the same head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is matched. Both matchers start from PairFrame.nil,
			// so any bindings come solely from the pattern match itself.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.PropertyGetSymbol).getHead();
			// Holds the stream of binding frames from the latest match attempt. It is reassigned
			// inside each condition so the chosen branch can read the frame that matched.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			// A match counts as successful whenever the returned stream is not the shared
			// KStream.theEmptyStream instance, compared by reference rather than by content.
			if (!object.ReferenceEquals((match = MatchGetProperty(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the first frame of the match stream is adjoined, so any later alternative
				// bindings are ignored. Every lookup below reads this extended environment, so
				// bindings made by the match are visible to them.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				// Builds a one-element list holding a method node and applies to it what
				// MUtils.theexecuting returns for a SetClassExtraDeclarations compound and the
				// current class. Lists chain each node onto the next through Compound.consFunc,
				// ending in Compound.nil. The method's children, in order, are: the string-append
				// of ResetName then the current property name (for a property Foo, ResetName's
				// text followed by Foo), void, empty args, and a sequence holding one assignment.
				// Public, virtual and embedded comments around an empty segment follow. The
				// assignment targets FieldName's id, valued by a left-nested dot chain of
				// SystemName, DrawingName, SystemColorsName and WindowName.
				return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Evaluator.UserControlRules.SymbolAtoms.SetClassExtraDeclarationsSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.CurrentClassSymbol)).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.MethodMarkerSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex.AnalysisConstants.ResetName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.CurrentPropertyNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.VoidMarkerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.ArgsSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.SeqSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.AssignPercentSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.IdMarkerSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.FieldNameSymbol).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.DotMarkerSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.IdMarkerSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex.AnalysisConstants.SystemName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex.AnalysisConstants.DrawingName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex.AnalysisConstants.SystemColorsName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex.AnalysisConstants.WindowName).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.PublicMarkerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.VirtualSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.EmbeddedCommentsMarkerSymbol).apply(env.lookupVariable(Zenletia.Evaluator.UserControlRules.SymbolAtoms.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else if (!object.ReferenceEquals((match = MatchAnything(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Reached only when MatchGetProperty fails. The first frame from MatchAnything is
				// adjoined so that Evaluate2 sees its bindings.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				// Evaluate2's result is returned unchanged, so this branch builds no declaration
				// itself.
				return Evaluate2(env, globals);
			}
			else
			{
				// Neither matcher accepted the head, so the query reports failure with the global
				// false value.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
	}
}
