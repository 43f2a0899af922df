/*
 * Matches argument lists made of segment atoms and functor expressions, and either rebuilds a
 * segment from what it bound or runs a fixed series of procedures from the environment; the id
 * given to the constructor picks one of four behaviours. Every Match and Bind method returns the
 * empty stream on failure or a frame on success. Multi-step patterns chain through flatmap with a
 * GenericInternalFunction whose number routes back into call. Segment scans pair the first
 * successful split with a GenericPromise so longer splits are tried later. Bindings made while
 * matching the first argument, such as the ByVal segment, Name and Type, are read back when the
 * second argument is matched, and apply adjoins the resulting frame to the closure's env to build
 * the result.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	/// <summary>
	/// Each instance acts as one of four closures chosen by closureid. The public matcher methods
	/// form one call chain per closure, and call resumes those chains from the stream continuations
	/// they create.
	/// </summary>
	public class PatternClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry matcher for closure 3. It starts from an empty frame and matches the first
		/// argument as a segment that contains the target element. For each frame that produces,
		/// continuation 15 matches the remaining arguments against those bindings. An empty
		/// argument list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts with no bindings; every later bind extends this frame or one derived
			// from it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Only a SegmentAtom first argument can produce frames here, and there may be
				// several, one per split of its element list.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = MatchSegmentAtomElement(exp.car, cframe, env, globals);
				PatternClosure that_Renamed = this;
				int id_Renamed = 15;
				// call receives each produced frame as arg, so state[0] is the argument list still
				// to match and state[1], state[2] are passed through unchanged.
				object[] state_Renamed = new object[]{exp.cdr, env, globals};
				return result_Renamed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(that_Renamed, id_Renamed, state_Renamed));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one remaining argument. None, or two or more, gives the empty stream.
		/// That single argument is then checked against the bindings taken from the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElementList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchSingleSexpElement(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an expression for which wfeFunctorCheckExpression with
		/// PercentVariableSymbol returns non-null. The result is cast to Compound and its cdr, the
		/// form's arguments, is passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSexpElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVariableSymbol)) != null)
				return MatchRemainingElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// A plain pass-through that keeps the chain shape shared with the other closures.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBoundSegmentElements(exp, cframe, env, globals);
		}
		/// <summary>
		/// Checks that the argument list starts with the same elements, by equalp, as the segment
		/// bound to ByValSymbol during the first argument's match, then passes on what follows.
		/// Example: with ByVal covering (p q) and arguments (p q X Y), p and q match and (X Y) goes
		/// to MatchSegmentTailSequence. Arguments (p r X Y), or (p) alone, give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iend;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound istart;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue;
			// Precondition: the frame must already bind ByValSymbol. Only MatchSegmentCollection
			// adds that binding, during the first argument's match.
			boundValue = cframe.getBinding(SymbolCatalog.ByValSymbol).firstValue();
			// A ByVal value that is not a SegmentAtom is treated as an evaluator error and throws,
			// rather than being reported as a failed match.
			if (boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) boundValue;
				iend = segment.getEnd();
				istart = segment.getStart();
			}
			else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// istart walks the bound segment up to its end cell while exp walks the arguments in
			// step. If the arguments run out first, the prefix cannot be repeated and the match
			// fails.
			for (; istart != iend; istart = istart.cdr, exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr))
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// Elements are compared with equalp, so a structurally equal copy of each
					// bound element is needed.
					if (!exp.car.equalp(istart.car))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// After the loop, exp points just past the repeated prefix.
			return MatchSegmentTailSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element after the prefix as a PercentVarSymbol form that must name the bound
		/// variable. Continuation 14 then checks the single element left against the bound type. A
		/// nil list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTailSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = MatchSexpFunctorElement(exp.car, cframe, env, globals);
				PatternClosure that_Renamed = this;
				int id_Renamed = 14;
				object[] state_Renamed = new object[]{exp.cdr, env, globals};
				return result_Renamed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(that_Renamed, id_Renamed, state_Renamed));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the frame unchanged, and binds nothing, only when exactly one element remains
		/// and it equalp the value bound to TypeSymbol. Any other case gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentVariableEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(SymbolCatalog.TypeSymbol).firstValue().equalp(exp.car))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Opens a PercentVarSymbol form in the second argument. A non-null result is cast to
		/// Compound and its arguments go to MatchSingleBoundVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpFunctorElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVarSymbol)) != null)
				return MatchSingleBoundVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly one argument, and it must equalp the Name bound from the first argument,
		/// so the second argument has to repeat the variable name found there. The frame itself is
		/// returned as the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBoundVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(SymbolCatalog.NameSymbol).firstValue().equalp(exp.car))
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom can start this pattern. Its element list from segmentValue is scanned
		/// at every split point.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtomElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchSegmentValueElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The scan position and the segment start both begin at the first element, so the first
		/// split tried has an empty prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValueElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentWithEnds(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries to match the list at each position, shortest prefix first. The skipped prefix,
		/// from iseg up to exp, is bound under S1Symbol. At the first position where
		/// MatchSequenceTail succeeds, it returns those frames combined by interleave with a
		/// promise (id 13) that restarts the scan one cell later from oldframe. Example, with
		/// elements (a B c) and only B matching: prefix () fails at a; prefix (a) matches at B,
		/// giving S1=(a) and S2=(c); the promise later tries prefix (a B) and beyond.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentWithEnds(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept so that a resumed scan starts from the frame without this call's S1 binding and
			// binds a fresh segment rather than adding a second one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The segment runs from iseg to exp. While they are the same cell, it covers no
			// elements.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ss = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding is added once, before the loop, and the loop then only moves ss's end
			// instead of adding new bindings.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1Symbol, ss));
			// After each failed try, exp moves one cell and setEnd moves ss's end with it, so ss
			// always ends where the next tail attempt starts.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), ss.setEnd(exp))
				if ((result = MatchSequenceTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result;
					PatternClosure schememethod_2_promise = this;
					int id_Renamed = 13;
					// State for resuming: the position that matched, the fixed segment start and
					// the frame before S1 was bound, plus env and globals. call case 13 restarts
					// at exp.cdr.
					object[] schememethod_2_state_Renamed = new object[]{exp, iseg, oldframe, env, globals};
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(schememethod_2_promise, id_Renamed, schememethod_2_state_Renamed));
				}
				// Reached only after every position has failed. exp is nil by then, so
				// MatchSequenceTail returns the empty stream.
				return MatchSequenceTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp as a PercentVariableSymbol form, then binds everything after
		/// it as S2Symbol through continuation 12. A nil list fails, and that is how a scan past
		/// the last element ends.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = MatchFunctorElement(exp.car, cframe, env, globals);
				PatternClosure that_Renamed = this;
				int id_Renamed = 12;
				// call case 12 gets the matched element's successors as state[0] and the element's
				// frame as arg.
				object[] state_Renamed = new object[]{exp.cdr, env, globals};
				return result_Renamed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(that_Renamed, id_Renamed, state_Renamed));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the S2 binding at the first element after the matched one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegmentOfElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2Symbol to a segment from exp to the list's end, which is every element after the
		/// matched one, possibly none. The extended frame is returned as the one-solution result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Opens the candidate element's PercentVariableSymbol form. Its arguments are then scanned
		/// for a prefix, a PercentVarSymbol form and a final type element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVariableSymbol)) != null)
				return MatchFunctorElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the inner scan with an empty prefix at the first argument of the form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentCollection(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split scan as MatchSegmentWithEnds, but over the form's own arguments. The prefix
		/// is bound under ByValSymbol, each tail is tried with MatchAlternativeSequence, and
		/// promise 11 resumes with a prefix one element longer. This ByVal binding is what
		/// MatchBoundSegmentElements later compares the second argument against.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCollection(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ss = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Each resumed scan binds ByVal on the saved frame, so a frame carries only one ByVal
			// segment from this scan.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ByValSymbol, ss));
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), ss.setEnd(exp))
				if ((result = MatchAlternativeSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result;
					PatternClosure schememethod_2_promise = this;
					int id_Renamed = 11;
					object[] schememethod_2_state_Renamed = new object[]{exp, iseg, oldframe, env, globals};
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(schememethod_2_promise, id_Renamed, schememethod_2_state_Renamed));
				}
				// Reached when every inner position fails; with exp nil this returns the empty
				// stream.
				return MatchAlternativeSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// After the prefix, the next element must be a PercentVarSymbol form whose single argument
		/// becomes Name; continuation 10 then needs exactly one element left, which becomes Type.
		/// Example, with inner arguments (k (PercentVar n) T): the empty prefix fails because k is
		/// not that form, and prefix (k) succeeds, binding ByVal=(k), Name=n and Type=T.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = MatchVariableElement(exp.car, cframe, env, globals);
				PatternClosure that_Renamed = this;
				int id_Renamed = 10;
				object[] state_Renamed = new object[]{exp.cdr, env, globals};
				return result_Renamed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(that_Renamed, id_Renamed, state_Renamed));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds TypeSymbol to the only remaining element. Zero, or two or more, elements fail, so
		/// the type must be the form's last argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariableItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Opens the PercentVarSymbol form; its argument list goes to BindVariableTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVariableElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVarSymbol)) != null)
				return BindVariableTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds NameSymbol to the form's single argument. Any other argument count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVariableTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NameSymbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds closure 3's result from the frame's bindings. It applies the Segment procedure to
		/// S1 ++ [PercentVariable(ByVal ++ [PercentVar(Name), Type])] ++ S2, where cross combines
		/// values through Compound.appendFunc or Compound.consFunc. The matched element is put back
		/// between its prefix and suffix, and nothing from the second argument is added. env must
		/// already have the match frame adjoined so that these symbols resolve.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProduceCombinedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.S1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentVariableSymbol).apply(env.lookupVariable(SymbolCatalog.ByValSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentVarSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.S2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Entry matcher for closure 2. It uses the same first-argument scan as closure 3, through
		/// the Paired methods and continuations 8, 6, 5, 4 and 3. A nil argument list gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = MatchPairedSegmentAtom(exp.car, cframe, env, globals);
				PatternClosure that_Renamed = this;
				int id_Renamed = 8;
				// call case 8 receives the rest of the arguments here and the first argument's
				// frame as arg.
				object[] state_Renamed = new object[]{exp.cdr, env, globals};
				return result_Renamed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(that_Renamed, id_Renamed, state_Renamed));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one argument must remain after the first; otherwise the match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchPairedSexpElement(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The second argument must be a PercentVariableSymbol form; its arguments go to the prefix
		/// check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedSexpElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVariableSymbol)) != null)
				return MatchPairedRemainingElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// A plain pass-through to the bound-prefix check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedRemainingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchPairedBoundSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same prefix check as MatchBoundSegmentElements. The second argument must begin with the
		/// elements of the ByVal segment from the first, by equalp, and a non-segment ByVal throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iend;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound istart;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue;
			boundValue = cframe.getBinding(SymbolCatalog.ByValSymbol).firstValue();
			if (boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) boundValue;
				iend = segment.getEnd();
				istart = segment.getStart();
			}
			else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// Both cursors advance together; fewer arguments than prefix elements fails the match.
			for (; istart != iend; istart = istart.cdr, exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr))
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if (!exp.car.equalp(istart.car))
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp now starts at the element after the shared prefix.
			return MatchPairedSegmentTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Unlike MatchSegmentTailSequence, the name and type after the prefix are bound as DifName
		/// and DifType rather than compared. So the second element only has to share the prefix,
		/// and its name and type may differ.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = MatchPairedFunctorElement(exp.car, cframe, env, globals);
				PatternClosure that_Renamed = this;
				int id_Renamed = 7;
				object[] state_Renamed = new object[]{exp.cdr, env, globals};
				return result_Renamed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(that_Renamed, id_Renamed, state_Renamed));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds DifTypeSymbol to the single remaining element. Zero, or two or more, elements
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DifTypeSymbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Opens a PercentVarSymbol form in the second argument; its arguments go to
		/// BindPairedVariableTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedFunctorElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVarSymbol)) != null)
				return BindPairedVariableTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds DifNameSymbol to the form's single argument, with no comparison to the Name from
		/// the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairedVariableTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DifNameSymbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom first argument is scanned; anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchPairedSegmentValues(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Begins the outer scan with an empty S1 prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedSegmentValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchPairedSegmentWithEnds(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Outer split scan for closure 2. Same shape as MatchSegmentWithEnds: prefix under
		/// S1Symbol, shortest first, with promise 6 resuming one cell later from oldframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedSegmentWithEnds(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ss = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1Symbol, ss));
			// exp and ss's end advance together after each failed position.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), ss.setEnd(exp))
				if ((result = MatchPairedSequenceTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result;
					PatternClosure schememethod_1_promise = this;
					int id_Renamed = 6;
					object[] schememethod_1_state_Renamed = new object[]{exp, iseg, oldframe, env, globals};
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(schememethod_1_promise, id_Renamed, schememethod_1_state_Renamed));
				}
				// Reached only after all positions fail, where exp is nil and the tail match
				// returns the empty stream.
				return MatchPairedSequenceTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp as a PercentVariableSymbol form, then binds the rest as S2
		/// through continuation 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = MatchPairedFunctorHead(exp.car, cframe, env, globals);
				PatternClosure that_Renamed = this;
				int id_Renamed = 5;
				object[] state_Renamed = new object[]{exp.cdr, env, globals};
				return result_Renamed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(that_Renamed, id_Renamed, state_Renamed));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the S2 binding at the first element after the matched one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairedWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindPairedSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2Symbol to everything after the matched element, up to nil, and returns the frame
		/// as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairedSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Opens the candidate element's PercentVariableSymbol form for the inner prefix scan.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVariableSymbol)) != null)
				return MatchPairedFunctorElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the inner scan with an empty ByVal prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedFunctorElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchPairedSegmentInterleave(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Inner split scan for closure 2. The prefix is bound under ByValSymbol and promise 4
		/// resumes with a longer one. That ByVal is later required as the second argument's prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedSegmentInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ss = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ByValSymbol, ss));
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), ss.setEnd(exp))
				if ((result = MatchPairedAlternativeSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result;
					PatternClosure schememethod_promise = this;
					int id_Renamed = 4;
					object[] schememethod_state_Renamed = new object[]{exp, iseg, oldframe, env, globals};
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(schememethod_promise, id_Renamed, schememethod_state_Renamed));
				}
				return MatchPairedAlternativeSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element after the inner prefix must be a PercentVarSymbol form binding Name;
		/// continuation 3 then needs exactly one element left, bound as Type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedAlternativeSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = MatchPairedVariableFunctor(exp.car, cframe, env, globals);
				PatternClosure that_Renamed = this;
				int id_Renamed = 3;
				object[] state_Renamed = new object[]{exp.cdr, env, globals};
				return result_Renamed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(that_Renamed, id_Renamed, state_Renamed));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds TypeSymbol to the last and only remaining element; any other count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairedSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Opens the PercentVarSymbol form; its single argument is bound as Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedVariableFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVarSymbol)) != null)
				return BindPairedVariableItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds NameSymbol; the form must have exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairedVariableItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NameSymbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Sets ConstructorParamsSymbol to the Segment of S1 ++ [PercentVariable(ByVal ++
		/// [PercentVar(Name), Type])] ++ S2 ++ [PercentVariable(ByVal ++ [PercentVar(DifName),
		/// DifType])]. This is the first argument rebuilt with a new element appended after S2 that
		/// reuses the shared ByVal prefix but takes the second argument's name and type. What
		/// setVariable returns becomes the closure's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StorePairedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.ConstructorParamsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.S1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentVariableSymbol).apply(env.lookupVariable(SymbolCatalog.ByValSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentVarSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.S2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentVariableSymbol).apply(env.lookupVariable(SymbolCatalog.ByValSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentVarSymbol).apply(env.lookupVariable(SymbolCatalog.DifNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.DifTypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
		}
		/// <summary>
		/// Entry matcher for closure 1. The first argument must be a SegmentAtom for which isEmpty
		/// is true, and exactly one more argument must follow. Anything else, including an empty
		/// argument list, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A non-segment first argument and a non-empty segment both fail here, before the
				// second argument is looked at.
				if (!(exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) || !((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).isEmpty())
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				// Skips the checked empty segment; the rest must be a single element.
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// No scan over the first argument happens in this closure, so no S1 or S2 is ever
			// bound.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchTopLevelElement(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The remaining argument must be a PercentVariableSymbol form; its arguments are scanned
		/// for the prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVariableSymbol)) != null)
				return MatchTopLevelElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with an empty ByVal prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTopLevelSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split scan over the form's arguments. The prefix is bound under ByValSymbol and each
		/// tail is tried with MatchTopLevelSequence, with promise 1 resuming one cell later from
		/// oldframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ss = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ByValSymbol, ss));
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr), ss.setEnd(exp))
				if ((result = MatchTopLevelSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result;
					PatternClosure schememethod_promise = this;
					int id_Renamed = 1;
					object[] schememethod_state_Renamed = new object[]{exp, iseg, oldframe, env, globals};
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(schememethod_promise, id_Renamed, schememethod_state_Renamed));
				}
				// Reached when every split fails; exp is nil, so the empty stream results.
				return MatchTopLevelSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element after the prefix must be a PercentVarSymbol form binding Name; continuation
		/// 0 then binds the single element left as Type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = MatchTopLevelVariableFunctor(exp.car, cframe, env, globals);
				PatternClosure that_Renamed = this;
				int id_Renamed = 0;
				object[] state_Renamed = new object[]{exp.cdr, env, globals};
				return result_Renamed.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(that_Renamed, id_Renamed, state_Renamed));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds TypeSymbol to the only remaining element; zero, or two or more, fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTopLevelSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Opens the PercentVarSymbol form; its single argument is bound as Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelVariableFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentVarSymbol)) != null)
				return BindTopLevelVariableItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds NameSymbol when the form has exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTopLevelVariableItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NameSymbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Sets ConstructorParamsSymbol to Segment([PercentVariable(ByVal ++ [PercentVar(Name),
		/// Type])]), a one-element segment holding the rebuilt argument, because the first argument
		/// was required to be empty. Returns what setVariable returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreTopLevelResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolCatalog.ConstructorParamsSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentVariableSymbol).apply(env.lookupVariable(SymbolCatalog.ByValSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolCatalog.PercentVarSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		/// <summary>
		/// Closure 0's body: a fixed series of procedure calls looked up by symbol in env.
		/// SetEnvironment runs first and RestoreEnvironment last, so every call in between runs
		/// inside that bracket.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatcherProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each step is forced with forceAllSolutions so that its effects complete before the
			// next call. Only the final RestoreEnvironment stream is returned, unforced, to the
			// caller.
			env.lookupVariable(SymbolCatalog.SetEnvironmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
			// ExecuteMatchedBody is called while this argument list is being built, so it runs
			// before SearchConflictWithCallback is applied; its result is passed after Name.
			env.lookupVariable(SymbolCatalog.SearchConflictWithCallbackSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ExecuteMatchedBody(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.ServletFindTokenSymbol).apply(env.lookupVariable(SymbolCatalog.ModifiersSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// ClassBody and Name are looked up in env at each call, so they come from the
			// closure's environment with the empty frame adjoined.
			env.lookupVariable(SymbolCatalog.SearchConflictNamesSymbol).apply(env.lookupVariable(SymbolCatalog.ClassBodySymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.PreProcessObjectSymbol).apply(env.lookupVariable(SymbolCatalog.ClassBodySymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.RestoreEnvironmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		/// <summary>
		/// Inspects the first value bound to ExtendsSymbol. A DollarExtendsSymbol form with one
		/// argument binds that argument as Parent, and the result is the GetCompleteNameSymbol call
		/// built by MUtils.theexecuting against that parent, applied to no arguments. The same form
		/// with no arguments returns Keywords.m7696. Anything else returns Globals.FALSE. The
		/// one-argument test comes first; the two tests cannot both succeed because they need
		/// different argument counts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteMatchedBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.ExtendsSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Both guard tests start from an empty frame; neither sees the other's bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((result = MatchGuardFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first frame is used. Adjoining it is what lets ParentSymbol resolve on
				// the next line.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.GetCompleteNameSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolCatalog.ParentSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			else if ((result = MatchGuardClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return Keywords.m7696;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matches a DollarExtendsSymbol form; only its argument count is checked next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarExtendsSymbol)) != null)
				return AcceptEmptyGuard(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only an empty argument list and returns the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AcceptEmptyGuard(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a DollarExtendsSymbol form whose single argument becomes Parent.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarExtendsSymbol)) != null)
				return BindGuardVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ParentSymbol to the form's only argument; zero, or two or more, arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParentSymbol, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes matcher chains from stream continuations, choosing the method by label. Flatmap
		/// continuations get the frame just produced as arg and state {remaining list, env,
		/// globals}. Promise continuations get state {matched position, segment start, frame before
		/// the segment binding, env, globals} and restart a scan one cell further. Labels 2, 9 and
		/// 16 build a closure's final result for one frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Closure 1: after Name is bound, the single leftover element becomes Type.
				case 0:
					result = BindTopLevelSingleVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Closure 1 promise: restarts the ByVal scan at the next cell on the saved frame,
				// one element longer than the split just produced.
				case 1:
					result = MatchTopLevelSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// Closure 1 in CallX mode, one frame at a time. The frame is adjoined to the
				// closure's own env field, not to anything in state, and passed through the static
				// InternalFunction.addjoinresult, which is overwritten on each such call and read
				// immediately.
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = StoreTopLevelResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Closure 2: binds Type after the inner Name match.
				case 3:
					result = BindPairedSingleVariable((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Closure 2 inner promise: lengthens the ByVal prefix by one and rescans.
				case 4:
					result = MatchPairedSegmentInterleave(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// Closure 2: binds S2 to the elements after the matched outer element.
				case 5:
					result = BindPairedWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Closure 2 outer promise: lengthens the S1 prefix by one and rescans.
				case 6:
					result = MatchPairedSegmentWithEnds(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// Closure 2: binds DifType from the second argument's last element.
				case 7:
					result = MatchPairedSegmentEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Closure 2: after the first argument's frame exists, matches the single remaining
				// argument.
				case 8:
					result = MatchPairedSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Closure 2 in CallX mode: adjoins each frame and stores the paired result, using
				// the same shared static field as case 2.
				case 9:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = StorePairedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				// Closure 3: binds Type after the inner Name match.
				case 10:
					result = BindSingleVariableItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Closure 3 inner promise: lengthens the ByVal prefix by one and rescans.
				case 11:
					result = MatchSegmentCollection(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// Closure 3: binds S2 after the matched outer element.
				case 12:
					result = BindWholeSegmentOfElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Closure 3 outer promise: lengthens the S1 prefix by one and rescans.
				case 13:
					result = MatchSegmentWithEnds(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				// Closure 3: checks the second argument's last element against the bound Type.
				case 14:
					result = MatchSegmentVariableEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Closure 3: matches the single remaining argument against the first argument's
				// bindings.
				case 15:
					result = MatchSingleElementList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				// Closure 3 in CallX mode: adjoins each frame and rebuilds the combined segment.
				case 16:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ProduceCombinedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Picks the behaviour apply runs: 0 for the fixed procedure series, 1, 2 or 3 for a
		/// pattern matcher. It is set only in the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to the base ClosureAtom and is the environment apply adjoins match frames to;
		/// cid fixes which closure this instance is.
		/// </summary>
		public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the closure chosen by closureid on args, with exp acting as a mode. When exp is
		/// CallXOperatorSymbol, every match frame is mapped through continuation 16, 9 or 2, so all
		/// results come back as a stream. Otherwise only the first frame is adjoined and one result
		/// is built. With no match, CallX mode gives the empty stream, a SymbolAtom exp is returned
		/// as the result, and any other exp throws UnknownErrorException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_Renamed = null;
			object[] state_Renamed;
			switch (closureid)
			{
				
				// Closure 3: the first argument's segment is rebuilt with its matched element,
				// provided the second argument repeats that element's prefix, name and type.
				case 3: 
					result_Renamed = MatchHeadThenRest(args, env, globals);
					if (result_Renamed != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperatorSymbol)
							res = ProduceCombinedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result_Renamed.getHead()), globals);
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result_Renamed;
							PatternClosure schememethod_non_tail = this;
							int id_Renamed = 16;
							state_Renamed = new object[]{globals};
							res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(schememethod_non_tail, id_Renamed, state_Renamed));
						}
					break;
				
				// Closure 2: appends a new element built from the second argument to the first
				// argument's segment and stores it in ConstructorParams.
				case 2: 
					result_Renamed = MatchPairedSequence(args, env, globals);
					if (result_Renamed != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperatorSymbol)
							res = StorePairedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result_Renamed.getHead()), globals);
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result_Renamed;
							PatternClosure schememethod_non_tail = this;
							int id_Renamed = 9;
							state_Renamed = new object[]{globals};
							res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(schememethod_non_tail, id_Renamed, state_Renamed));
						}
					break;
				
				// Closure 1: with an empty first segment, stores a one-element segment built from
				// the second argument.
				case 1: 
					result_Renamed = MatchTopLevelSegmentPattern(args, env, globals);
					if (result_Renamed != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperatorSymbol)
							res = StoreTopLevelResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result_Renamed.getHead()), globals);
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = result_Renamed;
							PatternClosure schememethod_non_tail = this;
							int id_Renamed = 2;
							state_Renamed = new object[]{globals};
							res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(schememethod_non_tail, id_Renamed, state_Renamed));
						}
					break;
				
				// Closure 0 takes no arguments. Any non-empty args leave result_Renamed empty and
				// fall through to the no-match handling below.
				case 0: 
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						// An empty frame is adjoined, so no pattern bindings reach
						// RunMatcherProgram.
						result_Renamed = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = RunMatcherProgram(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result_Renamed.getHead()), globals);
					}
					else
						result_Renamed = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				
			}
			// Shared no-match handling for every closure. A matcher's empty stream, or closure 0
			// called with arguments, lands here and overrides any res.
			if (result_Renamed == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperatorSymbol)
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					res = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return res;
		}
	}
}
