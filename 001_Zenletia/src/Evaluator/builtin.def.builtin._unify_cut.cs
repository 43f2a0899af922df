/*
 * Matches an s-expression pattern against nested functor forms, then runs a rule body as a filter
 * over each match. Each matcher returns either the current Frame, which is itself a Flowable, to
 * signal success, or KStream.theEmptyStream to signal failure, so results combine as streams. A
 * form matcher checks the head with WfeHelper.wfeFunctorCheckExpression and passes the argument
 * list (the cdr) to a tail matcher. A list matcher matches the first argument and hands the rest,
 * with env and globals, to a GenericInternalFunction on this closure through flatmap. Some steps
 * add bindings such as ParamNameSymbol to the frame, and later tail checks read them back, so the
 * binding steps must run first.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Filters one match result through the rule body. A non-empty matchresult is cast to Frame, so
	/// callers must pass either the empty stream or a Frame. The body's outcome decides the result:
	/// empty stays empty, a single value other than Globals.FALSE keeps the original frame, a
	/// single FALSE drops it, and a result with several values is mapped value by value through
	/// flatmap.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RetainMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Failure is detected by reference comparison with the shared empty-stream instance, the
		// same test used by every matcher in this class.
		if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		else {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The match frame is adjoined to env so that the variables ApplyRuleBody looks up can
			// come from the pattern's bindings.
			result = ApplyRuleBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)), globals);
			// In the nested if/else below, each else binds to the nearest if: the inner else pairs
			// with the FALSE test, and the last else pairs with isSingletonStream, covering
			// results with more than one value.
			if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else if (result.isSingletonStream()) if (result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = matchresult;
			else result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = result;
				PatternClosure self = this;
				// flatmap passes each value of the body result to a GenericInternalFunction on
				// this closure; matchresult is captured as that function's argument.
				result = source.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 63, new object[] { matchresult }));
			}
			return result;
		}
	}
	/// <summary>
	/// Calls the function bound to ComparePropertyNamesSymbol with a two-element argument list. The
	/// list is built from the values of EventNameSymbol and EventShortNameSymbol found in env,
	/// which RetainMatch extends with the match frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The inner cross conses the EventShortNameSymbol value onto nil, and the outer cross
		// conses the EventNameSymbol value onto that, giving (name short-name) as the argument
		// list.
		return env.lookupVariable(SymbolAtoms.ComparePropertyNamesSymbol).apply(env.lookupVariable(SymbolAtoms.EventNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolAtoms.EventShortNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Binds EventShortNameSymbol to the matched expression exp and succeeds with the extended
	/// frame. That binding is what ApplyRuleBody later reads as its second argument. env and
	/// globals are not read.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPatternBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.EventShortNameSymbol, exp));
		return cframe;
	}
	/// <summary>
	/// Accepts an IdDeclSymbol form whose only argument equals AnalysisConstants.EventInfoName. Any
	/// other head fails with the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// A non-null return from wfeFunctorCheckExpression is cast to Compound, so it must be one;
		// its cdr is the argument list handed to the tail matcher.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null) return MatchSymbolTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Succeeds only for a one-element list: the list is non-nil, its cdr is nil, and its head is
	/// equalp to EventInfoName. An empty list fails, and so does a list of two or more arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AnalysisConstants.EventInfoName)) return cframe;
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches a DotSymbol form by matching its arguments in order through MatchSequenceElements.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null) return MatchSequenceElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches the first argument with MatchBoundForm. For each frame that yields, flatmap hands
	/// exp.cdr, env and globals to a GenericInternalFunction, so the rest of the list is matched in
	/// every surviving frame. An empty argument list fails outright, so a DotSymbol form with no
	/// arguments never matches here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchBoundForm(exp.car, cframe, env, globals);
			PatternClosure self = this;
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 62, new object[] { exp.cdr, env, globals }));
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Succeeds for exactly one argument equalp to AnalysisConstants.AddName, and returns the frame
	/// unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AnalysisConstants.AddName)) return cframe;
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts an IdDeclSymbol form whose single argument must equal the value already bound to
	/// ParamNameSymbol.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null) return MatchBoundTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Compares the first value of the ParamNameSymbol binding with the argument, so this check
		// depends on an earlier step, such as MatchSingleBoundItem, having added that binding to
		// cframe. For example, if ParamNameSymbol was bound to x, the argument list (x) matches
		// and (y) does not.
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(SymbolAtoms.ParamNameSymbol).firstValue().equalp(exp.car)) return cframe;
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts a CallSymbol form whose arguments are matched left to right, starting with
	/// MatchSequenceItemForm.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundValueForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null) return MatchBoundValueElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Has the same shape as MatchSequenceElements: it matches the head, then continues over the
	/// tail through flatmap with env and globals captured. An empty list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundValueElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchSequenceItemForm(exp.car, cframe, env, globals);
			PatternClosure self = this;
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 61, new object[] { exp.cdr, env, globals }));
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires exactly one element, which must be an IdDeclSymbol form naming the ParamNameSymbol
	/// value. Zero elements fail, and so do several.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingletonForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return MatchSingletonItem(exp.car, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingletonItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null) return MatchSingletonTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingletonTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Applies the same test as MatchBoundTail: there must be one argument, and it must be
		// equalp to the first value bound to ParamNameSymbol.
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(SymbolAtoms.ParamNameSymbol).firstValue().equalp(exp.car)) return cframe;
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts a DotSymbol form whose arguments go to MatchSequenceItems.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItemForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol)) != null) return MatchSequenceItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches the first element with MatchNestedItem, then continues over the rest through
	/// flatmap. nil fails, so at least one element is required.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchNestedItem(exp.car, cframe, env, globals);
			PatternClosure self = this;
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 60, new object[] { exp.cdr, env, globals }));
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Succeeds for one argument equalp to AnalysisConstants.GetEventsMethodName, and returns
	/// cframe unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedSymbolForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AnalysisConstants.GetEventsMethodName)) return cframe;
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts a SuperSymbol form that has no arguments; MatchEmptyTail2 checks for the empty tail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SuperSymbol)) != null) return MatchEmptyTail2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Succeeds only on the empty list, the reverse of the one-element tail checks.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe;
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts a ParamListSymbol form, then searches its argument list for a split into a leading
	/// segment and a rest.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamListSymbol)) != null) return MatchSegmentEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Starts the segment search with both the segment start and the current position at the head
	/// of the list, which is an empty segment.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchSegmentInterleave(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Tries each split of the list into a segment bound to ParamSlotOne and a rest matched by
	/// MatchRestOfSegment, shortest segment first. With arguments (a b c), the splits tried are:
	/// empty segment with rest (a b c), then (a) with rest (b c), then (a b) with rest (c). At the
	/// first split whose rest yields results, those results are interleaved with a GenericPromise.
	/// The promise is given the current position, iseg, the original frame, env and globals.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Keeps the frame from before ParamSlotOne is added; this is the frame the promise
		// receives, not the extended one.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
		// The segment runs from iseg to the current position exp. The loop header moves its end in
		// place with setEnd rather than building a new atom for each split.
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		// ParamSlotOne is bound once, before the loop, so every MatchRestOfSegment call sees this
		// extended frame.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ParamSlotOne, segment));
		// The loop increment advances exp first and then passes the new exp to setEnd, so the
		// segment always ends where the rest being tried begins.
		for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((matches = MatchRestOfSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = matches;
			PatternClosure self = this;
			return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, 59, new object[] { exp, iseg, originalFrame, env, globals }));
		}
		// This line is reached only when no split matched. exp is nil here, and MatchRestOfSegment
		// on nil returns the empty stream, so a split that leaves no rest does not match.
		return MatchRestOfSegment(exp, cframe, env, globals);
	}
	/// <summary>
	/// Requires at least one element after the segment. It matches that element with
	/// MatchItemDispatch, then the remaining elements through a flatmap continuation.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchItemDispatch(exp.car, cframe, env, globals);
			PatternClosure self = this;
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 58, new object[] { exp.cdr, env, globals }));
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds ParamSlotTwo to all of exp as a segment ending at nil, then succeeds with that frame.
	/// It succeeds even on an empty list, where the segment runs from nil to nil.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindSegmentAllFrame(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAllFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ParamSlotTwo, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Accepts a ParamSymbol form whose arguments are matched in order by MatchItemList.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamSymbol)) != null) return MatchItemList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches the first argument with MatchItemRest, then the rest through a flatmap continuation
	/// with env and globals captured. nil fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchItemRest(exp.car, cframe, env, globals);
			PatternClosure self = this;
			return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, 57, new object[] { exp.cdr, env, globals }));
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds ParamNameSymbol to the first element and ParamDimensionOptSymbol to the segment of
	/// everything after it, then succeeds. For example, (x 3 4) binds ParamNameSymbol to x and the
	/// segment to (3 4). (x) leaves the segment empty, running from nil to nil. An empty list
	/// fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBoundItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ParamNameSymbol, exp.car));
			exp = exp.cdr;
		}
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		// exp now points past the first element and is passed as both start and iseg.
		return BindSegmentRemainder(exp, exp, cframe, env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The segment covers exp up to nil, which is everything left in the list.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ParamDimensionOptSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}
	/// <summary>
	/// Accepts an IdDeclSymbol form with one argument equalp to AnalysisConstants.IEventsName.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null) return MatchEmptyItemTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyItemTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(AnalysisConstants.IEventsName)) return cframe;
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Accepts a VoidSymbol form that has no arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.VoidSymbol)) != null) return MatchNilEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
	/// <summary>
	/// Applies the same empty-tail check as MatchEmptyTail2: nil succeeds with the frame, and
	/// anything else fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe;
		else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}
}}
