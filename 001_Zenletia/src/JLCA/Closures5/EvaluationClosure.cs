/*
 * Implements four closure behaviours, chosen by the id passed to the constructor. Id 0 returns its
 * single argument unchanged. Id 1 splits a string at a doubled quote character. Ids 2 and 3 are
 * profiled evaluators: each formats a query form for a handle, pattern-matches the resulting text,
 * and evaluates the form read back from a string that a looked-up function returns for that
 * handle. apply binds the single argument into a frame, adjoins that frame to the captured
 * environment and hands off to the chosen pipeline. The matchers are backtracking searches over
 * character lists; each returns either KStream.theEmptyStream or a Frame, and alternatives are
 * chained lazily through GenericPromise and GenericInternalFunction objects whose integer labels
 * are routed back through call.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.JLCA.Closures5
{
/// <summary>
/// A ClosureAtom whose whole behaviour depends on closureid; call and ifmethod act as label
/// dispatchers for the lazy continuations it creates.
/// </summary>
public class EvaluationClosure : ClosureAtom {

	/// <summary>
	/// Branch results for the ifinternalfunction objects built in ProcessDefinition (labels
	/// 3009–3016) and EvaluateRuleSet (labels 3001–3008); each constructor call receives one even
	/// and one odd label. Odd labels yield a constant boolean, and even labels either read
	/// IsProfilingSymbolTableSymbol or send a message to the profiler. An unlisted label leaves
	/// result null.
	/// </summary>
	public override Flowable ifmethod(int label, Environment env, Globals globals) {
		Flowable result = null;
		switch (label) {
		case 3015:
			result = Globals.TRUE;
			break;
		case 3016:
			// Looks up FinishBlockSymbol as a method on the profiler bound in env and calls it
			// with no arguments; it is the counterpart of label 3012, which sends
			// StartBlockSymbol.
			result = MUtils.theexecuting(new Compound(((Sexp) (SymbolTableAtoms.FinishBlockSymbol)), ((Compound) (Compound.nil))), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(((Compound) (Compound.nil)), null, globals);
			break;
		case 3013:
			result = Globals.FALSE;
			break;
		case 3014:
			result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
			break;
		case 3011:
			result = Globals.TRUE;
			break;
		case 3012:
			// Sends StartBlockSymbol to the profiler with a one-element list made by consing the
			// EvaluateClauses result onto nil, so the clause text is computed only when this
			// branch runs.
			result = MUtils.theexecuting(new Compound(((Sexp) (SymbolTableAtoms.StartBlockSymbol)), ((Compound) (Compound.nil))), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(EvaluateClauses(env, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals);
			break;
		case 3009:
			result = Globals.FALSE;
			break;
		case 3010:
			result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
			break;
		case 3007:
			result = Globals.TRUE;
			break;
		case 3008:
			result = MUtils.theexecuting(new Compound(((Sexp) (SymbolTableAtoms.FinishBlockSymbol)), ((Compound) (Compound.nil))), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(((Compound) (Compound.nil)), null, globals);
			break;
		case 3005:
			result = Globals.FALSE;
			break;
		case 3006:
			result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
			break;
		case 3003:
			result = Globals.TRUE;
			break;
		case 3004:
			// Same as label 3012, but the start-block argument comes from EvaluateRuleBody.
			result = MUtils.theexecuting(new Compound(((Sexp) (SymbolTableAtoms.StartBlockSymbol)), ((Compound) (Compound.nil))), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(EvaluateRuleBody(env, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals);
			break;
		case 3001:
			result = Globals.FALSE;
			break;
		case 3002:
			result = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
			break;
		}
		return result;
	}

	/// <summary>
	/// Accepts exactly one argument. For a one-element list it returns a new frame binding
	/// HandleSymbol to that element; otherwise it returns the empty stream, which apply treats as
	/// no match. For example, (7) binds Handle to 7, while () and (7 8) both fail.
	/// </summary>
	public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
			cframe = ((Frame) (cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, ((Flowable) (exp.car))))));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Wraps BuildDefinitionValue in optional profiling. The first chain tests IsProfilingSymbol
	/// and, through labels 3009–3012, may send the start-block message. The value is then stored
	/// under ProfilerResultSymbol, and the last chain may send the finish-block message.
	/// forceAllSolutions runs each lazy chain at once, so the start message precedes the evaluation
	/// and the finish message follows it.
	/// </summary>
	public Flowable ProcessDefinition(Environment env, Globals globals) {
		env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(((InternalFunction) (new ifinternalfunction(3010, 3009, this, env, globals)))).flatmap(((InternalFunction) (new ifinternalfunction(3012, 3011, this, env, globals)))).forceAllSolutions();
		((Sexp) (env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildDefinitionValue(env, globals)))).forceAllSolutions();
		// The value is read back from ProfilerResultSymbol after this chain, so whatever the
		// finish-block call returns does not replace it.
		env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(((InternalFunction) (new ifinternalfunction(3014, 3013, this, env, globals)))).flatmap(((InternalFunction) (new ifinternalfunction(3016, 3015, this, env, globals)))).forceAllSolutions();
		return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
	}

	/// <summary>
	/// Every callee here is found by lookupVariable at call time, so rebinding any of these symbols
	/// in the environment changes what this method does.
	/// </summary>
	public Flowable BuildDefinitionValue(Environment env, Globals globals) {
		// Writes a debug line made by string-appending GetRefParamsQuery and the handle converted
		// by NumberToStringSymbol; forcing it makes the line appear before the evaluation below.
		env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp) (QueryAtoms.GetRefParamsQuery)).cross(((InternalFunction) (Compound.consFunc)), env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil)), null, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).forceAllSolutions();
		// Applies GetRefParamsSymbol to the handle, passes the text through FixBadStringSymbol and
		// ReadFromStringSymbol, and echoes the read form through WriteDebugSymbol. It then calls
		// EvalSymbol with two arguments: that form and env.optimize().
		return env.lookupVariable(SymbolTableAtoms.EvalSymbol).apply(env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.ReadFromStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FixBadStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetRefParamsSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction) (Compound.consFunc)), ((Sexp) (env.optimize())).cross(((InternalFunction) (Compound.consFunc)), Compound.nil)), null, globals);
	}

	/// <summary>
	/// Produces the text sent with the start-block message. Using a nil destination and the
	/// QueryAtoms.TildeAString control, it formats a QuotedAtom holding the list (GetRefParamsSt
	/// Handle) and keeps the first solution. If the text has the shape quote, opening paren or
	/// bracket, functor characters, space, parameter characters, closing paren or bracket, the
	/// result is the string of the functor characters; any other value is bound to X and returned
	/// as it is.
	/// </summary>
	public Flowable EvaluateClauses(Environment env, Globals globals) {
		Sexp expr = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(((Sexp) (Compound.nil)).cross(((InternalFunction) (Compound.consFunc)), ((Sexp) (QueryAtoms.TildeAString)).cross(((InternalFunction) (Compound.consFunc)), ((Sexp) (new QuotedAtom(((Sexp) (new Compound(((Sexp) (SymbolTableAtoms.GetRefParamsStSymbol)), new Compound(((Sexp) (SymbolTableAtoms.HandleSymbol)), ((Compound) (Compound.nil))))))))).cross(((InternalFunction) (Compound.consFunc)), Compound.nil))), null, globals).getHead();
		Flowable stream = null;
		Frame cframe = PairFrame.nil;
		// Only the head frame of the match stream is used, so the shortest functor segment that
		// leads to a full match wins; the interleaved longer alternatives are never forced here.
		if (!(System.Object.ReferenceEquals((stream = MatchStringPattern(expr, cframe, env, globals)), KStream.theEmptyStream))) {
			env = env.adjoin((Frame) stream.getHead());
			// appendFunc with nil lays the FunctorChars segment out as a character list for
			// StringSymbol. For the characters of '(ab c) the frame binds FunctorChars to a, b, so
			// the result is the string ab.
			return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(((InternalFunction) (Compound.appendFunc)), Compound.nil), null, globals);
		} else if (!(System.Object.ReferenceEquals(stream = AddExpressionBinding(expr, PairFrame.nil, env, globals), KStream.theEmptyStream))) {
			env = env.adjoin((Frame) stream.getHead());
			return env.lookupVariable(SymbolTableAtoms.XSymbol);
		}
		return Globals.FALSE;
	}

	/// <summary>
	/// Catch-all match: it accepts any expression and returns the frame from addBinding with
	/// XSymbol bound to expr.
	/// </summary>
	public Flowable AddExpressionBinding(Sexp expr, Frame cframe, Environment env, Globals globals) {
		cframe = ((Frame) (cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, ((Flowable) (expr))))));
		return cframe;
	}

	/// <summary>
	/// Non-string values fail at once; strings are turned into a list of character atoms so that
	/// the matchers below can walk them cell by cell.
	/// </summary>
	public Flowable MatchStringPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is StringAtom) {
			return MatchCharSequence(((StringAtom) (exp)).toCharList(), cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// The first character must equal QuoteChar, and at least one more must follow. That next
	/// character goes to MatchItemPromise, which accepts an opening paren or bracket. Each frame
	/// that survives is passed, through GenericInternalFunction label 11, to MatchSegmentFrame
	/// together with the remaining characters.
	/// </summary>
	public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && exp.car.equalp(((Sexp) (QueryAtoms.QuoteChar)))) {
			exp = ((Compound) (exp.cdr));
		} else {
			return KStream.theEmptyStream;
		}
		if (!(System.Object.ReferenceEquals(exp, Compound.nil))) {
			return MatchItemPromise(((Sexp) (exp.car)), cframe, env, globals).flatmap(((InternalFunction) (new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }))));
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Starts the functor segment search with an empty segment whose start and end are both exp.
	/// </summary>
	public Flowable MatchSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
		return MatchSegmentItems(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Backtracking search for the FunctorChars segment, which spans from iseg up to but not
	/// including exp. The segment is bound before the loop and then stretched by setEnd, so each
	/// tail attempt sees its current extent. At the first split where MatchSegmentTail succeeds,
	/// that stream is interleaved with a label-10 promise; when forced, it reruns this method from
	/// exp.cdr with the same iseg and the frame passed in, yielding longer segments lazily.
	/// </summary>
	public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// tmp2 is the frame before the FunctorChars binding, so a resumed search binds a fresh
		// segment instead of adding a second binding.
		Frame tmp2 = cframe;
		Flowable stream = null;
		// A new SegmentAtom is built on each call. Frames already returned hold this object, and
		// it is no longer stretched once the method has returned.
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = ((Frame) (cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, ((Flowable) (seg))))));
		while (!(System.Object.ReferenceEquals(exp, Compound.nil))) {
			// Example with the rest ab c): the splits empty/ab c) and a/b c) fail because no space
			// follows them, while ab/ c) consumes the space and goes on to the parameter search.
			if (!(System.Object.ReferenceEquals((stream = MatchSegmentTail(exp, cframe, env, globals)), KStream.theEmptyStream))) {
				return stream.interleave(((Forzable) (new GenericPromise(this, 10, new object[] { exp, iseg, tmp2, env, globals }))));
			}
			exp = ((Compound) (exp.cdr));
			seg.setEnd(exp);
		}
		// With exp at nil, MatchSegmentTail returns the empty stream, so reaching this line means
		// no split matched.
		return MatchSegmentTail(exp, cframe, env, globals);
	}

	/// <summary>
	/// Consumes exactly one SpaceChar between the functor and parameter segments, then searches for
	/// the parameter segment, starting empty just after the space.
	/// </summary>
	public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && exp.car.equalp(((Sexp) (QueryAtoms.SpaceChar)))) {
			exp = ((Compound) (exp.cdr));
		} else {
			return KStream.theEmptyStream;
		}
		return MatchZeroOrMoreSegment(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Same backtracking scheme as MatchSegmentItems, but it binds FunctionParamsChars and resumes
	/// through label 9. Success needs the remainder after the segment to be a single closing
	/// character. For c), the empty segment fails because two characters remain, then c/) succeeds.
	/// Because the search ends on the last character, any later spaces fall inside the parameter
	/// segment.
	/// </summary>
	public Flowable MatchZeroOrMoreSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame tmp2 = cframe;
		Flowable stream = null;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = ((Frame) (cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, ((Flowable) (seg))))));
		while (!(System.Object.ReferenceEquals(exp, Compound.nil))) {
			if (!(System.Object.ReferenceEquals((stream = MatchLastSegmentItem(exp, cframe, env, globals)), KStream.theEmptyStream))) {
				return stream.interleave(((Forzable) (new GenericPromise(this, 9, new object[] { exp, iseg, tmp2, env, globals }))));
			}
			exp = ((Compound) (exp.cdr));
			seg.setEnd(exp);
		}
		return MatchLastSegmentItem(exp, cframe, env, globals);
	}

	/// <summary>
	/// Requires exactly one character to be left, which must be the closer.
	/// </summary>
	public Flowable MatchLastSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
			return MatchItemWithPromise(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Accepts a closing paren now and a closing bracket lazily through label 8; a character can
	/// equal only one of them, so at most one frame results. The closer is not tied to the opener
	/// accepted earlier, so '(f x] also matches.
	/// </summary>
	public Flowable MatchItemWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame tmp3 = cframe;
		Flowable result = null;
		result = MatchSecondMarker(exp, cframe, env, globals);
		return result.interleave(((Forzable) (new GenericPromise(this, 8, new object[] { exp, tmp3, env, globals }))));
	}

	/// <summary>
	/// Succeeds with the frame unchanged only for CloseBracketChar; it is reached through label 8.
	/// </summary>
	public Flowable MatchFirstMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(((Sexp) (QueryAtoms.CloseBracketChar))))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}

	/// <summary>
	/// Succeeds with the frame unchanged only for CloseParenChar.
	/// </summary>
	public Flowable MatchSecondMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(((Sexp) (QueryAtoms.CloseParenChar))))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}

	/// <summary>
	/// Same shape as MatchItemWithPromise for the opening character: OpenParenChar is tested now
	/// and OpenBracketChar later, through label 7.
	/// </summary>
	public Flowable MatchItemPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame tmp4 = cframe;
		Flowable result = null;
		result = MatchFourthMarker(exp, cframe, env, globals);
		return result.interleave(((Forzable) (new GenericPromise(this, 7, new object[] { exp, tmp4, env, globals }))));
	}

	/// <summary>
	/// Succeeds with the frame unchanged only for OpenBracketChar; it is reached through label 7.
	/// </summary>
	public Flowable MatchThirdMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(((Sexp) (QueryAtoms.OpenBracketChar))))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}

	/// <summary>
	/// Succeeds with the frame unchanged only for OpenParenChar.
	/// </summary>
	public Flowable MatchFourthMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(((Sexp) (QueryAtoms.OpenParenChar))))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}

	/// <summary>
	/// Same one-argument rule and HandleSymbol binding as BindSingleArgument, used by closure id 2.
	/// </summary>
	public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
			cframe = ((Frame) (cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, ((Flowable) (exp.car))))));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Closure id 2 counterpart of ProcessDefinition. It uses labels 3001–3008, stores
	/// BuildRuleValue under ProfilerResultSymbol and takes the start-block text from
	/// EvaluateRuleBody, with the same forced ordering.
	/// </summary>
	public Flowable EvaluateRuleSet(Environment env, Globals globals) {
		env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(((InternalFunction) (new ifinternalfunction(3002, 3001, this, env, globals)))).flatmap(((InternalFunction) (new ifinternalfunction(3004, 3003, this, env, globals)))).forceAllSolutions();
		((Sexp) (env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildRuleValue(env, globals)))).forceAllSolutions();
		env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(((InternalFunction) (new ifinternalfunction(3006, 3005, this, env, globals)))).flatmap(((InternalFunction) (new ifinternalfunction(3008, 3007, this, env, globals)))).forceAllSolutions();
		return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
	}

	/// <summary>
	/// Same steps as BuildDefinitionValue, but the debug line uses GetOriginalParamTypesQuery and
	/// the function applied to the handle is GetOriginalParamsSymbol.
	/// </summary>
	public Flowable BuildRuleValue(Environment env, Globals globals) {
		env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp) (QueryAtoms.GetOriginalParamTypesQuery)).cross(((InternalFunction) (Compound.consFunc)), env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil)), null, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).forceAllSolutions();
		return env.lookupVariable(SymbolTableAtoms.EvalSymbol).apply(env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.ReadFromStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FixBadStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetOriginalParamsSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals).cross(((InternalFunction) (Compound.consFunc)), ((Sexp) (env.optimize())).cross(((InternalFunction) (Compound.consFunc)), Compound.nil)), null, globals);
	}

	/// <summary>
	/// Same as EvaluateClauses, but it formats (GetOriginalParamTypes Handle) and matches with the
	/// MatchRule methods, which accept the same character shape.
	/// </summary>
	public Flowable EvaluateRuleBody(Environment env, Globals globals) {
		Sexp expr = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(((Sexp) (Compound.nil)).cross(((InternalFunction) (Compound.consFunc)), ((Sexp) (QueryAtoms.TildeAString)).cross(((InternalFunction) (Compound.consFunc)), ((Sexp) (new QuotedAtom(((Sexp) (new Compound(((Sexp) (SymbolTableAtoms.GetOriginalParamTypesSymbol)), new Compound(((Sexp) (SymbolTableAtoms.HandleSymbol)), ((Compound) (Compound.nil))))))))).cross(((InternalFunction) (Compound.consFunc)), Compound.nil))), null, globals).getHead();
		Flowable stream = null;
		Frame cframe = PairFrame.nil;
		if (!(System.Object.ReferenceEquals((stream = MatchRuleString(expr, cframe, env, globals)), KStream.theEmptyStream))) {
			env = env.adjoin((Frame) stream.getHead());
			return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(((InternalFunction) (Compound.appendFunc)), Compound.nil), null, globals);
		} else if (!(System.Object.ReferenceEquals(stream = AddRuleBinding(expr, PairFrame.nil, env, globals), KStream.theEmptyStream))) {
			env = env.adjoin((Frame) stream.getHead());
			return env.lookupVariable(SymbolTableAtoms.XSymbol);
		}
		return Globals.FALSE;
	}

	/// <summary>
	/// Catch-all for EvaluateRuleBody: it binds XSymbol to the formatted value.
	/// </summary>
	public Flowable AddRuleBinding(Sexp expr, Frame cframe, Environment env, Globals globals) {
		cframe = ((Frame) (cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, ((Flowable) (expr))))));
		return cframe;
	}

	public Flowable MatchRuleString(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is StringAtom) {
			return MatchRuleCharList(((StringAtom) (exp)).toCharList(), cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Requires QuoteChar followed by at least one character, then continues through label 6
	/// exactly as MatchCharSequence does through label 11.
	/// </summary>
	public Flowable MatchRuleCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && exp.car.equalp(((Sexp) (QueryAtoms.QuoteChar)))) {
			exp = ((Compound) (exp.cdr));
		} else {
			return KStream.theEmptyStream;
		}
		if (!(System.Object.ReferenceEquals(exp, Compound.nil))) {
			return MatchRuleAlternative(((Sexp) (exp.car)), cframe, env, globals).flatmap(((InternalFunction) (new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }))));
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchRuleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		return MatchRuleSegmentLoop(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Same scheme as MatchSegmentItems, binding FunctorChars and resuming through label 5.
	/// </summary>
	public Flowable MatchRuleSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame tmp2 = cframe;
		Flowable stream = null;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = ((Frame) (cframe.addBinding(new Binding(SymbolTableAtoms.FunctorCharsSymbol, ((Flowable) (seg))))));
		while (!(System.Object.ReferenceEquals(exp, Compound.nil))) {
			if (!(System.Object.ReferenceEquals((stream = MatchRuleTail(exp, cframe, env, globals)), KStream.theEmptyStream))) {
				return stream.interleave(((Forzable) (new GenericPromise(this, 5, new object[] { exp, iseg, tmp2, env, globals }))));
			}
			exp = ((Compound) (exp.cdr));
			seg.setEnd(exp);
		}
		return MatchRuleTail(exp, cframe, env, globals);
	}

	public Flowable MatchRuleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && exp.car.equalp(((Sexp) (QueryAtoms.SpaceChar)))) {
			exp = ((Compound) (exp.cdr));
		} else {
			return KStream.theEmptyStream;
		}
		return MatchRuleSegmentGroup(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Same scheme as MatchZeroOrMoreSegment, binding FunctionParamsChars and resuming through
	/// label 4.
	/// </summary>
	public Flowable MatchRuleSegmentGroup(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame tmp2 = cframe;
		Flowable stream = null;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = ((Frame) (cframe.addBinding(new Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, ((Flowable) (seg))))));
		while (!(System.Object.ReferenceEquals(exp, Compound.nil))) {
			if (!(System.Object.ReferenceEquals((stream = MatchRuleSingle(exp, cframe, env, globals)), KStream.theEmptyStream))) {
				return stream.interleave(((Forzable) (new GenericPromise(this, 4, new object[] { exp, iseg, tmp2, env, globals }))));
			}
			exp = ((Compound) (exp.cdr));
			seg.setEnd(exp);
		}
		return MatchRuleSingle(exp, cframe, env, globals);
	}

	public Flowable MatchRuleSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
			return MatchRuleItem(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Closing paren now, closing bracket later through label 3.
	/// </summary>
	public Flowable MatchRuleItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame tmp3 = cframe;
		Flowable result = null;
		result = MatchRuleMarkerB(exp, cframe, env, globals);
		return result.interleave(((Forzable) (new GenericPromise(this, 3, new object[] { exp, tmp3, env, globals }))));
	}

	public Flowable MatchRuleMarkerA(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(((Sexp) (QueryAtoms.CloseBracketChar))))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}

	public Flowable MatchRuleMarkerB(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(((Sexp) (QueryAtoms.CloseParenChar))))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}

	/// <summary>
	/// Opening paren now, opening bracket later through label 2.
	/// </summary>
	public Flowable MatchRuleAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Frame tmp4 = cframe;
		Flowable result = null;
		result = MatchRuleMarkerD(exp, cframe, env, globals);
		return result.interleave(((Forzable) (new GenericPromise(this, 2, new object[] { exp, tmp4, env, globals }))));
	}

	public Flowable MatchRuleMarkerC(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(((Sexp) (QueryAtoms.OpenBracketChar))))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}

	public Flowable MatchRuleMarkerD(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(((Sexp) (QueryAtoms.OpenParenChar))))) {
			return KStream.theEmptyStream;
		} else {
			return cframe;
		}
	}

	/// <summary>
	/// Closure id 1 entry. The single argument must be a StringAtom, and the frame it yields binds
	/// only S1 and S2, not the argument itself.
	/// </summary>
	public Flowable BindRuleSingle(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
			return MatchRuleStringAtom(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchRuleStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is StringAtom) {
			return MatchRuleCharSequence(((StringAtom) (exp)).toCharList(), cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}

	public Flowable MatchRuleCharSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
		return MatchRuleSegmentItems(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Finds a place where two QuoteChar characters follow each other. S1 is bound to the
	/// characters before them, and MatchRuleItemLoop binds S2 to everything after. Label 0 resumes
	/// one position further on. For a''b'' the first frame has S1 = a and S2 = b'', and the resumed
	/// search gives S1 = a''b with S2 empty. A string with no doubled quote yields no frame.
	/// </summary>
	public Flowable MatchRuleSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame tmp2 = cframe;
		Flowable stream = null;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = ((Frame) (cframe.addBinding(new Binding(SymbolTableAtoms.S1Symbol, ((Flowable) (seg))))));
		while (!(System.Object.ReferenceEquals(exp, Compound.nil))) {
			if (!(System.Object.ReferenceEquals((stream = MatchRuleItemLoop(exp, cframe, env, globals)), KStream.theEmptyStream))) {
				return stream.interleave(((Forzable) (new GenericPromise(this, 0, new object[] { exp, iseg, tmp2, env, globals }))));
			}
			exp = ((Compound) (exp.cdr));
			seg.setEnd(exp);
		}
		return MatchRuleItemLoop(exp, cframe, env, globals);
	}

	/// <summary>
	/// Consumes two QuoteChar characters in a row; a single quote, or a quote at the end of the
	/// list, fails.
	/// </summary>
	public Flowable MatchRuleItemLoop(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && exp.car.equalp(((Sexp) (QueryAtoms.QuoteChar)))) {
			exp = ((Compound) (exp.cdr));
		} else {
			return KStream.theEmptyStream;
		}
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && exp.car.equalp(((Sexp) (QueryAtoms.QuoteChar)))) {
			exp = ((Compound) (exp.cdr));
		} else {
			return KStream.theEmptyStream;
		}
		return AddRuleSegmentBinding(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// S2 is a SegmentAtom running from exp to the end of the character list.
	/// </summary>
	public Flowable AddRuleSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = ((Frame) (cframe.addBinding(new Binding(SymbolTableAtoms.S2Symbol, ((Flowable) (new SegmentAtom(exp, ((Compound) (Compound.nil)))))))));
		return cframe;
	}

	/// <summary>
	/// Rebuilds a string from the characters of S1, one DoubleQuoteChar and the characters of S2,
	/// then passes it through FixBadStringSymbol. With S1 = a and S2 = b, the characters handed to
	/// StringSymbol are a, DoubleQuoteChar, b.
	/// </summary>
	public Flowable ApplyRuleBindings(Environment env, Globals globals) {
		return env.lookupVariable(SymbolTableAtoms.FixBadStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.S1Symbol).cross(((InternalFunction) (Compound.appendFunc)), ((Sexp) (QueryAtoms.DoubleQuoteChar)).cross(((InternalFunction) (Compound.consFunc)), env.lookupVariable(SymbolTableAtoms.S2Symbol).cross(((InternalFunction) (Compound.appendFunc)), Compound.nil))), null, globals).cross(((InternalFunction) (Compound.consFunc)), Compound.nil), null, globals);
	}

	/// <summary>
	/// Closure id 0: binds XSymbol to the single argument, with the same one-element rule as the
	/// other Bind methods.
	/// </summary>
	public Flowable BindRuleSingleOperand(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		if (!(System.Object.ReferenceEquals(exp, Compound.nil)) && System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
			cframe = ((Frame) (cframe.addBinding(new Binding(SymbolTableAtoms.XSymbol, ((Flowable) (exp.car))))));
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}

	/// <summary>
	/// Returns the bound argument, so closure id 0 is an identity on one-element argument lists.
	/// </summary>
	public Flowable LookupRuleOperand(Environment env, Globals globals) {
		return env.lookupVariable(SymbolTableAtoms.XSymbol);
	}

	/// <summary>
	/// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects created
	/// above; state holds the arguments captured when each object was made. Loop labels 0, 4, 5, 9
	/// and 10 restart their search from state[0].cdr with the start iseg and the pre-binding frame
	/// state[2], so each resumption makes the segment one character longer. Marker labels 2, 3, 7
	/// and 8 run the deferred bracket checks, and labels 6 and 11 receive the frame from the opener
	/// match as arg.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch (label) {
		case 0:
			result = MatchRuleSegmentItems(((Compound) (((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 1:
			// Label 1 is created only by apply for closure id 1 under CallXOperatorSymbol. Each
			// split frame is adjoined to this closure's own env and rebuilt into a string, and the
			// adjoined environment passes through the static InternalFunction.addjoinresult.
			InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
			result = ApplyRuleBindings(InternalFunction.addjoinresult, (Globals) state[0]);
			break;
		case 2:
			result = MatchRuleMarkerC((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
		case 3:
			result = MatchRuleMarkerA((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
		case 4:
			result = MatchRuleSegmentGroup(((Compound) (((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 5:
			result = MatchRuleSegmentLoop(((Compound) (((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 6:
			result = MatchRuleSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		case 7:
			result = MatchThirdMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
		case 8:
			result = MatchFirstMarker((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
		case 9:
			result = MatchZeroOrMoreSegment(((Compound) (((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 10:
			result = MatchSegmentItems(((Compound) (((Compound) state[0]).cdr)), (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
		case 11:
			result = MatchSegmentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
		}
		return result;
	}

	/// <summary>
	/// Chooses which behaviour apply runs; it is set once, by the constructor.
	/// </summary>
	private int closureid = 0;

	/// <summary>
	/// cid picks the behaviour, and env becomes the captured environment that apply and call adjoin
	/// frames to.
	/// </summary>
	public EvaluationClosure(int cid, Environment env, Globals globals) : base(env) {
		this.closureid = cid;
	}

	/// <summary>
	/// Binds args for the behaviour chosen by closureid and runs it in env extended with that
	/// frame. Only the head frame is used, except for closure id 1 when exp is CallXOperatorSymbol;
	/// there every split is mapped lazily through call label 1, so all splits are returned. exp
	/// thus acts both as a mode flag and as the fallback value.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable tmp5 = null;
		switch (closureid) {
		case 3:
			tmp5 = BindSingleArgument(args, env, globals);
			if (!(System.Object.ReferenceEquals(tmp5, KStream.theEmptyStream))) {
				result = ProcessDefinition(((Environment) (env.adjoin((Frame) tmp5.getHead()))), ((Globals) (globals)));
			}
			break;
		case 2:
			tmp5 = BindSingleOperand(args, env, globals);
			if (!(System.Object.ReferenceEquals(tmp5, KStream.theEmptyStream))) {
				result = EvaluateRuleSet(((Environment) (env.adjoin((Frame) tmp5.getHead()))), ((Globals) (globals)));
			}
			break;
		case 1:
			tmp5 = BindRuleSingle(args, env, globals);
			if (!(System.Object.ReferenceEquals(tmp5, KStream.theEmptyStream))) {
				if (!(System.Object.ReferenceEquals(exp, SymbolTableAtoms.CallXOperatorSymbol))) {
					result = ApplyRuleBindings(((Environment) (env.adjoin((Frame) tmp5.getHead()))), ((Globals) (globals)));
				} else {
					result = tmp5.flatmap(((InternalFunction) (new GenericInternalFunction(this, 1, new object[] { globals }))));
				}
			}
			break;
		case 0:
			tmp5 = BindRuleSingleOperand(args, env, globals);
			if (!(System.Object.ReferenceEquals(tmp5, KStream.theEmptyStream))) {
				result = LookupRuleOperand(((Environment) (env.adjoin((Frame) tmp5.getHead()))), ((Globals) (globals)));
			}
			break;
		}
		// tmp5 is the empty stream when args is not a single element or, for id 1, is not a string
		// containing a doubled QuoteChar. In that case CallXOperatorSymbol gives the empty stream,
		// any other SymbolAtom is returned as it is, and anything else raises
		// UnknownErrorException with exp's text, or "Out of the language" when exp is null.
		if (System.Object.ReferenceEquals(tmp5, KStream.theEmptyStream)) {
			if (System.Object.ReferenceEquals(exp, SymbolTableAtoms.CallXOperatorSymbol)) {
				result = KStream.theEmptyStream;
			} else if (exp is SymbolAtom) {
				result = exp;
			} else {
				throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
		}
		return result;
	}
}
}
