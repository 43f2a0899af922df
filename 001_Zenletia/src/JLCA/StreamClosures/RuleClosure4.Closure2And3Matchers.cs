/*
 * Matches a rule's input list against nested patterns using segment variables, giving a lazy
 * stream of binding frames, then builds the rewritten result from those bindings. At each pattern
 * level the code either checks a functor and descends into its arguments, or scans a list for the
 * first position where the next element matches. When it scans, everything before that position is
 * bound as a segment. A match at one split is interleaved with a promise that resumes the scan
 * from that position, using the frame as it was before the segment was bound, so later splits are
 * produced only on demand. Continuations are numbered labels handed to GenericInternalFunction and
 * GenericPromise together with this instance.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.StreamClosures
{
	/// <summary>
	/// The matcher of closure 2 (labels 30 to 35) and the tail of closure 3's matcher (labels 37 and
	/// 38) with closure 3's body. Both follow closure 0 of RuleClosure2 and closure 0 of this class,
	/// which take apart the same call element: (z153129 m53126... m53116 z153115... (z153103 z153093
	/// m53100 z153099...) z153105...). Closure 2 reads
	/// ((BodyFunctor BodySegment... (FiveTermFunctor ...) DisjunctSegment... (z153129 m53126...
	/// m53116 ConjunctSegment... (ConjunctionFunctor ...) RestSegment...) TrailingSegment...) singleton);
	/// SolveRelation rebuilds it without the call element.
	/// </summary>
	public partial class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// Starts closure 2's match from an empty frame. It matches the first element as the body
		/// form and, for each frame that yields, continues on the remaining elements under label
		/// 35; an empty input gives no solutions.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return MatchBodyForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 35, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when exactly one element remains, binding it to SingletonVar; (x) binds x,
		/// while () or (x y) yield the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return cframe.addBinding(new Binding(SymbolCatalog.SingletonVar, exp.car));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a compound headed by BodyFunctor; its argument list is then both the list to
		/// scan and the start of BodySegment, which begins empty.
		/// </summary>
		public Flowable MatchBodyForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BodyFunctor);
			if (exp != null)
				return CollectSingletonStream(((Compound)exp).cdr, ((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Scans for the first argument position where a five-term element matches, with
		/// BodySegment covering the arguments skipped so far. For arguments (a b c) it tries an
		/// empty segment at a, then (a) at b, then (a b) at c.
		/// </summary>
		public Flowable CollectSingletonStream(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame without the segment binding is kept so the promise can rebuild that
			// binding from scratch when it resumes at a later split.
			Frame oframe = cframe;
			Flowable evlexp = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.BodySegment, seg));
			while (exp != Compound.nil)
			{
				// On the first split that yields anything, those solutions are interleaved with a
				// promise under label 34 carrying the current position, so further splits are
				// explored lazily instead of all at once.
				if ((evlexp = MatchFiveTermElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return evlexp.interleave(new GenericPromise(this, 34, new object[] { exp, iseg, oframe, env, globals }));
				exp = exp.cdr;
				// Widening the end by one keeps the segment equal to the elements passed over.
				seg.setEnd(exp);
			}
			// Reached only once exp is nil, where the element match returns the empty stream.
			return MatchFiveTermElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the head against the five-term pattern and, for each resulting frame, continues
		/// on the tail under label 33; nil gives no solutions.
		/// </summary>
		public Flowable MatchFiveTermElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchFiveTermHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts a DisjunctSegment scan whose segment begins at the start of the given list.
		/// </summary>
		public Flowable ExpandListWrapper(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveExpandedSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The same split scan as for BodySegment, but binding DisjunctSegment and trying a call
		/// element at each position; resumption uses label 32.
		/// </summary>
		public Flowable InterleaveExpandedSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable evlexp = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.DisjunctSegment, seg));
			while (exp != Compound.nil)
			{
				if ((evlexp = MatchCallElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return evlexp.interleave(new GenericPromise(this, 32, new object[] { exp, iseg, oframe, env, globals }));
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchCallElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the head as a z153129 call form and continues on the tail under label 31.
		/// </summary>
		public Flowable MatchCallElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchCallForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 31, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds TrailingSegment to everything from exp to the end and never fails, so the list end
		/// always closes the pattern; an empty exp gives an empty segment.
		/// </summary>
		public Flowable BindRestSegmentWrapper(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.TrailingSegment, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires a z153129 functor, then scans its arguments with m53126 as the leading segment.
		/// </summary>
		public Flowable MatchCallForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z153129);
			if (exp != null)
				return InterleaveFunctorSegments(((Compound)exp).cdr, ((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Split scan binding m53126; at each position the element found there is bound to m53116
		/// before the rest is matched. Resumption uses label 30.
		/// </summary>
		public Flowable InterleaveFunctorSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable evlexp = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m53126, seg));
			while (exp != Compound.nil)
			{
				if ((evlexp = BindLeadingConjunct(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return evlexp.interleave(new GenericPromise(this, 30, new object[] { exp, iseg, oframe, env, globals }));
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return BindLeadingConjunct(exp, cframe, env, globals);
		}

		/// <summary>
		/// Needs at least one element, which becomes m53116; the elements after it are scanned as a
		/// fresh segment by InterleaveConjuncts.
		/// </summary>
		public Flowable BindLeadingConjunct(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m53116, exp.car));
			return InterleaveConjuncts(exp.cdr, exp.cdr, cframe, env, globals);
		}

		/// <summary>
		/// Same first-element binding as BindLeadingConjunct, but the elements after it go to the
		/// z153115 scan of closure 3's pattern.
		/// </summary>
		public Flowable ExecuteClosure(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m53116, exp.car));
			return InterleaveRemainingSegments(exp.cdr, exp.cdr, cframe, env, globals);
		}

		/// <summary>
		/// Split scan binding z153115 and looking for a z153103 branch form at each position;
		/// resumption uses label 38.
		/// </summary>
		public Flowable InterleaveRemainingSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable evlexp = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153115, seg));
			while (exp != Compound.nil)
			{
				if ((evlexp = MatchBranchElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return evlexp.interleave(new GenericPromise(this, 38, new object[] { exp, iseg, oframe, env, globals }));
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchBranchElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Continues on the tail under label 37 for each frame the branch form yields.
		/// </summary>
		public Flowable MatchBranchElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchBranchForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 37, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds z153105 to the rest of the list, so the trailing part of the call element always
		/// matches.
		/// </summary>
		public Flowable ExecuteWithSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.z153105, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires a z153103 form with at least two arguments. For (z153103 p q r s) it binds
		/// z153093 to p, m53100 to q and z153099 to the segment (r s); (z153103 p) yields nothing.
		/// </summary>
		public Flowable MatchBranchForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z153103);
			if (exp == null)
				return KStream.theEmptyStream;
			Compound args = ((Compound)exp).cdr;
			// Checked before binding so that args.car and args.cdr.car both exist.
			if (args == Compound.nil || args.cdr == Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153093, args.car));
			args = args.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m53100, args.car));
			args = args.cdr;
			return cframe.addBinding(new Binding(SymbolCatalog.z153099, new SegmentAtom(args, Compound.nil)));
		}

		/// <summary>Closure 3's body: the rewrite of closure 0 of RuleClosure2 (ApplyTailRule).</summary>
		public Flowable RunQueryPlan(Environment env, Globals globals)
		{
			// Each cross with Compound.consFunc joins a looked-up value to the list on its right,
			// so each nested chain forms the argument list for the apply around it. This call is
			// forced through all its solutions before the result is built, and its value is not
			// kept.
			env.lookupVariable(SymbolCatalog.z152827).apply(env.lookupVariable(SymbolCatalog.m52800).apply(env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z152801).cross(Compound.consFunc, ((Sexp)RuntimeConstants.DotText).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153093).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153143).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153085).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m52828).apply(env.lookupVariable(SymbolCatalog.z153093).cross(Compound.consFunc, ((Sexp)RuntimeConstants.RenamedFieldSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).forceAllSolutions();
			// Builds the result. z153069 is applied to six looked-up values, and that result sits
			// between m52448 on one side and z152449 and z153155 on the other. Those outer values
			// are joined with Compound.appendFunc rather than consFunc. The combined list goes to
			// m53082 and then, together with z153043, to m53026.
			return env.lookupVariable(SymbolCatalog.m53026).apply(env.lookupVariable(SymbolCatalog.m53082).apply(env.lookupVariable(SymbolCatalog.m52448).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.z153069).apply(env.lookupVariable(SymbolCatalog.m53050).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53034).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153041).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153049).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153065).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53066).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z152449).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.z153155).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153043).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	}
}
