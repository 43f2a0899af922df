/*
 * Holds the pattern-matching and rule-evaluation steps of a rule closure, built on streams of
 * frames. Each filter tests one element against a bracket or parenthesis constant and returns the
 * incoming frame as a one-solution stream, or the empty stream on a mismatch. The segment methods
 * walk a list and bind a growing segment. They interleave the first success with a promise that
 * resumes the search later. ExecuteQueryForm builds a value and tries to parse it as a string of
 * characters, and otherwise binds the value whole. EvaluateRuleDefinition and ApplyRuleBody run
 * forced conditional steps in a fixed order and return the result they stored under
 * SymbolCatalog.z152521.
 */
namespace Zenletia.JLCA.StreamClosures
{
	using System;
	
	public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Acts as a match filter: it passes cframe through unchanged when exp equals
		/// RuntimeConstants.OpenBracket and yields the empty stream otherwise, so any flatmap over
		/// it drops non-matching frames; env and globals are not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFrameOnKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// equalp compares by value, so an equal bracket atom that is a different object still
			// matches.
			if (!(exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuntimeConstants.OpenBracket)))))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Same filter as FilterFrameOnKeyword, but it accepts only RuntimeConstants.OpenParen; on
		/// a match the frame comes back unextended.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFrameOnAltKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuntimeConstants.OpenParen)))))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Matches any list of exactly two elements and returns a fresh empty PairFrame as its
		/// single solution; no element is bound, so only the length matters, and any other length,
		/// including zero, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTwoElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A new empty frame rather than a caller's frame, so a success carries no earlier
			// bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2) {
				exp = exp.cdr;
				exp = exp.cdr;
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs three steps in order and returns the value the middle step stored. First and last,
		/// the value of SymbolCatalog.m52520 is passed through two chained conditional functions.
		/// The middle step builds and defines SymbolCatalog.z152521. Every step is followed by
		/// forceAllSolutions, so its effects on env are complete before the next step starts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each ifinternalfunction receives this closure as its Ifable together with env and
			// globals, and the flatmap applies it to every element of the looked-up stream;
			// forcing the stream is what makes the conditional run here rather than lazily later.
			env.lookupVariable(SymbolCatalog.m52520).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4170, 4169, ((Zenletia.Kablok.Runtime.utils.Ifable)(this)), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4172, 4171, ((Zenletia.Kablok.Runtime.utils.Ifable)(this)), env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152521, env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z152801).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuntimeConstants.DotText)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.z152755)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), env.lookupVariable(SymbolCatalog.z152581)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.m52830).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.z152831).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			// The second pair of conditional functions runs only after z152521 is defined, so they
			// see the new binding.
			env.lookupVariable(SymbolCatalog.m52520).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4174, 4173, ((Zenletia.Kablok.Runtime.utils.Ifable)(this)), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4176, 4175, ((Zenletia.Kablok.Runtime.utils.Ifable)(this)), env, globals)).forceAllSolutions();
			// Returns the value defined two steps earlier; if the middle define step failed to
			// bind, this lookup reads whatever z152521 held before.
			return env.lookupVariable(SymbolCatalog.z152521);
		}
		
		/// <summary>
		/// Builds a value by applying the function bound to SymbolCatalog.z152473 to a
		/// three-element argument list (nil, TildeA, and a quoted form headed by m52900). It then
		/// takes the first solution and tries two interpretations in order. If the value is a
		/// string atom whose characters parse, it returns the function under m52516 applied to the
		/// bound segment. Otherwise it binds the value under z152517 and returns it. If neither
		/// match succeeds, it returns Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQueryForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead keeps only the first solution of the applied function; later solutions are
			// ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolCatalog.z152473).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuntimeConstants.TildeA)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.m52900)), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.z152475)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.z152475)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Parsing starts from an empty frame, so only bindings made during the parse are
			// adjoined to env.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The assignment inside the test keeps the match stream so its first frame can be
			// adjoined below.
			if (((result = ConvertStringAtomToPattern(expr, frame, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				// Only the first matching frame is used; adjoin returns a new environment that is
				// stored back into env so the lookups below see the segment binding.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
				// m52512 is the symbol InterleaveSegment binds to its SegmentAtom; appendFunc with
				// nil passes that value on as a one-element argument list to the function under
				// m52516.
				return env.lookupVariable(SymbolCatalog.m52516).apply(env.lookupVariable(SymbolCatalog.m52512).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if (((result = BindExpression(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
				// Reached only when the string parse gives no solution, for example when expr is
				// not a StringAtom at all.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
				// Reads back the expr that BindExpression just stored, through the adjoined frame.
				return env.lookupVariable(SymbolCatalog.z152517);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Always succeeds: it returns cframe extended with z152517 bound to expr, as a
		/// one-solution stream, whatever expr is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// addBinding's result is assigned back, so the returned frame is the extended one.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152517, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr))));
			return cframe;
		}
		
		/// <summary>
		/// Only a StringAtom can match; it is turned into a list of characters and matched by
		/// ProcessKeywordCompound, while every other kind of expression yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertStringAtomToPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
				return ProcessKeywordCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches a character list that starts with RuntimeConstants.Quote followed by at least
		/// one more element. The element after the quote is matched by InterleaveFirstPattern. Each
		/// frame produced is then flatmapped through deferred method 19 with the remaining
		/// characters, env and globals. An empty list, a missing quote or a lone quote gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessKeywordCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The leading quote is consumed here and never bound.
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& (exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuntimeConstants.Quote))))))) 
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// A list holding only the quote fails here, before any pattern is tried.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable theNested = InterleaveFirstPattern(exp.car, cframe, env, globals);
				RuleClosure delayingContext = this;
				// The deferred step is identified by number; its three parameters are the tail
				// after the matched element, env and globals, in that order, and each frame from
				// theNested is supplied to it by flatmap.
				int deferedMethodId = 19;
				object[] deferedMethodParams = new object[3];
				deferedMethodParams[0] = exp.cdr;
				deferedMethodParams[1] = env;
				deferedMethodParams[2] = globals;
				return theNested.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(delayingContext, deferedMethodId, deferedMethodParams));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts a segment search whose segment begins and currently ends at the head of exp, so
		/// the first candidate is the empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches for a split of exp: the segment from iseg up to the current tail is bound under
		/// m52512, and the tail must match ProcessKeywordSegment (a Space and what follows). The
		/// loop tries tails from the current position onward. At the first success it returns that
		/// result interleaved with a promise that can produce later splits, so alternatives are
		/// produced lazily rather than all at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The unextended frame is kept for the promise, so resumed searches rebind the segment
			// instead of stacking bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame original_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// One SegmentAtom is created per call and moved forward by setEnd on each pass; the
			// frame holds this same object, so its extent is whatever end was set last.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom oenv = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding is added before the loop, so every tail tried sees the segment, starting
			// with the empty one.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52512, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(oenv))));
			// The comma expression advances exp first and then moves the segment end to the new
			// tail, keeping segment and tail adjacent.
			for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = exp.cdr, oenv.setEnd(exp)) {
				// The loop stops at the first non-empty result, so the segment is not moved again
				// by this call after a solution is found.
				if (((result = ProcessKeywordSegment(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable theNested = result;
					RuleClosure delayingContext = this;
					// Promise 18 receives the tail that matched, the segment start, the original
					// frame, env and globals, enough to continue the search past this split.
					int deferedMethodId = 18;
					object[] deferedMethodParams = new object[5];
					deferedMethodParams[0] = exp;
					deferedMethodParams[1] = iseg;
					deferedMethodParams[2] = original_cframe;
					deferedMethodParams[3] = env;
					deferedMethodParams[4] = globals;
					return theNested.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(delayingContext, deferedMethodId, deferedMethodParams));
				}
			}
			// After the loop exp is nil, and ProcessKeywordSegment rejects nil, so falling through
			// yields the empty stream.
			return ProcessKeywordSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Requires the tail to begin with RuntimeConstants.Space, drops that one element, and
		/// starts a second segment search on what follows; an empty tail or any other first element
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessKeywordSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& (exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuntimeConstants.Space))))))) 
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The remainder is passed as both start and current position, so the second segment
			// also begins empty.
			return InterleaveKeywordSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split search as InterleaveSegment, binding the segment under z152501 and requiring
		/// the tail to satisfy ProcessSingleElement. Example: for the tail [x, y, CloseParen] the
		/// tail [x, y, CloseParen] fails (more than one element) and [y, CloseParen] fails. Then,
		/// with the segment set to the elements up to the tail [CloseParen], the single CloseParen
		/// matches and the search succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveKeywordSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame original_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom oenv = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152501, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(oenv))));
			for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); exp = exp.cdr, oenv.setEnd(exp)) {
				if (((result = ProcessSingleElement(exp, cframe, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable theNested = result;
					RuleClosure delayingContext = this;
					// Promise 17 carries the same five values as promise 18 in InterleaveSegment,
					// here for the second segment.
					int deferedMethodId = 17;
					object[] deferedMethodParams = new object[5];
					deferedMethodParams[0] = exp;
					deferedMethodParams[1] = iseg;
					deferedMethodParams[2] = original_cframe;
					deferedMethodParams[3] = env;
					deferedMethodParams[4] = globals;
					return theNested.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(delayingContext, deferedMethodId, deferedMethodParams));
				}
			}
			// exp is nil here, and ProcessSingleElement rejects nil, so this yields the empty
			// stream.
			return ProcessSingleElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only a list of exactly one element and matches that element with
		/// InterleaveElement2; nil and lists of two or more give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						&& ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) 
				return InterleaveElement2(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches one element against RuntimeConstants.CloseParen, then interleaves that result
		/// with deferred method 16. Method 16 receives the same element and the original frame, so
		/// the returned stream can draw solutions from both sources.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveElement2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame original_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// On a mismatch this is the empty stream, and the interleave then draws solutions only
			// from the promise.
			result = FilterFrameOnAltKeywordB(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable theNested = result;
			RuleClosure delayingContext = this;
			int deferedMethodId = 16;
			object[] deferedMethodParams = new object[4];
			deferedMethodParams[0] = exp;
			deferedMethodParams[1] = original_cframe;
			deferedMethodParams[2] = env;
			deferedMethodParams[3] = globals;
			return theNested.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(delayingContext, deferedMethodId, deferedMethodParams));
		}
		
		/// <summary>
		/// Filter for RuntimeConstants.CloseBracket; it returns cframe unchanged on a match and the
		/// empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFrameOnKeywordB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuntimeConstants.CloseBracket)))))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Filter for RuntimeConstants.CloseParen, and the test InterleaveElement2 runs first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFrameOnAltKeywordB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuntimeConstants.CloseParen)))))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Matches an opening element: it tests RuntimeConstants.OpenParen through
		/// FilterFrameOnAltKeywordC, then interleaves with deferred method 15, built with the same
		/// element and original frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame original_cframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = FilterFrameOnAltKeywordC(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable theNested = result;
			RuleClosure delayingContext = this;
			// Promise 15 takes four parameters (element, original frame, env, globals), the same
			// layout InterleaveElement2 uses for promise 16.
			int deferedMethodId = 15;
			object[] deferedMethodParams = new object[4];
			deferedMethodParams[0] = exp;
			deferedMethodParams[1] = original_cframe;
			deferedMethodParams[2] = env;
			deferedMethodParams[3] = globals;
			return theNested.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(delayingContext, deferedMethodId, deferedMethodParams));
		}
		
		/// <summary>
		/// Tests the same constant, RuntimeConstants.OpenBracket, as FilterFrameOnKeyword, with the
		/// same pass-through or empty result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFrameOnKeywordC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuntimeConstants.OpenBracket)))))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Tests RuntimeConstants.OpenParen exactly as FilterFrameOnAltKeyword does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFrameOnAltKeywordC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuntimeConstants.OpenParen)))))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Destructures a list of exactly five elements into a fresh frame. The elements are bound
		/// positionally to z152755, m52756, z152757, m52758 and z152441. Any other length gives the
		/// empty stream and binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFiveFieldRecord(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length is checked up front, so the five car/cdr steps below cannot run past the
			// end of the list.
			if (exp.Length() == 5) {
				// The first element goes to z152755, the symbol DefineAuxiliaryBindings and
				// ApplyRuleBody later look up.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152755, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52756, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152757, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m52758, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z152441, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
				exp = exp.cdr;
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Follows the same three-step order as ApplyRuleBody, forcing each step before the next.
		/// The difference is that z152521 is defined from DefineAuxiliaryBindings, which itself
		/// defines more variables and ends with EvaluateConditional.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The conditional functions here use different id pairs than ApplyRuleBody's, so each
			// method runs its own conditional branches.
			env.lookupVariable(SymbolCatalog.m52520).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4096, 4095, ((Zenletia.Kablok.Runtime.utils.Ifable)(this)), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4098, 4097, ((Zenletia.Kablok.Runtime.utils.Ifable)(this)), env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152521, DefineAuxiliaryBindings(env, globals))).forceAllSolutions();
			// Runs after z152521 is defined, so these conditionals can read it.
			env.lookupVariable(SymbolCatalog.m52520).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4166, 4165, ((Zenletia.Kablok.Runtime.utils.Ifable)(this)), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4168, 4167, ((Zenletia.Kablok.Runtime.utils.Ifable)(this)), env, globals)).forceAllSolutions();
			// Returns the value just stored under z152521.
			return env.lookupVariable(SymbolCatalog.z152521);
		}
		
		/// <summary>
		/// Defines two variables in env and then returns EvaluateConditional's result. First,
		/// m52792 is defined as the function under z152793 applied to the result of m52794 applied
		/// to the value of z152755. Second, z152795 is defined as the function under m52534 applied
		/// to m52792 and RuntimeConstants.EmptyString, then passed through two conditional
		/// functions. Each define is forced before the next, since the second reads m52792 back
		/// from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAuxiliaryBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m52792, env.lookupVariable(SymbolCatalog.z152793).apply(env.lookupVariable(SymbolCatalog.m52794).apply(env.lookupVariable(SymbolCatalog.z152755).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z152795, env.lookupVariable(SymbolCatalog.m52534).apply(env.lookupVariable(SymbolCatalog.m52792).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuntimeConstants.EmptyString)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4100, 4099, ((Zenletia.Kablok.Runtime.utils.Ifable)(this)), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4102, 4101, ((Zenletia.Kablok.Runtime.utils.Ifable)(this)), env, globals)))).forceAllSolutions();
			// Runs only after both defines are forced, so EvaluateConditional sees m52792 and
			// z152795 in env.
			return EvaluateConditional(env, globals);
		}
	}
}
