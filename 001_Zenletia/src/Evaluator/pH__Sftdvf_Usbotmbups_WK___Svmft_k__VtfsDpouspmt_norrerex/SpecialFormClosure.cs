/*
 * Implements a closure whose behaviour is picked by an integer id. apply matches the argument list
 * against one of four fixed shapes. On a match, it runs a fixed body in the inherited environment,
 * extended with the frame that the match produced. Each Bind method returns either a Frame,
 * possibly empty, or KStream.theEmptyStream to signal a failed match, and apply uses that sentinel
 * to choose between the body and its fallback. The bodies either read back the value bound under
 * MappedAttributesSymbol or build a nested call through the values bound to SegmentSymbol,
 * AttributeMarkerSymbol and IdMarkerSymbol.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	public class SpecialFormClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region "start source lines: 9-21"
		/// <summary>
		/// Matches a list of exactly two elements: the first is bound to MappedAttributesSymbol in
		/// a fresh frame, and the second is never inspected. For example, (a b) yields a frame
		/// holding MappedAttributesSymbol bound to a, while (a) or (a b c) yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MappedAttributesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return bindings;
			} else
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		#endregion
		#region "start source lines: 22-24"
		/// <summary>
		/// apply calls this only after adjoining the frame from BindSingleArgument, so the lookup
		/// finds the first argument bound there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.MappedAttributesSymbol);
		}
		#endregion
		#region "start source lines: 26-40"
		/// <summary>
		/// Same two-element match as BindSingleArgument, but the second element must also be a
		/// SegmentAtom whose isEmpty() is true. For example, a followed by an empty segment binds
		/// a, while (a b) with b a plain atom yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentThenEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MappedAttributesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// Rejects the match if the second element is not a SegmentAtom, or is one that is
				// not empty; the cast only runs once the type test has passed.
				if ((!(exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) || !((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).isEmpty()))
			         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else {
					exp = exp.cdr;
					return bindings;
				}
			} else
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		#endregion
		#region "start source lines: 41-43"
		/// <summary>
		/// Same lookup as LookupArgument; it reads the first element bound by
		/// BindArgumentThenEmptySegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupRestArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.MappedAttributesSymbol);
		}
		#endregion
		#region "start source lines: 45-49"
		/// <summary>
		/// Although it binds nothing, it accepts only a one-element list: the list must be non-nil
		/// and its tail nil. An empty list, or one of two or more elements, yields theEmptyStream.
		/// On success the empty PairFrame.nil is returned, so the body runs with no new names.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return bindings;
			else
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		#endregion
		#region "start source lines: 50-51"
		/// <summary>
		/// Builds the result from the inside out. The value bound to IdMarkerSymbol is applied to a
		/// list made from TrueKeyword and Compound.nil. That result, joined with BrowsableName via
		/// cross, is the argument for the value bound to AttributeMarkerSymbol, and that result is
		/// wrapped and passed to the value bound to SegmentSymbol. Every apply gets null as its
		/// expression and the caller's globals, and no element of the matched arguments is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsArgumentsIntoList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AnalysisConstants.BrowsableName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AnalysisConstants.TrueKeyword).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		#endregion
		#region "start source lines: 52-58"
		/// <summary>
		/// Accepts a two-element list whose first element is an empty SegmentAtom. The second
		/// element is not inspected and nothing is bound, so success returns the empty
		/// PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptySegmentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				if ((!(exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) || !((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).isEmpty()))
			         return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else {
					exp = exp.cdr;
					exp = exp.cdr;
					return bindings;
				}
			} else
         	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		#endregion
		#region "start source lines: 59-60"
		/// <summary>
		/// Builds the same nested call as ConsArgumentsIntoList, so ids 0 and 1 produce the same
		/// kind of result and differ only in the argument shape they accept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConsArgumentsIntoSegmentList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.AttributeMarkerSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AnalysisConstants.BrowsableName).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.IdMarkerSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AnalysisConstants.TrueKeyword).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		#endregion
		/// <summary>
		/// Selects the case in apply. Ids 0 to 3 are handled; any other value leaves frame null, so
		/// apply skips the fallback and returns null.
		/// </summary>
		int closureid = 0;
		/// <summary>
		/// Only env reaches the base constructor; globals is not kept, and apply uses the globals
		/// passed to each call instead.
		/// </summary>
		public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is matched against the shape chosen by closureid; exp matters only in the fallback
		/// after a failed match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			// On a match, each case adjoins the head of the returned frame onto the inherited env,
			// so the body's lookups see the new bindings over the closure's environment.
			switch (closureid) {
				case 3: {
					frame = BindSingleArgument(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						ans = LookupArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					break;
				}
				
				case 2: {
					frame = BindArgumentThenEmptySegment(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						ans = LookupRestArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					break;
				}
				
				case 1: {
					frame = BindNoArguments(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						ans = ConsArgumentsIntoList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					break;
				}
				
				case 0: {
					frame = BindEmptySegmentPair(args, env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						ans = ConsArgumentsIntoSegmentList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					break;
				}
				
			}
			// A failed match falls back on exp. CallXOperatorSymbol, compared by reference, gives
			// theEmptyStream, and any other SymbolAtom is returned as is. Anything else throws
			// UnknownErrorException carrying exp's text, or a fixed message when exp is null.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SymbolAtoms.CallXOperatorSymbol)
					ans = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					ans = exp;
				else
		         	throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			
			return ans;
		}
	}
}
